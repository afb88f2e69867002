using System;
using System.Linq;
using lib_q;
using lib_r;
using lib_domicilio;
using System.Collections.Generic;
using System.Text;


namespace lib_pago10
{
    /// <summary>
    /// One invoice settled by a payment. The three amounts must satisfy ImpSaldoAnt - ImpPagado =
    /// ImpSaldoInsoluto for valida to accept them.
    /// </summary>
    public class eDoctoRelacionado
    {


        /// <summary>
        ///  Identificador de la factura (Folio Fiscal)
        /// </summary>
        public string IdDocumento = ""; 
        
        /// <summary>
        /// serie Usado en comprobantes
        /// </summary>
        public string Serie = ""; 
        /// <summary>
        /// Identificar el comprobante de pago 
        /// </summary>
        public string Folio = ""; 
        
        /// <summary>
        /// Moneda Clave de la moneda usada conforme al catálogo c_moneda
        /// </summary>
        public string MonedaDR = "";

        
        /// <summary>
        /// MetodoDePagoDR Clave del método de pago conforme al catálogo c_MetodoPago de los documentos relacionados.
        /// </summary>
        public string MetodoDePagoDR = ""; 

        /// <summary>
        /// NumParcialidad Número de parcialidad en la que se registra (debe empezar por 1) Nodo obsoleto
        /// </summary>
        public int NumParcialidad = 0; 

        /// <summary>
        /// TipoCambioDR Tipo de cambio conforme a la moneda usada (según fecha de Pago)
        /// </summary>
        public decimal TipoCambioDR = 0;

        /// <summary>
        /// ImpSaldoAnt Saldo de la factura relacionada antes del pago.
        /// </summary>
        public decimal ImpSaldoAnt = 0; 

        /// <summary>
        /// ImpPagado Monto del importe pagado del documento relacionado.
        /// </summary>
        public decimal ImpPagado = 0;


        /// <summary>
        /// ImpSaldoInsoluto "Monto del saldo insoluto de la parcialidad anterior menos el imPagado   
        /// </summary>
        public decimal ImpSaldoInsoluto = 0; // Monto del saldo insoluto de la parcialidad anterior menos el imPagado

    }

    /// <summary>
    /// A tax entry of a payment. tipo selects its group in genXML: "R" for Retenciones, "T" for
    /// Traslados, and any other value is skipped.
    /// </summary>
    public class eImpuestosPago
    {
        /// <summary>
        /// R Retencion  T traslado
        /// </summary>
        public string tipo = ""; 

    /// <summary>
    /// Impuesto A002   A003 
    /// </summary>
    public string Impuesto = ""; 

        /// <summary>
        /// TipoFactor Exento 
        /// </summary>
        public string TipoFactor = ""; 
        
        /// <summary>
        /// TasaOCuota 00.0 000000.0 
        /// </summary>
        public string TasaOCuota = ""; 
        public decimal Importe = 0; // Solo en caso de TasaOCuota 0.0

}

/// <summary>
/// A single payment. The string fields use "" to mean absent, and genXML and txt skip them when
/// they are empty.
/// </summary>
public class ePago10
{

        /// <summary>
        /// FechaPago "Fecha y Hora de aplicacion del dinero 
        /// </summary>
        public DateTime FechaPago = new DateTime(1900, 1, 1); // Fecha y Hora de aplicacion del dinero

        /// <summary>
        /// FormaDePagoP "Clave de acuerdo a catálogo  forma de pago del Sat.  
        /// </summary>
        public string FormaDePagoP = ""; // Clave de acuerdo a catálogo  forma de pago del Sat.  

        /// <summary>
        /// MonedaP ISO 4217  de la moneda origen del deposito
        /// </summary>
        public string MonedaP = "";  // ISO 4217  de la moneda origen del deposito

        /// <summary>
        /// TipoCambioP Tipo de cambio del peso mexicano conforme a la moneda de monto del Pago
        /// </summary>
        public decimal TipoCambioP = 0;  // Tipo de cambio del peso mexicano conforme a la moneda de monto del Pago

        /// <summary>
        /// Monto Monto en  moneda  del pago
        /// </summary>
        public decimal Monto = 0; // Monto en  moneda  del pago

