/*
 * Holds one withholding receipt under the SAT retencionpago/1 schema in public fields, and moves
 * it between XML, a database row, a signed XML string, plain text and a PDF. lee_xml fills an
 * instance from an incoming XML buffer, and genera_xml goes the other way, building unsigned XML
 * from the fields. sella_reten takes that XML, adds the certificate number, the base64 certificate
 * and the seal to the root start tag, and hands back the signed text. Graba writes the header
 * fields to efact4.retenciones, inserting when id is zero and updating otherwise. crea_txt builds
 * a text summary, and crea_pdf embeds it in a page along with a QR code. Each method reports
 * failure as a returned message, with an empty string meaning success, and the PDF code shares the
 * static page counter pag.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Schema;
using System.Xml.XPath;

using lib_r;
using lib_q;
using lib_ss;
using lib_sella;
using lib_pdf;

using lib_reten;
using lib_rtComple;

namespace lib_rt10
{
    /// <summary>
    /// The fields map one-to-one onto XML attributes and table columns, and the dates default to
    /// 1900-01-01, which lee_xml treats as an unparsed value.
    /// </summary>
    public class eRetencion
    {
        /// <summary>
        /// Zero means the record has no row yet: Graba inserts in that case and then replaces it
        /// with the new row id, and updates by rt_id otherwise.
        /// </summary>
        public int id = 0;
        public string emp_id = "";
        /// <summary>
        /// lee_xml overwrites this from the root's Version attribute and rejects any value other
        /// than "1.0".
        /// </summary>
        public string version = "1.0";
        public string folio = "";
        public DateTime fecha = new DateTime(1900, 1, 1);
        public string clave = "";
        public string desc = "";
        public string emisor_rfc = "";
        public string emisor_nom = "";
        public string emisor_curp = "";
        /// <summary>
        /// Only "Nacional" and "Extranjero" are accepted by lee_xml; genera_xml writes no receptor
        /// child element for any other value.
        /// </summary>
        public string receptor_nacionalidad = "Nacional";
        /// <summary>
        /// Holds the Mexican RFC for a national receiver, or the foreign NumRegIdTrib tax id for an
        /// Extranjero receiver.
        /// </summary>
        public string receptor_rfc = "";
        public string receptor_nom = "";
        public string receptor_curp = "";
        /// <summary>
        /// Filled from the Periodo attributes through Q.toi, and written back through Q.editn with
        /// masks "99" and "99" and "9999".
        /// </summary>
        public int mes_ini = 0;
        public int mes_fin = 0;
        public int anio = 2015;
        public decimal monto_op = 0;
        public decimal monto_grav = 0;
        public decimal monto_exento = 0;
        public decimal monto_reten = 0;
        /// <summary>
        /// lee_xml sets these to the name and raw outer XML of the complement it matched last, so
        /// with several complements present only the last one checked is kept here.
        /// </summary>
        public string tipo_comple = "";
        public string complemento = "";
        /// <summary>
        /// lee_xml appends to this list without clearing it, so parsing twice into the same
        /// instance accumulates entries.
        /// </summary>
        public List<eImpRetenidos> lImpRetenido = new List<eImpRetenidos>();
        /// <summary>
        /// cert, num_cert and sello_orig are copied from the root attributes by lee_xml;
        /// sella_reten writes the matching attributes into the XML text, not into these fields.
        /// </summary>
        public string cert = "";
        public string num_cert = "";
        public string sello_orig = "";
        /// <summary>
        /// Filled from the TimbreFiscalDigital complement when one is present; crea_txt prints the
        /// stamp block only when uuid is non-empty.
        /// </summary>
        public string uuid = "";
        public DateTime fecha_sat = new DateTime(1900, 1, 1);
        public string hash = "";
        public string serie_sat = "";
        public string sello_sat = "";
        public string user = "";
        /// <summary>
        /// Written by Graba as rt_status; "N" is the starting value for a new record.
        /// </summary>
        public string status = "N";
        public string ip = "";


        /// <summary>
        /// Complement objects; null means the complement is absent. genera_xml and crea_txt pass
        /// every one of them to RC, while lee_xml builds only dividendo and pagoExt and keeps the
        /// others as raw XML in complemento.
        /// </summary>
        public eDividendo dividendo = null;
        public ePagoExtranjero pagoExt = null;
        public eFideicomiso fideicom = null;
        public eArrenda arrenda = null;

        public eAcciones acciones = null;
        public eIntereses intereses = null;
        public eInteresHipotecario interesHipo = null;
        public eDerivados derivados = null;

        public eRetiro retiro = null;
        public ePremios premios = null;
        public eSectorFin sectorF = null;


        /// <summary>
        /// Validates buf step by step and copies values into c, returning "" on success or the
        /// first problem found. Fields are set as parsing goes, so after a failure c is left partly
        /// filled. The order matters: raw-text namespace checks, XML load, version, schemaLocation,
        /// schema validation, then header, emisor, receptor, period, totals, taxes and complements.
        /// </summary>
        public static string lee_xml(eRetencion c, string emp_id, string user, string buf)
        {
            try
            {
                // An empty buffer is rejected before any parsing, because LoadXml would throw on
                // it.
                if (buf == "") return " Archivo XML vacio";
                // These namespace checks run on the raw text, so the document must use exactly the
                // prefixes xsi and retenciones for them to pass.
                String xsi = R.get_xml(buf, "xmlns:xsi");
                String ns_ret = R.get_xml(buf, "xmlns:retenciones");
                if (xsi != "http://www.w3.org/2001/XMLSchema-instance")
                    return "XSI Invalido " + xsi;

                if (ns_ret != "http://www.sat.gob.mx/esquemas/retencionpago/1")
                    return "Namesapce invalido " + ns_ret;

                string rss = "";
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(buf);

                // The XPath queries below use these prefixes, which bind to the namespace URIs
                // regardless of the prefixes the document itself declares.
                XmlNamespaceManager nsmgr = new XmlNamespaceManager(doc.NameTable);
                nsmgr.AddNamespace("retenciones", "http://www.sat.gob.mx/esquemas/retencionpago/1");
                nsmgr.AddNamespace("tfd", "http://www.sat.gob.mx/TimbreFiscalDigital");
                nsmgr.AddNamespace("enajenaciondeacciones", "http://www.sat.gob.mx/esquemas/retencionpago/1/enajenaciondeacciones");
                nsmgr.AddNamespace("dividendos", "http://www.sat.gob.mx/esquemas/retencionpago/1/dividendos");
                nsmgr.AddNamespace("intereses", "http://www.sat.gob.mx/esquemas/retencionpago/1/intereses");
                nsmgr.AddNamespace("arrendamientoenfideicomiso", "http://www.sat.gob.mx/esquemas/retencionpago/1/arrendamientoenfideicomiso");
                nsmgr.AddNamespace("pagosaextranjeros", "http://www.sat.gob.mx/esquemas/retencionpago/1/pagosaextranjeros");
                nsmgr.AddNamespace("premios", "http://www.sat.gob.mx/esquemas/retencionpago/1/premios");
                nsmgr.AddNamespace("fideicomisonoempresarial", "http://www.sat.gob.mx/esquemas/retencionpago/1/fideicomisonoempresarial");
                nsmgr.AddNamespace("planesderetiro", "http://www.sat.gob.mx/esquemas/retencionpago/1/planesderetiro");
                nsmgr.AddNamespace("intereseshipotecarios", "http://www.sat.gob.mx/esquemas/retencionpago/1/intereseshipotecarios");
                nsmgr.AddNamespace("operacionesconderivados", "http://www.sat.gob.mx/esquemas/retencionpago/1/operacionesconderivados");
                nsmgr.AddNamespace("sectorfinanciero", "http://www.sat.gob.mx/esquemas/retencionpago/1/sectorfinanciero");

                String fecha = "";

                // emp_id and user are stored before any validation, so they are set even when the
                // function returns an error.
                c.emp_id = emp_id;
                c.user = user;

                // The absolute path requires Retenciones to be the document root.
                XmlNode n1 = doc.SelectSingleNode("/retenciones:Retenciones", nsmgr);
                if (n1 == null) return "No hay Nodo retenciones:Retenciones";

                c.version = R.xml4("Version", n1);
                if (c.version != "1.0") return "version invalida " + c.version;

                // This is only a substring test on the schemaLocation text; full validation
                // happens in Retencion.valida_xml right after.
                String sch = R.get_xml(buf, "xsi:schemaLocation");
                if (!sch.Contains("retencionpagov1.xsd"))
                    return "Schema Location Invalido " + sch;

                // A non-empty result from valida_xml is a validation message and ends the parse.
                rss = Retencion.valida_xml(buf);
                if (rss != "") return rss;

                c.folio = R.xml4("FolioInt", n1).Trim();
                // Values containing a pipe character are rejected here; the same check is repeated
                // below for names and tax ids.
                if (c.folio.Contains("|")) return "Folio tiene |";
                fecha = R.xml4("FechaExp", n1).Trim();
                if (fecha == "") return "No viene Fecha";
                try
                {
                    // TryParse signals failure through its return value instead of throwing; on
                    // failure it leaves c.fecha at DateTime.MinValue (year 1), which the year test
                    // two lines below rejects.
                    DateTime.TryParse(fecha, out c.fecha);
                }
                catch (Exception)
                {
                    return "Fecha Retencion invalida: " + fecha;
                }

                if (c.fecha.Year == 1900) return "Fecha Retencion Invalida: " + fecha;
                // Any year before 2014 is refused, for example a FechaExp of 2013-12-31T10:00:00.
                if (c.fecha.Year < 2014) return "Fecha Retencion antes 2015 " + c.fecha.ToString();

                // The certificate number, seal, certificate and retention key and description are
                // copied as they are, with no checks.
                c.num_cert = R.xml4("NumCert", n1);
                c.sello_orig = R.xml4("Sello", n1);
                c.cert = R.xml4("Cert", n1);
                c.clave = R.xml4("CveRetenc", n1);
                c.desc = R.xml4("DescRetenc", n1);

                XmlNode n2;

                n2 = n1.SelectSingleNode("./retenciones:Emisor", nsmgr);
                if (n2 == null) return "NO hay Emisor";

                // The RFC is trimmed and uppercased before validation, so " abc..." is checked and
                // stored as "ABC...".
                c.emisor_rfc = R.xml4("RFCEmisor", n2).Trim().ToUpper();
                if (c.emisor_rfc == "") return "No hay RFC  Emisor";
                if (c.emisor_rfc.Contains("|")) return "RFC Emisor tiene |";
                if (!R.valida_RFC(c.emisor_rfc)) return "RFC Emisor invalido";

                c.emisor_nom = R.xml4("NomDenRazSocE", n2);
                if (c.emisor_nom.Contains("|")) return "Nombre Emisor tiene |";

                // The CURP is optional; it is validated only when present.
                c.emisor_curp = R.xml4("CURPE", n2);
                if (c.emisor_curp != "")
                {
                    if (!R.valida_CURP(c.emisor_curp)) return "CURP Emisor Invalida";
                }

                XmlNode n21;

                n2 = n1.SelectSingleNode("./retenciones:Receptor", nsmgr);
                if (n2 == null) return "NO hay Emisor";

                // Nacionalidad decides which child node is read: Nacional requires a valid RFC,
                // and Extranjero requires a non-empty name.
                c.receptor_nacionalidad = R.xml4("Nacionalidad", n2).Trim();
                if (c.receptor_nacionalidad == "Nacional")
                {
                    n21 = n2.SelectSingleNode("./retenciones:Nacional", nsmgr);
                    if (n21 == null) return "Error no hay nodo nacional";

                    c.receptor_rfc = R.xml4("RFCRecep", n21).ToUpper();
                    if (!R.valida_RFC(c.receptor_rfc)) return "RFC Receptor invalido " + c.receptor_rfc;

                    c.receptor_nom = R.xml4("NomDenRazSocR", n21).Trim();
                    if (c.receptor_nom.Contains("|")) return "Nombre Receptor tiene |";

                    c.receptor_curp = R.xml4("CURPR", n21).Trim();
                    if (c.receptor_curp != "")
                    {
                        if (!R.valida_CURP(c.receptor_curp)) return "CURP Receptor Invalida";
                    }
                }
                else {
                    if (c.receptor_nacionalidad == "Extranjero")
                    {
                        n21 = n2.SelectSingleNode("./retenciones:Extranjero", nsmgr);
                        if (n21 == null) return "NO hay Nodo Extranjero";

                        // The foreign tax id goes into receptor_rfc as well, and it may be empty;
                        // only a pipe in it is rejected.
                        c.receptor_rfc = R.xml4("NumRegIdTrib", n21).ToUpper();
                        if (c.receptor_rfc.Contains("|")) return "TaxId Extranjero contiene |";

                        c.receptor_nom = R.xml4("NomDenRazSocR", n21);
                        if (c.receptor_nom == "") return "Nombre receptor Extranjero vacio";
                        if (c.receptor_nom.Contains("|")) return "Nombre Extranjero contiene |";
                    }
                    else {
                        return "Tipo Nacionalidad del Receptor Invalido: " + c.receptor_nacionalidad;
                    }
                };

                XmlNode n3, n4;

                // Periodo and Totales are required nodes; their numbers go through Q.toi and Q.tod
                // without range checks here.
                n3 = n1.SelectSingleNode("./retenciones:Periodo", nsmgr);
                if (n3 == null) return "NO hay Nodo Periodo";
                c.mes_ini = Q.toi(R.xml4("MesIni", n3));
                c.mes_fin = Q.toi(R.xml4("MesFin", n3));
                c.anio = Q.toi(R.xml4("Ejerc", n3));

                n4 = n1.SelectSingleNode("./retenciones:Totales", nsmgr);
                if (n4 == null) return "NO hay Nodo Totales";
                c.monto_op = Q.tod(R.xml4("montoTotOperacion", n4));
                c.monto_grav = Q.tod(R.xml4("montoTotGrav", n4));
                c.monto_exento = Q.tod(R.xml4("montoTotExent", n4));
                c.monto_reten = Q.tod(R.xml4("montoTotRet", n4));


                // The "//" path searches the whole document rather than only the Totales node, so
                // every ImpRetenidos element anywhere in it is collected.
                XmlNodeList nl = doc.SelectNodes("//retenciones:ImpRetenidos", nsmgr);

                int nIm = 0;
                foreach (XmlNode n2b in nl)
                {
                    nIm++;
                    eImpRetenidos imp = new eImpRetenidos();
                    imp.BaseRet = Q.tod(R.xml4("BaseRet", n2b));
                    imp.Impuesto = R.xml4("Impuesto", n2b);
                    imp.montoRet = Q.tod(R.xml4("montoRet", n2b));
                    imp.TipoPagoRet = R.xml4("TipoPagoRet", n2b);
                    c.lImpRetenido.Add(imp);
                }



                //-----------------------------

                XmlNode n5, n6, n7;


                // Complemento is optional; when it is missing, the stamp and complement fields
                // keep whatever values c already had.
                n5 = n1.SelectSingleNode("./retenciones:Complemento", nsmgr);

                if (n5 != null)
                {
                    n6 = n5.SelectSingleNode("./tfd:TimbreFiscalDigital", nsmgr);
                    if (n6 != null)
                    {
                        c.uuid = R.xml4("UUID", n6).ToUpper();
                        // A stamp date that R.str_dt returns as year 1900 is replaced with the
                        // local current time instead of failing the parse.
                        c.fecha_sat = R.str_dt(R.xml4("FechaTimbrado", n6));
                        if (c.fecha_sat.Year == 1900)
                            c.fecha_sat = DateTime.Now;
                        c.serie_sat = R.xml4("noCertificadoSAT", n6);
                        c.sello_sat = R.xml4("selloSAT", n6);
                    }

                    // The complements are tested in a fixed order and each match overwrites
                    // tipo_comple and complemento; for example, with both Dividendos and Premios
                    // present, the result is "premios".
                    n6 = n5.SelectSingleNode("./arrendamientoenfideicomiso:Arrendamientoenfideicomiso", nsmgr);
                    if (n6 != null)
                    {
                        c.tipo_comple = "Arrendamientoenfideicomiso";
                        c.complemento = n6.OuterXml;
                    }

                    // Dividendos is the one complement besides pagos a extranjeros whose
                    // attributes are also parsed into an object.
                    n6 = n5.SelectSingleNode("./dividendos:Dividendos", nsmgr);
                    if (n6 != null)
                    {
                        c.tipo_comple = "Dividendos";
                        c.complemento = n6.OuterXml;
                        c.dividendo = new eDividendo();

                        // Dividend detail and remainder are both optional; without them the
                        // eDividendo object stays at its defaults.
                        n7 = n6.SelectSingleNode("./dividendos:DividOUtil", nsmgr);
                        if (n7 != null)
                        {
                            c.dividendo.clave = R.xml4("CveTipDivOUtil", n7);
                            c.dividendo.importe_mexico = Q.tod(R.xml4("MontISRAcredRetMexico", n7));
                            c.dividendo.importe_ext = Q.tod(R.xml4("MontISRAcredRetExtranjero", n7));
                            c.dividendo.tipo_doc = R.xml4("TipoSocDistrDiv", n7);
                            c.dividendo.ret_ext = Q.tod(R.xml4("MontRetExtDivExt", n7));
                            c.dividendo.isr = Q.tod(R.xml4("MontISRAcredNal", n7));
                            c.dividendo.div_acum_nacional = Q.tod(R.xml4("MontDivAcumNal", n7));
                            c.dividendo.div_acum_ext = Q.tod(R.xml4("MontDivAcumExt", n7));
                        }

                        n7 = n6.SelectSingleNode("./dividendos:Remanente", nsmgr);
                        if (n7 != null)
                        {
                            c.dividendo.porc_participa = Q.tod(R.xml4("ProporcionRem", n7));
                        }
                    }

                    n6 = n5.SelectSingleNode("./enajenaciondeacciones:EnajenaciondeAcciones", nsmgr);
                    if (n6 != null)
                    {
                        c.tipo_comple = "EnajenacionDeAcciones";
                        c.complemento = n6.OuterXml;
                    }

                    n6 = n5.SelectSingleNode("./fideicomisonoempresarial:Fideicomisonoempresarial", nsmgr);
                    if (n6 != null)
                    {
                        c.tipo_comple = "Fideicomisonoempresarial";
                        c.complemento = n6.OuterXml;
                    }

                    n6 = n5.SelectSingleNode("./intereses:Intereses", nsmgr);
                    if (n6 != null)
                    {
                        c.tipo_comple = "intereses";
                        c.complemento = n6.OuterXml;
                    }
                    n6 = n5.SelectSingleNode("./intereseshipotecarios:Intereseshipotecarios", nsmgr);
                    if (n6 != null)
                    {
                        c.tipo_comple = "intereseshipotecarios";
                        c.complemento = n6.OuterXml;
                    }
                    n6 = n5.SelectSingleNode("./operacionesconderivados:Operacionesconderivados", nsmgr);
                    if (n6 != null)
                    {
                        c.tipo_comple = "operacionesconderivados";
                        c.complemento = n6.OuterXml;
                    }

                    // For foreign payments, NoBeneficiario is read first and Beneficiario second,
                    // so when both are present ConceptoPago and DescripcionConcepto end up with
                    // the Beneficiario values.
                    n6 = n5.SelectSingleNode("./pagosaextranjeros:Pagosaextranjeros", nsmgr);
                    if (n6 != null)
                    {
                        c.tipo_comple = "pagosaextranjeros";
                        c.complemento = n6.OuterXml;

                        c.pagoExt = new ePagoExtranjero();
                        c.pagoExt.mismo_benef = R.xml4("EsBenefEfectDelCobro", n6);

                        n7 = n6.SelectSingleNode("./pagosaextranjeros:NoBeneficiario", nsmgr);
                        if (n7 != null)
                        {
                            c.pagoExt.PaisDeResidParaEfecFisc = R.xml4("PaisDeResidParaEfecFisc", n7);
                            c.pagoExt.ConceptoPago = R.xml4("ConceptoPago", n7);
                            c.pagoExt.DescripcionConcepto = R.xml4("DescripcionConcepto", n7);
                        }

                        n7 = n6.SelectSingleNode("./pagosaextranjeros:Beneficiario", nsmgr);
                        if (n7 != null)
                        {
                            c.pagoExt.rfc = R.xml4("RFC", n7);
                            c.pagoExt.nombre = R.xml4("NomDenRazSocB", n7);
                            c.pagoExt.curp = R.xml4("CURP", n7);
                            c.pagoExt.ConceptoPago = R.xml4("ConceptoPago", n7);
                            c.pagoExt.DescripcionConcepto = R.xml4("DescripcionConcepto", n7);
                        }
                    }

                    n6 = n5.SelectSingleNode("./planesderetiro:Planesderetiro", nsmgr);
                    if (n6 != null)
                    {
                        c.tipo_comple = "planesderetiro";
                        c.complemento = n6.OuterXml;
                    }
                    n6 = n5.SelectSingleNode("./premios:Premios", nsmgr);
                    if (n6 != null)
                    {
                        c.tipo_comple = "premios";
                        c.complemento = n6.OuterXml;
                    }

                    n6 = n5.SelectSingleNode("./sectorfinanciero:SectorFinanciero", nsmgr);
                    if (n6 != null)
                    {
                        c.tipo_comple = "sectorfinanciero";
                        c.complemento = n6.OuterXml;
                    }


                }

                return "";

            }
            catch (Exception e)
            {
                // Turns the exception text into a short message: it cuts at the first " at
                // System", where the stack trace starts, and then drops everything up to the first
                // colon, which is the exception type name. For example, "System.Xml.XmlException:
                // Data at the root level is invalid...\n   at System.Xml..." becomes " Data at the
                // root level is invalid..." with its surrounding whitespace.
                String txt = e.ToString();
                int pos = txt.IndexOf(" at System");
                if (pos < 0) pos = txt.Length;
                txt = txt.Substring(0, pos);
                pos = txt.IndexOf(":");
                if (pos > 0) txt = txt.Substring(pos + 1);
                return txt;
            }

        }

        /// <summary>
        /// Strings pass through R.cambia_char_malo, then Q.sql_encode, then Q.sql, in that order,
        /// before being concatenated into statement text.
        /// </summary>
        private static string sql(String val)
        {
            String txt = R.cambia_char_malo(val);
            txt = Q.sql_encode(txt);
            txt = Q.sql(txt);
            return (txt);
        }

        /// <summary>
        /// Numeric overloads go straight to Q.sql with no character handling.
        /// </summary>
        private static string sql(decimal val)
        {
            return (Q.sql(val));
        }


        private static string sql(int val)
        {
            return (Q.sql(val));
        }



        /// <summary>
        /// Saves only the header columns: cert, sello_orig, sello_sat, user, version, tipo_comple,
        /// complemento and the lImpRetenido list are not written. The row's company id comes from
        /// c.emp_id. Both dates are formatted as "aaaa-mm-dd hh:mm:ss" through Q.editf.
        /// </summary>
        public static string Graba(lib_ss.ss e2, string emp_id, eRetencion c)
        {
            try
            {
                string cmdsql = "";

                if (c.id == 0)
                {
                    cmdsql = "insert into efact4.retenciones " +
                        "( rt_emp_id, rt_folio, rt_fecha, rt_clave, rt_desc, " +
                        "rt_emisor_rfc, rt_emisor_nom, rt_emisor_curp," +
                        "rt_receptor_nacionalidad, rt_receptor_rfc, rt_receptor_nom, rt_receptor_curp, " +
                        "rt_mes_ini, rt_mes_fin, rt_anio," +
                        "rt_monto_op, rt_monto_grav, rt_monto_exento, rt_monto_reten," +
                        "rt_hash, rt_num_cert, rt_status, rt_ip," +
                        "rt_uuid, rt_fecha_sat, rt_serie_sat " +
                        " ) values ( " +
                        sql(c.emp_id) + "," + sql(c.folio) + "," + sql(Q.editf(c.fecha, "aaaa-mm-dd hh:mm:ss")) + "," + sql(c.clave) + "," + sql(c.desc) + "," +
                        sql(c.emisor_rfc) + "," + sql(c.emisor_nom) + "," + sql(c.emisor_curp) + "," +
                        sql(c.receptor_nacionalidad) + "," + sql(c.receptor_rfc) + "," + sql(c.receptor_nom) + "," + sql(c.receptor_curp) + "," +
                        sql(c.mes_ini) + "," + sql(c.mes_fin) + "," + sql(c.anio) + "," +
                        sql(c.monto_op) + "," + sql(c.monto_grav) + "," + sql(c.monto_exento) + "," + sql(c.monto_reten) + "," +
                        sql(c.hash) + "," + sql(c.num_cert) + "," + sql(c.status) + "," + sql(c.ip) + "," +
                        sql(c.uuid) + "," + sql(Q.editf(c.fecha_sat, "aaaa-mm-dd hh:mm:ss")) + "," + sql(c.serie_sat) +
                        ")";
                }
                else
                {
                    cmdsql = "update efact4.retenciones set " +
                        " rt_emp_id= " + sql(c.emp_id) +
                        ",rt_folio=" + sql(c.folio) +
                        ",rt_fecha=" + sql(Q.editf(c.fecha, "aaaa-mm-dd hh:mm:ss")) +
                        ",rt_clave=" + sql(c.clave) +
                        ",rt_desc=" + sql(c.desc) +
                        ",rt_emisor_rfc=" + sql(c.emisor_rfc) +
                        ",rt_emisor_nom=" + sql(c.emisor_nom) +
                        ",rt_emisor_curp=" + sql(c.emisor_curp) +
                        ",rt_receptor_nacionalidad=" + sql(c.receptor_nacionalidad) +
                        ",rt_receptor_rfc=" + sql(c.receptor_rfc) +
                        ",rt_receptor_nom=" + sql(c.receptor_nom) +
                        ",rt_receptor_curp=" + sql(c.receptor_curp) +
                        ",rt_mes_ini=" + sql(c.mes_ini) +
                        ",rt_mes_fin=" + sql(c.mes_fin) +
                        ",rt_anio=" + sql(c.anio) +
                        ",rt_monto_op=" + sql(c.monto_op) +
                        ",rt_monto_grav=" + sql(c.monto_grav) +
                        ",rt_monto_exento=" + sql(c.monto_exento) +
                        ",rt_monto_reten=" + sql(c.monto_reten) +
                        ",rt_hash=" + sql(c.hash) +
                        ",rt_num_cert=" + sql(c.num_cert) +
                        ",rt_status=" + sql(c.status) +
                        ",rt_ip=" + sql(c.ip) +
                        ",rt_uuid=" + sql(c.uuid) +
                        ",rt_fecha_sat=" + sql(Q.editf(c.fecha_sat, "aaaa-mm-dd hh:mm:ss")) +
                        ",rt_serie_sat=" + sql(c.serie_sat) +
                        " where rt_id=" + Q.sql(c.id);
                }
                // A negative result from sql_exec marks failure, and the connection's err_txt
                // gives the reason.
                if (e2.sql_exec(cmdsql) < 0)
                {
                    return ("Error Graba1: " + e2.err_txt);
                }
                if (c.id == 0)
                {
                    // The new id is read from the same connection e2 right after the insert; a
                    // result of zero is reported as a failure, and c.id stays zero, so a retry
                    // would insert again.
                    c.id = Q.char_to_num(e2.last_id());
                    if (c.id == 0) return "Error graba2 ID=cero";
                }
            }
            catch (Exception e)
            {
                // Any exception, including one from building the statement, is returned as text
                // rather than thrown.
                return "Error Graba3 " + e.ToString();
            }

            return "";
        }

        /// <summary>
        /// Returns the ca_cadena value for the given type and id exactly as sql_chr returns it; no
        /// decoding is applied to the text pon_cadena stored.
        /// </summary>
        public static string lee_cadena(lib_ss.ss e2, string tipo, string id)
        {
            string a = e2.sql_chr("select ca_cadena from cadenas where ca_tipo=" + Q.sql(tipo) + " and ca_id=" + Q.sql(id));

            return (a);
        }

        /// <summary>
        /// Does an upsert in two statements: it counts the matching rows, then updates when the
        /// count is above zero and inserts otherwise. The stored text passes through Q.sql_encode
        /// before quoting.
        /// </summary>
        public static string pon_cadena(lib_ss.ss e2, string tipo, string id, string str)
        {
            string a = "select count(*) from cadenas where ca_id=" + Q.sql(id) + " and ca_tipo=" + Q.sql(tipo);

            int v = e2.sql_num(a);
            if (v > 0)
            {
                a = "update cadenas set ca_cadena=" + Q.sql(Q.sql_encode(str)) + " where ca_id=" + Q.sql(id) + " and ca_tipo=" + Q.sql(tipo);
            }
            else
            {
                a = "insert into cadenas(ca_id,ca_tipo,ca_cadena)values(" + Q.sql(id) + "," + Q.sql(tipo) + "," + Q.sql(Q.sql_encode(str)) + ")";
            }

            if (e2.sql_exec(a) < 0)
            {
                return ("Error Cadena: " + e2.err_txt);
            }

            return "";
        }

        /// <summary>
        /// Builds the XML from the fields and derives the original string from it. Errors start
        /// with "@@" so callers can tell them apart from a real chain; a calc_cadena_orig error is
        /// followed by two spaces and the full generated XML.
        /// </summary>
        public static string gen_cadena_orig(eRetencion c)
        {
            string buf1 = genera_xml(c);
            if (buf1 == "") return "@@ERROR Gen XML";

            string r;
            string buf2;
            r = Retencion.calc_cadena_orig(buf1, out buf2);
            if (buf2 != "") return "@@" + buf2 + "  " + buf1;

            return r;
        }

        /// <summary>
        /// Decodes the base64 certificate and key and delegates to the byte overload. Invalid
        /// base64 makes Convert throw a FormatException, which this overload does not catch.
        /// </summary>
        public static string sella_reten(string xml1, string cer64, string key64, string pve, out string xml2)
        {
            xml2 = "";
            byte[] cer2 = Convert.FromBase64String(cer64);
            byte[] key2 = Convert.FromBase64String(key64);
            return sella_reten(xml1, cer2, key2, pve, out xml2);
        }

        /// <summary>
        /// Signs unsigned retention XML. It reads the certificate number with Sella.cert_data, and
        /// inserts NumCert and Cert into the root start tag. It then computes the original string
        /// from that modified XML, signs it with the key and pve, and inserts Sello the same way.
        /// NumCert and Cert have to be in place before calc_cadena_orig runs, and Sello can only be
        /// added afterwards. xml2 stays empty on every failure.
        /// </summary>
        public static string sella_reten(string xml1, byte[] cer2, byte[] key2, string pve, out string xml2)
        {
            xml2 = "";
            if (xml1 == "") return ("XML vacio");
            if (cer2 == null || key2 == null) return "LLaves invalidas";
            if (pve == "") return "LLaves invalidas";

            String r = "";
            string cadena;
            String tir = "";

            try
            {
                // This only checks that an RFCEmisor attribute exists in the text; its value is
                // not compared with the certificate.
                String rfc_emisor = R.get_xml(xml1, "RFCEmisor=");
                if (rfc_emisor == "") return "No hay RFC";

                DateTime d1;
                DateTime d2;
                string sSerie;
                string sRFC;
                string sno_cert = "";
                string cert_base = "";
                bool val;

                d1 = new DateTime();
                d2 = new DateTime();
                r = "";
                sSerie = "";
                sRFC = "";
                sno_cert = "";
                cert_base = "";
                val = false;

                // cert_data also returns the validity dates, serial, RFC and a flag, but only the
                // certificate number is used here; a non-empty r stops the signing.
                r = Sella.cert_data(cer2, out sno_cert, out d1, out d2, out sSerie, out sRFC, out val);

                if (r != "") return ("error CER = " + r);

                string buf;

                buf = Convert.ToBase64String(cer2);
                // Attributes are added by plain text replacement, so the input must contain
                // exactly "<retenciones:Retenciones " with the trailing space, which genera_xml
                // emits.
                xml1 = xml1.Replace("<retenciones:Retenciones ",
                "<retenciones:Retenciones NumCert=\"" + sno_cert + "\" Cert=\"" + buf + "\" ");

                cadena = Retencion.calc_cadena_orig(xml1, out tir);
                if (tir != "") return tir;

                String sello;

                r = Sella.sellar2(cadena, key2, pve, out sello);
                if (r != "") return ("Error Generar Sello Orignal de este CFDI = " + r);

                xml1 = xml1.Replace("<retenciones:Retenciones ",
                "<retenciones:Retenciones Sello=\"" + sello + "\" ");

                xml2 = xml1;

                return "";
            }
            catch (Exception e)
            {
                // Unlike lee_xml, this returns the full exception text, stack trace included.
                return e.ToString();
            }
        }

        /// <summary>
        /// Writes the fields as retencionpago/1 XML without NumCert, Cert or Sello, which
        /// sella_reten adds later. Optional attributes (DescRetenc, CURPE, CURPR, NumRegIdTrib) are
        /// left out when empty, and BaseRet and montoRet are left out when zero. R.b is applied to
        /// the free-text values but not to clave, nacionalidad, Impuesto or TipoPagoRet.
        /// </summary>
        public static string genera_xml(eRetencion r1)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("<?xml version=\"1.0\" encoding=\"utf-8\"?>\n");

            // The trailing space after the element name must stay, because sella_reten finds the
            // root tag by matching this exact text.
            sb.Append("<retenciones:Retenciones ");
            sb.Append("xmlns:retenciones=\"http://www.sat.gob.mx/esquemas/retencionpago/1\"\n");
            sb.Append("xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\"\n");
            sb.Append("xsi:schemaLocation=\"http://www.sat.gob.mx/esquemas/retencionpago/1 http://www.sat.gob.mx/esquemas/retencionpago/1/retencionpagov1.xsd\"\n");


            sb.Append("Version=\"1.0\" FechaExp=\"" + R.fecha_gmt(r1.fecha) + "\" FolioInt=\"" + R.b(r1.folio) + "\" CveRetenc=\"" + r1.clave + "\" ");
            if (r1.desc != "")
            {
                sb.Append("DescRetenc=\"" + R.b(r1.desc) + "\" ");
            }
            sb.Append(" >\n");

            sb.Append("<retenciones:Emisor NomDenRazSocE=\"" + R.b(r1.emisor_nom) + "\" RFCEmisor=\"" + R.b(r1.emisor_rfc) + "\" ");
            if (r1.emisor_curp != "")
            {
                sb.Append("CURPE=\"" + R.b(r1.emisor_curp) + "\" ");
            }
            sb.Append(" />\n");

            sb.Append("<retenciones:Receptor Nacionalidad=\"" + r1.receptor_nacionalidad + "\" >\n");
            if (r1.receptor_nacionalidad == "Nacional")
            {
                sb.Append("<retenciones:Nacional RFCRecep=\"" + R.b(r1.receptor_rfc) + "\" NomDenRazSocR=\"" + R.b(r1.receptor_nom) + "\" ");
                if (r1.receptor_curp != "")
                {
                    sb.Append("CURPR=\"" + R.b(r1.receptor_curp) + "\" ");
                }
                sb.Append(" />\n");
            }
            else
            {
                // For a nationality other than Nacional or Extranjero, the Receptor element is
                // written with no child.
                if (r1.receptor_nacionalidad == "Extranjero")
                {
                    sb.Append("<retenciones:Extranjero  ");
                    if (r1.receptor_rfc != "")
                    {
                        sb.Append(" NumRegIdTrib=\"" + R.b(r1.receptor_rfc) + "\" ");
                    }
                    sb.Append(" NomDenRazSocR=\"" + R.b(r1.receptor_nom) + "\" />\n");
                }
            }
            sb.Append("</retenciones:Receptor>\n");


           
            sb.Append("<retenciones:Periodo MesIni=\"" + Q.editn(r1.mes_ini, "99") + "\" MesFin=\"" + Q.editn(r1.mes_fin, "99") + "\" Ejerc=\"" + Q.editn(r1.anio, "9999") + "\" />\n");
            sb.Append("<retenciones:Totales montoTotOperacion=\"" + R.t_importe(r1.monto_op) + "\" montoTotGrav=\"" + R.t_importe(r1.monto_grav) +
                "\" montoTotExent=\"" + R.t_importe(r1.monto_exento) + "\" montoTotRet=\"" + R.t_importe(r1.monto_reten) + "\" >\n");
            // ImpRetenidos elements are nested inside Totales, one for each list entry, in list
            // order.
            foreach (eImpRetenidos l in r1.lImpRetenido)
            {
                sb.Append("<retenciones:ImpRetenidos ");
                if (l.BaseRet != 0)
                {
                    sb.Append("BaseRet=\"" + R.t_importe(l.BaseRet) + "\" ");
                }
                sb.Append("Impuesto=\"" + l.Impuesto + "\" ");
                if (l.montoRet != 0)
                {
                    sb.Append("montoRet=\"" + R.t_importe(l.montoRet) + "\" ");
                }
                sb.Append("TipoPagoRet=\"" + l.TipoPagoRet + "\" />\n");
            }
            sb.Append("</retenciones:Totales>\n");


            // The Complemento element is always emitted, and each complement object is passed to
            // RC.genXML in a fixed order, even when it is null.
            sb.Append("<retenciones:Complemento>\n");
            sb.Append(RC.genXML(r1.dividendo));
            sb.Append(RC.genXML(r1.pagoExt));
            sb.Append(RC.genXML(r1.fideicom));
            sb.Append(RC.genXML(r1.arrenda));

            sb.Append(RC.genXML(r1.acciones));
            sb.Append(RC.genXML(r1.intereses));
            sb.Append(RC.genXML(r1.interesHipo));
            sb.Append(RC.genXML(r1.derivados));
            sb.Append(RC.genXML(r1.retiro));
            sb.Append(RC.genXML(r1.premios));
            sb.Append(RC.genXML(r1.sectorF));
            sb.Append("</retenciones:Complemento>\n");


            

            sb.Append("</retenciones:Retenciones>\n");

            return sb.ToString();
        }


        /// <summary>
        /// Builds a plain-text summary with "\n" line breaks, which crea_pdf prints as the body of
        /// the PDF; a null record gives "". Amounts use the mask "zzz,zzz,zzz.999999" through
        /// Q.editn, and the stamp block appears only when uuid is non-empty.
        /// </summary>
        public static string crea_txt(eRetencion c1)
        {
            String txt = "";
            string b = "\n";
            string i = "zzz,zzz,zzz.999999";
            if (c1 == null) return "";

            txt = "             ******** CFDI de RETENCION *********" + b+b;

            if(c1.uuid!="")
            {
                txt = txt +  "Folio Fiscal:  "+c1.uuid+ b;
                txt = txt + "Fecha Timbre:  " + R.fecha_gmt(c1.fecha_sat) + b;
                txt = txt + "Serie SAT   :  " + c1.serie_sat + b;
                txt += b;
            }

            txt = txt + "Folio Interno: " + c1.folio + b;
            txt = txt + "Fecha Expedicion: "+R.fecha_gmt(c1.fecha)+ b;
            txt = txt + "Clave Retencion:  "+c1.clave+ b;
            if (c1.desc != "") txt = txt + "Descripcion Retencion: " + c1.desc + b;
            txt += b;

            txt = txt + "Emisor RFC:  " + c1.emisor_rfc + b;
            txt = txt + "Emisor Nombre: " + c1.emisor_nom + b;
            txt += b;

            txt = txt + "Receptor: " + c1.receptor_nacionalidad + b;
            txt = txt + "Receptor Nombre: " + c1.receptor_nom + b;
            txt = txt + "Receptor RFC/TaxId: " + c1.receptor_rfc + b;
            if (c1.receptor_curp != "") txt = txt + "Receptor CURP: " + c1.receptor_curp + b;
            txt += b;

            txt = txt + "Periodo Comprendido: " + Q.editn(c1.anio, "9999")+" del Mes: "+Q.editn(c1.mes_ini,"99") + " al Mes: "+Q.editn(c1.mes_fin,"99") + b;
            txt += b;
            txt = txt + "Monto de la Operacion:  " + Q.editn(c1.monto_op, i) + b;
            txt = txt + "Monto Gravado:  " + Q.editn(c1.monto_grav, i) + b;
            txt = txt + "Monto Excento:  " + Q.editn(c1.monto_exento, i) + b;
            txt = txt + "Monto Retenido:  " + Q.editn(c1.monto_reten, i) + b;
            txt = txt + "Desglose de Impuestos:" + b;
            String d;
            String e;
            foreach (eImpRetenidos l in c1.lImpRetenido) {
            
                // The masked numbers are trimmed so the tax lines are not padded by the mask
                // width.
                d = Q.editn(l.BaseRet, i).Trim();
                e = Q.editn(l.montoRet, i).Trim();

                txt = txt + "   Impuesto: " + l.Impuesto + "  " + l.TipoPagoRet + "  Base: " + d + "  Retenido: " + e + b;
            }
            txt += b;

            
            // Complement text comes from RC.txt in the same order genera_xml uses for the XML.
            txt += RC.txt(c1.dividendo);
            txt += RC.txt(c1.pagoExt);
            txt += RC.txt(c1.fideicom);
            txt += RC.txt(c1.arrenda);

            txt += RC.txt(c1.acciones);
            txt += RC.txt(c1.intereses);
            txt += RC.txt(c1.interesHipo);
            txt += RC.txt(c1.derivados);

            txt += RC.txt(c1.retiro);
            txt += RC.txt(c1.premios);
            txt += RC.txt(c1.sectorF);
            txt += b;

            txt = txt + "Serie CSD:  " + c1.num_cert + b;

            txt += "\n\n";

            return txt;
        }

        /// <summary>
        /// Page counter shared by every crea_pdf call in the process: crea_pdf resets it to 1 and
        /// brincapag increments it.
        /// </summary>
        static int pag = 0;

        /// <summary>
        /// Renders c1 into a PDF in memory and returns the bytes in buf, which stays null on any
        /// failure. The layout is an optional logo, an emisor block, a boxed stamp section, the
        /// crea_txt body and a QR code. paso records the stage reached, for the outer error
        /// message. It also uppercases and trims c1.uuid on the caller's object.
        /// </summary>
        public static string crea_pdf(eRetencion c1, out byte[] buf, byte[] logo, string ext_logo, int y_ini, int y_fin, bool recuadro, bool cancelada)
        {
            buf = null;

            string rss = "";
            String paso = "1";
            MemoryStream ms;
            Pdf_imp forma;
            Exception ex;
            int r;
            int y, x;

            // A zero value for either page limit falls back to the defaults, 10 and 2700.
            if (y_ini == 0) y_ini = 10;
            if (y_fin == 0) y_fin = 2700;


            try
            {
                ms = new System.IO.MemoryStream();
                forma = new Pdf_imp();

                try
                {
                    r = forma.pg_open(ms, "PORTRAIT");
                    if (r < 0) return "Error abrir PDF";
                }
                catch (Exception e)
                {
                    ex = e;
                    return "Error open PDF   error=" + ex.ToString();
                }

                c1.uuid = c1.uuid.ToUpper().Trim();
                pag = 1;

                int font = 0;

                y = 0;
                x = 0;

                int x2;
                x2 = 1450;

                // When a logo is drawn, the width available for the emisor name shrinks from 1450
                // to 680 units so the text stays clear of the image.
                if (logo != null && logo.Length > 0)
                {
                    r = forma.pg_image4(logo, 700, 20, 1200, 300, ext_logo);
                    if (r < 0) return "Error " + r;
                    x2 = 680;
                }

                y = 70;
                font = forma.pg_font("Arial", 8, "NEGRO", "", "BOLD");
                r = forma.pg_text("Emisor", 200, y);
                y += 32;
                r = forma.pg_text("RFC: " + c1.emisor_rfc, 70, y);
                y += 32;
                // Capitalizes the first letter of the emisor name; an empty name throws here, and
                // the outer catch reports "Error crear PDF paso=1".
                string s = String.Concat(c1.emisor_nom[0].ToString().ToUpper(), c1.emisor_nom.Substring(1));
                r = forma.pg_text_c(s, 70, y, x2);
                // y moves down 40 units for each line count returned by pg_text_c; for example, a
                // name wrapped onto 3 lines adds 120.
                y += 40 * r;

                paso = "2";
                // The stamp box spans y to y+360 at x 1500–2100, and its labels and values are
                // placed at fixed offsets inside it.
                r = forma.pg_box2(1500, y, 2100, y + 360, 2, "NEGRO");
                r = forma.pg_font("Arial", 7, "NEGRO", "", "BOLD");
                r = forma.pg_text("Comprobante Fiscal Digital a Traves de Internet", 1510, y + 22);
                r = forma.pg_font("Arial", 7, "NEGRO", "", "N");
                r = forma.pg_text("Retencion", 1510, y + 60);
                r = forma.pg_text("Folio Fiscal", 1510, y + 100);
                r = forma.pg_text("No. Serie de Certificado de Sello Digital del SAT", 1510, y + 180);
                r = forma.pg_text("Fecha y Hora de Certificacion", 1510, y + 260);

                r = forma.pg_font("Arial", 7, "NEGRO", "", "B");
                r = forma.pg_text(c1.uuid, 1510, y + 140);
                r = forma.pg_text(c1.serie_sat, 1510, y + 220);
                r = forma.pg_text(Q.editf(c1.fecha_sat, "aaaa-mm-dd hh:mm:ss GMT"), 1510, y + 300);

                if (cancelada)
                {
                    r = forma.pg_text("Cancelada en SAT", 1510, y + 340);
                }

                // Only 140 is added, so the text body starts partway down beside the box, to the
                // left of x 1500.
                y += 140;

                string cfdi = "";


                cfdi = crea_txt(c1);
                r = forma.pg_text_c(cfdi, 70, y, 1450);
                y += 40 * r;

                paso = "10";
                string qr;

                // The QR content carries the emisor RFC, the receptor id, the withheld total
                // formatted with "9(10).999999" and the uppercased UUID as query parameters.
                qr = "?re=" + c1.emisor_rfc + "&rr=" + c1.receptor_rfc + "&tt=" + Q.editn(c1.monto_reten, "9(10).999999") + "&id=" + c1.uuid.ToUpper();

                try
                {
                    // Starts a new page if 400 more units would pass y_fin; the QR itself is drawn
                    // at y+500.
                    brincapag(forma, 400, ref y, y_ini, y_fin);
                    rss = forma.pdf_doc.barcode2("QR", "BLACK", 1700, y + 500, 130, 130, qr);
                    if (rss != "") return "Error Codigo Barra = " + rss;
                }
                catch (Exception e)
                {
                    ex = e;
                    return "Error QR barcode=" + qr + "\n" + ex.ToString();
                }

                brincapag(forma, 80, ref y, y_ini, y_fin);
                // The current page is closed before pg_print writes the document into ms, and the
                // bytes are copied out only after printing.
                r = forma.pg_pagina();

                try
                {
                    forma.pg_print();

                    buf = ms.ToArray();
                    ms.Close();
                    ms.Dispose();


                }
                catch (Exception e)
                {
                    ex = e;
                    return "Error cerrar PDF   error=" + ex.ToString();
                }
            }
            catch (Exception edoc)
            {
                ex = edoc;
                return "Error crear PDF paso=" + paso + "   " + ex.ToString();
            }

            return "";

        }

        /// <summary>
        /// Prints "tit:" in normal weight at x1 and val in bold at x2 on the same line, then
        /// returns y moved down 35 units for the next row.
        /// </summary>
        static int prt1(Pdf_imp pf, string tit, string val, int x1, int x2, int y)
        {
            int r;

            r = pf.pg_font("Arial", 7, "NEGRO", "", "NORMAL");
            r = pf.pg_text(tit + ":", x1, y);
            r = pf.pg_font("Arial", 7, "NEGRO", "", "BOLD");
            r = pf.pg_text(val, x2, y);

            y += 35;

            return y;
        }


        /// <summary>
        /// Starts a new page and counts it in pag when i more units past y would exceed y_fin; for
        /// example, y=2400, i=400 and y_fin=2700 gives 2800 &gt; 2700, so a page break happens. It
        /// does not change y.
        /// </summary>
        static void brincapag(Pdf_imp pf, int i, ref int y, int y_ini, int y_fin)
        {
            int r;

            if (y + i > y_fin)
            {
                r = pf.pg_pagina();
                pag++;
            }
        }
    }
}
