/*
 * Plain record of one line item with no logic: quantity, unit, text fields, unit value, amounts
 * and tax rates, plus optional attached records left null until a caller assigns them.
 */
using lib_complemento;
using System.Collections.Generic;

namespace lib_ef32
{
    //------------------------------------------------------------------------------------
    public class eConcepto
    {
        public int partida = 0;
        public decimal cantidad = 0;
        public string um = "";
        public string identificacion = "";
        public string descripcion = "";
        public decimal valor_unit = 0;
        public decimal importe = 0;
        public string predial = "";
        public decimal tasa_ieps = 0;
        public decimal tasa_iva = 0;
        public decimal importe_con_iva = 0;
        public string gtin = ""; //codigo de barras
        public PorCuentadeTerceros11 terceros = null;
        public VentaVehiculos11 veh = null;
        /// <summary>
        /// Null, not empty, until set, so readers must check before iterating.
        /// </summary>
        public List<eInf_aduanera> inf_adu = null;
        public List<Educativas> l_edu = null;
    }
}