        /// <summary>
        /// NumOperacion Referencia numérica de operacion o numero de autorizacion o numero de red de sistema de pago
        /// </summary>
        public string NumOperacion = "";  // Referencia numérica de operacion o numero de autorizacion o numero de red de sistema de pago

        /// <summary>
        /// RfcEmisorCtaOrd RFC de la entidad bancaria o de la financiera de la cuenta ordenante 
        /// </summary>
        public string RfcEmisorCtaOrd = "";  // RFC de la entidad bancaria o de la financiera de la cuenta ordenante 

        /// <summary>
        /// NomBancoOrdExt Nombre de la Institucion bancaria o financiera extranjera
        /// </summary>
        public string NomBancoOrdExt = ""; // Nombre de la Institucion bancaria o financiera extranjera

        /// <summary>
        /// CtaOrdenante Numero de la cuenta ordenante
        /// RFC Registro Federal de Contribuyentes sin guiones ni espacios. Debe usarse una clave genérica 
        /// para extranjeros que será determinada por el SAT. 
        /// EJ: BBA830831LJ2, XEXX010101000.
        /// </summary>
        public string CtaOrdenante = ""; // Numero de la cuenta ordenante 

        /// <summary>
        /// RfcEmisorCtaBen RFC de la entidad bancaria o de la financiera de la cuenta de beneficiario 
        /// </summary>
        public  string RfcEmisorCtaBen = "";  // RFC de la entidad bancaria o financiera de la cuenta de beneficiario 

        /// <summary>
        /// CtaBeneficiario Cuenta del beneficiario 
        /// </summary>
        public string  CtaBeneficiario = ""; // Cuenta  del beneficiario 

        /// <summary>
        /// TipoCadPago  Clave del tipo de cadena de pago (Solo para Pagos en especie). Tabla 016
        /// </summary>
        public string TipoCadPago = ""; // Clave del tipo de cadena de pago (Solo para Pagos en especie). Tabla 016

        /// <summary>
        /// CertPago Certificado  del pago  (Solo para Pagos en especie)
        /// </summary>
        public string CertPago = ""; // Certificado  del pago  (Solo para Pagos en especie)

        /// <summary>
        /// CadPago  Cadena   del pago  (Solo para Pagos en especie)
        /// </summary>
        public string CadPago = "";  // Cadena   del pago  (Solo para Pagos en especie)

        /// <summary>
        /// SelloPago Sello   del pago  (Solo para Pagos en especie)
        /// </summary>
        public string SelloPago = ""; // Sello del pago  (Solo para Pagos en especie)

        /// <summary>
        /// Lista de las Facturas  que se pagan con el recibo
        /// </summary>
        public List<eDoctoRelacionado> listaDocRel = new List<eDoctoRelacionado>();

        public List<eImpuestosPago> listaImp = new List<eImpuestosPago>();

}



    public class ePagos10
    {
        public List<ePago10> lPagos = new List<ePago10>();
        /// <summary>
        /// Fields are separated with a bare "\n" regardless of platform.
        /// </summary>
        public static string lf = "\n";


