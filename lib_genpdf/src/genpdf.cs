/*
 * Builds a PDF from a stamped CFDI XML string, returning an empty string on success or an error
 * message otherwise, with the PDF bytes in bPdf. The input is checked for length and a
 * TimbreFiscalDigital element, then routed by its root element. Comprobante documents are parsed
 * by the 3.2 or 3.3 library, given extra fields from the campos text and a stamp chain, then
 * rendered. Retenciones documents are parsed and rendered directly, and the logo, vertical range,
 * box and cancelled options go unchanged to every renderer.
 */
using System;
using System.Linq;
using lib_r;

namespace lib_genpdf
{
    public class genpdf
    {
        /// <summary>
        /// Shorter overload that passes empty observations and no extra fields.
        /// </summary>
        public static string creaPdf(string xml1, out byte[] bPdf, byte[] logo1, string extLogo, int yIni, int yFin, bool recuadro, bool cancelada)
        {
            return creaPdf(xml1, out bPdf, logo1, extLogo, yIni, yFin, recuadro, cancelada, "", "");
        }
        /// <summary>
        /// campos holds lines of KEY=value. Each recognised key fills one extra field, and OBS
        /// values are appended to obs1.
        /// </summary>
        public static string creaPdf(string xml1, out byte[] bPdf, byte[] logo1, string extLogo, int yIni, int yFin, bool recuadro, bool cancelada,
            string obs1, string campos)
        {
            Int32 j;
            // Cleared first so that bPdf stays null on any early error return unless a renderer
            // sets it.
            bPdf = null;
            string mensaje = "", ver;
            // Inputs shorter than 100 characters are rejected, which also keeps the later
            // Substring(0, 19) call in range.
            if (xml1.Length < 100)
                return "XML invalido";
            if (!xml1.Contains("<tfd:TimbreFiscalDigital")) return "XML no tiene timbre";
            // Comprobante is tested before Retenciones, so a document containing both markers
            // takes this branch.
            if (xml1.Contains("<cfdi:Comprobante"))
            {
                // Skips the first 38 characters when the text starts with an XML declaration,
                // otherwise 10. The result is used only for version detection.
                j = 38;
                if (xml1.Substring(0, 19) != "<?xml version=\"1.0\"")
                    j = 10;
                string xml2 = xml1.Substring(j);
                // The checks are case-sensitive and run in order, so a text matching both patterns
                // is treated as 3.3. If neither matches, ver stays empty and the method returns
                // the invalid version message.
                ver = "";
                if (xml2.Contains("version=\"3.2\"")) ver = "3.2";
                if (xml2.Contains("Version=\"3.3\"")) ver = "3.3";
                string rem1 = "", ven1="", oco1="", emp1="", tem1="", pep1="", ncl1="", npe1="";
                // Carriage returns are removed so that CRLF and LF line endings give the same
                // keys. Unknown keys are ignored.
                if (campos != "")
                {
                    campos=campos.Replace("\r", "");
                    string[] campos1=campos.Split('\n');
                    string[] campos2;
                    foreach(string campo1 in campos1)
                    {
                        // Only the text between the first and second '=' is taken as the value. A
                        // repeated key keeps its last value, except OBS.
                        campos2=campo1.Split('=');
                        switch(campos2[0])
                        {
                            case "REM":
                                rem1=campos2[1];
                                break;
                            case "VEN":
                                ven1=campos2[1];
                                break;
                            case "OCO":
                                oco1=campos2[1];
                                break;
                            case "EMP":
                                emp1=campos2[1];
                                break;
                            case "TEM":
                                tem1=campos2[1];
                                break;
                            case "PEP":
                                pep1=campos2[1];
                                break;
                            case "NCL":
                                ncl1=campos2[1];
                                break;
                            case "NPE":
                                npe1=campos2[1];
                                break;
                            case "OBS":
                                // Each OBS entry adds a leading space, so obs1 "A" with lines
                                // OBS=x and OBS=y becomes "A x y".
                                obs1 += " " + campos2[1];
                                break;
                        }

                    }
                }
                switch (ver)
                {
                    case "3.2":
                        lib_ef32.eComprobante eC32 = new lib_ef32.eComprobante();
                        mensaje = lib_ef32.eComprobante.lee_xml(eC32, "0", "CFDI", xml1);
                        if (mensaje != "") return mensaje;
                        eC32.observaciones = obs1;
                        eC32.remision = rem1;
                        eC32.vendedor = ven1;
                        eC32.ord_compra = oco1;
                        eC32.embarque_por = emp1;
                        eC32.talon_embarque = tem1;
                        eC32.pedido_por = pep1;
                        eC32.num_cliente = ncl1;
                        eC32.num_pedido = npe1;
                        // In 3.2 the stamp chain is built from fields already read into the
                        // object.
                        eC32.cadena_timbre = R.gen_cadena_tim(eC32.uuid, eC32.fecha_timbre,
                            eC32.sello_orig, eC32.serie_sat);
                        lib_ef32pdf.ef32pdf ef32p = new lib_ef32pdf.ef32pdf();
                        // For this one emitter RFC value, the renderer's nom_conceptos setting is
                        // changed before rendering.
                        if (eC32.emisor_rfc == "UAC731101JT5") ef32p.nom_conceptos = "U";
                        mensaje = ef32p.crea_pdf(eC32, out bPdf, logo1,extLogo,yIni,yFin,recuadro,cancelada);
                        return mensaje;
                    case "3.3":
                        lib_ef33.eComprobante33 eC33 = new lib_ef33.eComprobante33();
                        mensaje = lib_ef33.eComprobante33.lee_xml(eC33, "CFDI", xml1);
                        if (mensaje != "") return mensaje;
                        eC33.observaciones = obs1;
                        eC33.remision = rem1;
                        eC33.vendedor = ven1;
                        eC33.ord_compra = oco1;
                        eC33.embarque_por = emp1;
                        eC33.talon_embarque = tem1;
                        eC33.pedido_por = pep1;
                        eC33.num_cliente = ncl1;
                        eC33.num_pedido = npe1;
                        // In 3.3 the stamp chain is built from the timbre node taken again from
                        // the raw XML, and a failure to extract it ends the call with that
                        // message.
                        string nodoT = "";
                        mensaje = R.get_nodoTimbre(xml1, out nodoT);
                        if (mensaje != "") return mensaje;
                        eC33.cadena_timbre = R.gen_cadena_tim11(nodoT);
                        lib_ef33pdf.ef33pdf ef33 = new lib_ef33pdf.ef33pdf();
                        mensaje = ef33.crea_pdf(eC33, out bPdf, logo1, extLogo, yIni, yFin, recuadro, cancelada);
                        return mensaje;
                }
                return "Version de CFDI es invalida";
            }
            else if (xml1.Contains("<retenciones:Retenciones"))
            {
                // Retention documents get neither the campos fields nor the observations, only the
                // layout options.
                lib_rt10.eRetencion ret = new lib_rt10.eRetencion();
                mensaje = lib_rt10.eRetencion.lee_xml(ret, "0", "CFDI", xml1);
                if (mensaje != "") return mensaje;
                mensaje = lib_rt10.eRetencion.crea_pdf(ret, out bPdf, logo1, extLogo, yIni, yFin, recuadro, cancelada);
                return mensaje;
            }
            else
            {
                return "CFDI no es reconocido";
            }
        }
    }
}
