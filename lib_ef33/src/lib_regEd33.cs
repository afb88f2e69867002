/*
 * Declares plain records made only of fields: a line item with its quantities and amounts,
 * per-line tax entries, customs references and a separate tax summary record. Strings default to
 * empty and decimals to zero.
 */
using System.Collections.Generic;
using lib_q;
using lib_r;
using lib_domicilio;
using lib_complemento;
using lib_pago10;

namespace lib_ef33
{
    public class eImpConc33
    {
        public string tipo = "";
        public decimal Base = 0;
        public string Impuesto = "";
        public string TipoFactor = "";
        /// <summary>
        /// Kept as text rather than decimal, unlike Base and Importe.
        /// </summary>
        public string TasaOCuota = "";
        public decimal Importe = 0;
    }
    public class eConcepto33
    {
        public int partida = 0;
        public string ClaveProdServ = "";
        public string NoIdentificacion = "";
        public string gtin = "";
        public decimal Cantidad = 0;
        public string ClaveUnidad = "";
        public string Unidad = "";
        public string Descripcion = "";
        public decimal ValorUnitario = 0;
        public decimal Importe = 0;
        public decimal Descuento = 0;
        public string predial = "";
        public decimal importe_con_iva = 0;
        /// <summary>
        /// Starts as an empty list, so tax entries can be added directly.
        /// </summary>
        public List<eImpConc33> impu = new List<eImpConc33>();
        /// <summary>
        /// These optional detail fields start null rather than empty, so callers must check for
        /// null before reading them.
        /// </summary>
        public List<eInf_aduanera33> inf_adu = null;
        public List<Educativas> l_edu = null;
        public PorCuentadeTerceros11 terceros = null;
        public VentaVehiculos11 veh = null;
    }
    public class eInf_aduanera33
    {
        public string pedimento = "";
    }
    public class eImpuestos33
    {
        public string tipo = "";
        public string Impuesto = "";
        public string TipoFactor = "";
        public string TasaOCuota = "";
        public decimal Importe = 0;
    }
}