        /// <summary>
        /// Produces a human-readable summary, not XML. Optional payment fields appear only when
        /// they are non-empty, while every document field is always printed, including zeros.
        /// </summary>
        public static string txt(ePagos10 d1)
        {
            if (d1 == null) return "";
            string cad = "";

            cad += "Complemento de Pago 1.0" +  lf + lf;
            foreach (ePago10 c in d1.lPagos)
            {
                cad = cad + "FechaPago   = " + Q.editf(c.FechaPago, "aaaa-mm-dd hh:mm:ss") + lf;
                cad = cad + "FormaDePago = " + c.FormaDePagoP + lf;
                cad = cad + "Monto Pagado= " + c.Monto.ToString() + "  Moneda= " + c.MonedaP + lf;
                // The rate line is printed only when it is positive, which is what valida demands
                // for currencies other than MXN and XXX.
                if (c.TipoCambioP>0)
                {
                    cad = cad + "TipoCambio  = " + c.TipoCambioP.ToString() + lf;
                }
                if (c.NumOperacion!="") 
                    cad = cad + "NumOperacion   = " + c.NumOperacion + lf;
                if (c.RfcEmisorCtaOrd != "")
                    cad = cad + "RfcEmisorCtaOrd= " + c.RfcEmisorCtaOrd + lf;
                if (c.NomBancoOrdExt != "")
                    cad = cad + "NomBancoOrdExt = " + c.NomBancoOrdExt + lf;
                if (c.CtaOrdenante != "")
                    cad = cad + "CtaOrdenante   = " + c.CtaOrdenante + lf;
                if (c.RfcEmisorCtaBen != "")
                    cad = cad + "RfcEmisorCtaBen= " + c.RfcEmisorCtaBen + lf;
                if (c.CtaBeneficiario != "")
                    cad = cad + "CtaBeneficiario= " + c.CtaBeneficiario + lf;
                if (c.TipoCadPago != "") 
                    cad = cad + "TipoCadPago    = " + c.TipoCadPago + lf;
                if (c.CertPago!="")
                    cad = cad + "CertPago       = " + c.CertPago + lf;
                if (c.CadPago!="")
                    cad = cad + "CadPago        = " + c.CadPago + lf;
                if (c.SelloPago!="") 
                    cad = cad + "SelloPago      = " + c.SelloPago + lf;
                foreach ( eDoctoRelacionado  d in c.listaDocRel)
                {
                    cad += lf;
                    cad = cad + "DoctoRelacionado" + lf;
                    cad = cad + "IdDocumento     = " + d.IdDocumento + lf;
                    cad = cad + "Serie           = " + d.Serie + "   Folio=" + d.Folio + lf;
                    cad = cad + "Moneda          = " + d.MonedaDR + "   TipoCambip= " + d.TipoCambioDR + lf;
                    cad = cad + "MetodoDePago    = " + d.MetodoDePagoDR + lf;
                    cad = cad + "NumParcialidad  = " + d.NumParcialidad + lf;
                    cad = cad + "ImpSaldoAnt     = " + d.ImpSaldoAnt + lf;
                    cad = cad + "ImpPagado       = " + d.ImpPagado + lf;
                    cad = cad + "ImpSaldoInsoluto= " + d.ImpSaldoInsoluto + lf;
                }
                cad += lf;
            }

            return cad;
        }


        /// <summary>
        /// Any t other than "NS" returns the schemaLocation pair, which begins with a space so it
        /// can be appended after other locations. A null p1 returns an empty string for either
        /// request.
        /// </summary>
        public static string getNS(string t, ePagos10 p1)
        {
            if (p1 == null) return "";
            if (t=="NS")
            {   
                return "xmlns:pago10=\"http://www.sat.gob.mx/Pagos\"\n";
            }
            else
                 return " http://www.sat.gob.mx/Pagos  http://www.sat.gob.mx/sitio_internet/cfd/Pagos/Pagos10.xsd";
        }

        /// <summary>
        /// Builds the pago10:Pagos fragment as text; free-text values are escaped with R.b. The
        /// namespace prefix must be declared by the caller, for example with getNS("NS", ...).
        /// </summary>
        public static string genXML(ePagos10 p1)
        {
            if (p1 == null) return "";
            System.Text.StringBuilder cad = new System.Text.StringBuilder();
            // The exchange rates use this fixed four-decimal pattern, while amounts use a pattern
            // built from each currency's decimal count.
            string decimales = "zzzzz.9999";

            cad.Append("<pago10:Pagos  Version=\"1.0\" >\n");

            foreach (ePago10 c in p1.lPagos)
            {
                // The payment-level pattern is reused for the tax Importe values below, so taxes
                // are formatted with MonedaP decimals and not the document currency's.
                string dec = "zzzzzzzzz.9(" + DOM.decimales_moneda(c.MonedaP) + ")";
                cad.Append("<pago10:Pago ");
                cad.Append("FechaPago=\"");
                cad.Append(Q.editf(c.FechaPago, "aaaa-mm-ddThh:mm:ss"));
                cad.Append("\" ");
                cad.Append("FormaDePagoP=\"");
                cad.Append(c.FormaDePagoP);
                cad.Append("\" ");
                cad.Append("MonedaP=\"");
                cad.Append(c.MonedaP);
                cad.Append("\" ");
                if (!Q.dentro(c.MonedaP, "MXN,XXX"))
                {
                    cad.Append("TipoCambioP=\"");
                    cad.Append(Q.editn(c.TipoCambioP, decimales));
                    cad.Append("\" ");
                }
                cad.Append("Monto=\"");
                cad.Append(Q.editn(c.Monto, dec));
                cad.Append("\" ");

                if (c.NumOperacion != "")
                {
                    cad.Append("NumOperacion=\"");
                    cad.Append(R.b(c.NumOperacion)); cad.Append("\" ");
                }
                if (c.RfcEmisorCtaOrd != "")
                {
                    cad.Append("RfcEmisorCtaOrd=\"");
                    cad.Append(c.RfcEmisorCtaOrd); cad.Append("\" ");
                }
                if (c.NomBancoOrdExt != "")
                {
                    cad.Append("NomBancoOrdExt=\"");
                    cad.Append(R.b(c.NomBancoOrdExt));
                    cad.Append("\" ");
                }
                if (c.CtaOrdenante != "")
                {
                    cad.Append("CtaOrdenante=\"");
                    cad.Append(c.CtaOrdenante);
                    cad.Append("\" ");
                }
                if (c.RfcEmisorCtaBen != "")
                {
                    cad.Append("RfcEmisorCtaBen=\"");
                    cad.Append(c.RfcEmisorCtaBen);
                    cad.Append("\" ");
                }
                if (c.CtaBeneficiario != "")
                {
                    cad.Append("CtaBeneficiario=\"");
                    cad.Append(c.CtaBeneficiario);
                    cad.Append("\" ");
                }
                if (c.TipoCadPago != "")
                {
                    cad.Append("TipoCadPago=\"");
                    cad.Append(c.TipoCadPago);
                    cad.Append("\" ");
                }
                if (c.CertPago != "")
                {
                    cad.Append("CertPago=\"");
                    cad.Append(c.CertPago);
                    cad.Append("\" ");
                }
                if (c.CadPago != "")
                {
                    cad.Append("CadPago=\"");
                    cad.Append(R.b(c.CadPago));
                    cad.Append("\" ");
                }
                if (c.SelloPago != "")
                {
                    cad.Append("SelloPago=\"");
                    cad.Append(c.SelloPago);
                    cad.Append("\" ");
                }
                cad.Append(" >\n");

                foreach ( eDoctoRelacionado cp in c.listaDocRel)
                {
                    // Document amounts are formatted with MonedaDR decimals, which can differ from
                    // the payment's dec pattern when the currencies differ.
                    string decimales1 = "zzzzzzzzz.9(" + DOM.decimales_moneda(cp.MonedaDR) + ")";
                    cad.Append("<pago10:DoctoRelacionado  ");
                    cad.Append("IdDocumento=\"");
                    cad.Append(cp.IdDocumento);
                        cad.Append("\" ");
                        if (cp.Serie != "")
                        {
                            cad.Append("Serie=\"");
                            cad.Append(R.b(cp.Serie));
                            cad.Append("\" ");
                        }
                        if (cp.Folio != "")
                        {
                            cad.Append("Folio=\"");
                            cad.Append(R.b(cp.Folio));
                            cad.Append("\" ");
                        }
                        cad.Append("MonedaDR=\"");
                        cad.Append(cp.MonedaDR);
                        cad.Append("\" ");
                        cad.Append("MetodoDePagoDR=\"");
                        cad.Append(cp.MetodoDePagoDR);
                        cad.Append("\" ");
                        // NumParcialidad 0 is how the attribute is left out; valida requires it to
                        // be nonzero only for PIP and PPD.
                        if (cp.NumParcialidad>0)
                        {
                            cad.Append("NumParcialidad=\"");
                            cad.Append(cp.NumParcialidad.ToString());
                            cad.Append("\" ");
                        }
                        if (cp.MonedaDR != c.MonedaP)
                        {
                            cad.Append("TipoCambioDR=\"");
                            cad.Append(Q.editn(cp.TipoCambioDR, decimales));
                            cad.Append("\" ");
                        }
                        // A zero or negative ImpSaldoAnt or ImpPagado omits the attribute completely
                        // instead of writing 0; valida rejects both. ImpSaldoInsoluto of 0 is
                        // accepted and is written as 0.
                        if (cp.ImpSaldoAnt > 0)
                        {
                            cad.Append("ImpSaldoAnt=\"");
                            cad.Append(Q.editn(cp.ImpSaldoAnt, decimales1));
                            cad.Append("\" ");
                        }
                        if (cp.ImpPagado > 0)
                        {
                            cad.Append("ImpPagado=\"");
                            cad.Append(Q.editn(cp.ImpPagado, decimales1));
                            cad.Append("\" ");
                        }
                        if (cp.ImpSaldoInsoluto >= 0)
                        {
                            cad.Append("ImpSaldoInsoluto=\"");
                            cad.Append(Q.editn(cp.ImpSaldoInsoluto, decimales1));
                            cad.Append("\" ");
                        }
                        cad.Append(" />\n");
                }


                // The Impuestos node is written only when there are tax entries, and inside it
                // Retenciones comes before Traslados. Each group appears only if at least one
                // entry of that tipo exists, so an empty wrapper list is never written.
                if (c.listaImp.Count <= 0)
                {

                }
                else
                {

                    cad.Append("<pago10:Impuestos>\n");
                    bool tiene_ret = false;
                    bool tiene_tra = false;
                    foreach (eImpuestosPago impuesto in c.listaImp)
                    {
                        // This scan only decides which wrapper elements to open; the loops below
                        // filter by tipo again.
                        if (impuesto.tipo == "R") tiene_ret = true;
                        if (impuesto.tipo == "T") tiene_tra = true;
                    }

                    // Retenciones
                    if (tiene_ret)
                    {
                        cad.Append("<pago10:Retenciones>\n");
                        foreach (eImpuestosPago re in c.listaImp)
                        {
                            if (re.tipo != "R") continue;
                            // Retencion writes only Impuesto and Importe; TipoFactor and
                            // TasaOCuota on an "R" entry are not output.
                            cad.Append("<pago10:Retencion ");
                            cad.Append("Impuesto=\"");
                            cad.Append(re.Impuesto);
                            cad.Append("\" ");
                            cad.Append("Importe=\"");
                            cad.Append(Q.editn(re.Importe, dec));
                            cad.Append("\" ");
                            cad.Append(" />\n");
                        }

                        cad.Append("</pago10:Retenciones>\n");
                    }

                    // Traslados
                    if (tiene_tra)
                    {
                        cad.Append("<pago10:Traslados>\n");

                        foreach (eImpuestosPago tr in c.listaImp)
                        {
                            if (tr.tipo != "T") continue;
                            cad.Append("<pago10:Traslado ");
                            cad.Append("Impuesto=\"");
                            cad.Append(tr.Impuesto);
                            cad.Append("\" ");
                            cad.Append("TipoFactor=\"");
                            cad.Append(tr.TipoFactor);
                            cad.Append("\" ");
                            cad.Append("TasaOCuota=\"");
                            cad.Append(tr.TasaOCuota);
                            cad.Append("\" ");
                            cad.Append("Importe=\"");
                            cad.Append(Q.editn(tr.Importe, dec));
                            cad.Append("\" ");
                            cad.Append(" />\n");
                        }
                        cad.Append("</pago10:Traslados>\n");
                    }
                    cad.Append("</pago10:Impuestos>\n");
                }
                cad.Append("</pago10:Pago>\n");
            }
            cad.Append("</pago10:Pagos>\n");

            return cad.ToString();
        }


        /// <summary>
        /// Checks every payment in order and returns the first failure as a "PAG099 ..." message.
        /// An empty string means all payments passed, and a null argument also returns an empty
        /// string, so callers cannot tell the two apart.
        /// </summary>
        public static string valida(ePagos10 pag)
        {
            if (pag == null) return "";

            //  Nivel Pagos
            string cad = "";
            decimal tot, tot1, tot2;
            tot = 0;
            tot1 = 0;
            tot2 = 0;
            foreach (ePago10 p in pag.lPagos)
            {
                // nivel Pago
                if (DOM.valida_moneda(p.MonedaP) != "")
                    return "PAG099 MonedaP invalida: " + p.MonedaP;
                int dec_pag = DOM.decimales_moneda(p.MonedaP);
                // The exchange rate must be present when the currency is anything other than MXN
                // or XXX, and absent when it is one of them. genXML applies the same test when it
                // writes TipoCambioP.
                if (!Q.dentro(p.MonedaP, "MXN,XXX"))
                {
                    if (p.TipoCambioP <= 0)
                        return "PAG099 Pago:TipoCambioP debe existir si Pago:MonedaP no es MXN o XXX";
                }
                else
                { if (p.TipoCambioP>0)
                        return "PAG099 Pago:TipoCambioP NO debe existir si Pago:MonedaP si es MXN o XXX";
                }

                if (p.Monto <= 0)
                    return "PAG099 Pago:Monto debe ser mayor que CERO";
                // R.dec1 is compared with the currency's decimal count, so for a currency with 2
                // decimals a Monto of 10.125 is rejected.
                if (R.dec1(p.Monto) > dec_pag)
                    return "PAG099 Pago:Monto tiene mas decimales de " + dec_pag;
                if (p.FormaDePagoP == "99")
                    return "PAG099 FormaDePagoP no debe ser 99";
                // Validar Condicionales
                if (p.TipoCadPago != "")
                {                     
                    if ( p.CertPago == "" ||  p.CadPago == "" || p.SelloPago == "")
                        return "PAG099 si existe Pago:TipoCadPago deben registarse CertPago, CadPago, SelloPago";
                }
                tot = 0;
                // nivel DOCTO Relacionado

                foreach (eDoctoRelacionado dp in p.listaDocRel)
                {
                    // The amount is added before any check on this document, but the sum is only
                    // compared after the loop, so an early return never reads a half-built total.
                    tot += dp.ImpPagado;
                    // The message names MonedaP, but the value tested is the related document's
                    // MonedaDR.
                    if (dp.MonedaDR == "XXX") return "PAG099 MonedaP no puede ser XXX";
                    if (DOM.valida_moneda(dp.MonedaDR) != "") return "PAG099 MonedaDR invalida " + dp.MonedaDR;
                    int dec_dp = DOM.decimales_moneda(dp.MonedaDR);
                    // TipoCambioDR is required exactly when the document currency differs from the
                    // payment currency. genXML applies the same test when it writes TipoCambioDR.
                    if (p.MonedaP != dp.MonedaDR)
                    {
                         if  (dp.TipoCambioDR <= 0)  return "PAG099 se debe registrar TipoCambioDR si MonedaDR es distinta a MonedaP en Pagos";
                    }
                    else
                    {
                        // This condition is always true inside the else branch, since that branch
                        // already means the currencies are equal.
                        if (p.MonedaP == dp.MonedaDR)
                            { if (dp.TipoCambioDR > 0) return "PAG099 No se debe registrar TipoCambioDR si MonedaDR = MonedaP en Pagos"; }
                    }
                    if (dp.ImpSaldoAnt <= 0)
                        return "PAG099 Pago:DoctoRelacionado:ImpSaldoAnt debe ser mayor que CERO";
                    if (dp.ImpPagado <=0)
                        return "PAG099 Pago:DoctoRelacionado:ImpPagado debe ser mayor a CERO";
                    if (dp.ImpSaldoInsoluto < 0)
                        return "PAG099 Pago:DoctoRelacionado:ImpInsoluto no debe ser negativo";

                    if (R.dec1(dp.ImpSaldoAnt) > dec_dp)
                        return "PAG099 Pago:DoctoRelacionado:ImpSaldoAnt tiene mas de " + dec_dp + " decimales";
                    if (R.dec1(dp.ImpPagado) > dec_dp)
                        return "PAG099 Pago:DoctoRelacionado:ImpPagado tiene mas de " + dec_dp + " decimales";
                    if (R.dec1(dp.ImpSaldoInsoluto) > dec_dp)
                        return "PAG099 Pago:DoctoRelacionado:ImpSaldoInsoluto tiene mas de " + dec_dp + " decimales";
                    // NumParcialidad es obsoleto
                    if (Q.dentro(dp.MetodoDePagoDR, "PIP,PPD"))
                    { 
                        if (dp.NumParcialidad == 0)
                            return "PAG099 Pago:DoctoRelacionado:NumParcialidad se debe registrar si MetodoDePagoDR es PIP o PPD";
                        // ImpSaldoAnt was already required to be above zero, so this branch only
                        // adds the NumParcialidad test. A zero ImpSaldoInsoluto is accepted for
                        // PIP and PPD, so a final instalment that leaves a zero balance can pass.
                        if (dp.ImpSaldoAnt == 0)
                            return "PAG099 Pago:DoctoRelacionado:ImpSaldoAnt se debe registrar si MetodoDePagoDR es PIP o PPD";
                        if (dp.ImpSaldoInsoluto < 0)
                            return "PAG099 Pago:DoctoRelacionado:ImpSaldoInsoluto se debe registrar si MetodoDePagoDR es PIP o PPD";

                    }
                    // The fallback to p.Monto can only apply when ImpPagado is zero or less, and
                    // the earlier check already rejects that, so the balance is always tested
                    // against ImpPagado itself. Example: ImpSaldoAnt 1000.00 minus ImpPagado
                    // 400.00 must equal ImpSaldoInsoluto 600.00 exactly.
                    bool pdefecto = true;
                    if (dp.ImpPagado > 0) pdefecto = false;
                    decimal pagodr = dp.ImpPagado;
                    if (pdefecto) pagodr = p.Monto;

                    // This is an exact decimal comparison with no tolerance, so 1000.00 - 400.00
                    // against 600.01 fails. The amounts must already be rounded to the currency's
                    // decimals before calling.
                    if (dp.ImpSaldoAnt - pagodr != dp.ImpSaldoInsoluto)
                        return "PAG099 Pago:DoctoRelacionado:ImpSaldoInsoluto no es ImpSaldoAnt - ImpPagado";
                }
                // The error fires only when the related payments add up to more than Monto; a
                // total below Monto passes.
                if (tot > p.Monto)
                    return "PAG099 ago:Monto debe ser menor o igual la suma de Pago:DoctoRelacionado:ImpPagado";


                // Nivel Impuestos Pago
                tot1 = 0;
                tot2 = 0;
                tot = 0; // Total retencion
                foreach (eImpuestosPago imp in p.listaImp)
                {


                    // Only entries with tipo "R" are counted here and only "T" in the next loop;
                    // entries with any other tipo are ignored by both validation and genXML.
                    if (imp.tipo != "R") continue;
                    if (imp.Impuesto == "")
                        return "PAG099 Pago:Retencion:Impuesto vacio";

                    if (imp.Importe < 0)
                        return "PAG099 Pago:Retencion:Importe no se permiten negativos en " + imp.Impuesto;
                    if (R.dec1(imp.Importe) > dec_pag)
                        return "PAG099 Pago:Impuesto:Retencion:Importe de " + imp.Impuesto + " tiene mas decimales que permitidos por Moneda";
                    tot += imp.Importe;
                    tot1 += imp.Importe;
                }
                // tot1 accumulates the same withheld-tax amounts as tot, so this check compares
                // the two sums.
                if (tot != tot1)
                    return "PAG099 Pago:Impuestos:TotalImpuestosRetenidos NO es la suma de Retenciones";
                tot = 0;   // Total traslados
                foreach (eImpuestosPago imp in p.listaImp)
                {

                    if (imp.tipo != "T") continue;

                    if (imp.Impuesto == "")
                        return "PAG099 Pago:Impuestos:Traslado:Impuesto vacia";
                    if (imp.Importe < 0)
                        return "PAG099 Pago:Impuestos:Traslado:Importe no se permiten negativos";
                    if (R.dec1(imp.Importe) > dec_pag)
                        return "PAG099 Pago:Impuestos:Traslado:Importe tiene mas decimales que permitidos por moneda";
                        tot += imp.Importe;
                        tot2 += imp.Importe;
                }
                // tot2 likewise accumulates the transferred-tax amounts, the same as for
                // retentions above.
                if (tot != tot2)
                    return "PAG099  Pago:Impuestos:TotalImpuestosTrasladados NO es la suma de Traslado";
            }
            return cad;
        }

      
    }
}
