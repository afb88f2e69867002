using System;
using System.IO;
using System.Drawing;
using System.Xml;

using Gma.QrCodeNet.Encoding;
using Gma.QrCodeNet.Encoding.Windows.Render;

namespace lib_jpg33
{
    public class jpg33
    {
        /// <summary>
        /// Encodes let_barra at error-correction level M into a 400x400 bitmap with no quiet zone.
        /// It returns an empty string and fills bufBarra on success. On any exception it returns
        /// the message and bufBarra stays null.
        /// </summary>
        public static string gen_cbb(string let_barra, out byte[] bufBarra)
        {
            bufBarra = null;
            try
            {
                var qrEncoder = new QrEncoder(ErrorCorrectionLevel.M);
                QrCode qrCode = new QrCode();
                qrEncoder.TryEncode(let_barra, out qrCode);
                var renderer = new GraphicsRenderer(
                    new FixedCodeSize(400,QuietZoneModules.Zero),
                    Brushes.Black, Brushes.White);
                var memoryStream = new MemoryStream();
                // The matrix is written as BMP into memory, so the caller receives raw file bytes
                // ready to save.
                renderer.WriteToStream(qrCode.Matrix, System.Drawing.Imaging.ImageFormat.Bmp, memoryStream);
                bufBarra = memoryStream.ToArray();
                return "";
            }
            catch (System.Exception ex)
            {
                // The error text includes the full payload that failed, so it can be reproduced.
                return "Error crear QR barcode= " + let_barra + "   " + ex.ToString();
            }
        }
        /// <summary>
        /// Builds the QR from the XML and writes it to fname. It returns an empty string only when
        /// both generation and saving succeed.
        /// </summary>
        public static string gen_cbb_arch(string fname, string cfdi)
        {
            if (fname == "")
                return "Nombre archivo vacio";

            byte[] bufBarra = null;
            var let_barra = "";

            let_barra = gen_cbb_de_xml(cfdi, out bufBarra);
            if (let_barra != "")
                return "Error gen barra " + let_barra;

            // This second check covers a success result that produced no bytes.
            if (bufBarra == null)
                return "Error gen barra " + let_barra;

            // opening destination file for writing
            let_barra = lib_r.R.saveFile5(fname, bufBarra);
            if (let_barra != "")
                return let_barra;
            return "";
        }

        /// <summary>
        /// Sends the XML to the builder that matches its root element and version, then encodes the
        /// resulting query as a QR bitmap. It returns an empty string on success, otherwise an
        /// error text with bufBarra left null.
        /// </summary>
        public static string gen_cbb_de_xml(string cfdi, out byte[] bufBarra)
        {
            bufBarra = null;

            if (cfdi == "")
                return "No hay XML";
            var qrcd_string_cfdi = "";

            var transparencia_ver = "";
            // Withholding receipts are checked first, so an XML that contains both markers is
            // treated as a retention.
            if (cfdi.Contains("<retenciones:Retenciones"))
            {
                qrcd_string_cfdi = get_let_reten10(cfdi, out transparencia_ver);
            }
            else if (cfdi.Contains("cfdi:Comprobante"))
            {
                // Only the text after the first 38 characters is searched for the version marker,
                // and Substring throws if the XML is shorter than that. The full cfdi string, not
                // this slice, is what gets parsed below.
                qrcd_string_cfdi = cfdi.Substring(38);

                if (qrcd_string_cfdi.Contains("version=\"1.0\""))
                {
                    qrcd_string_cfdi = get_let_cfdi32(cfdi, out transparencia_ver);
                }
                else if(qrcd_string_cfdi.Contains("Version=\"1.1\""))
                {
                    qrcd_string_cfdi = get_let_cfdi33(cfdi, out transparencia_ver);
                }
                else
                {
                    return "CFDI no es version 3.2 o 3.3";
                }
            }
            else
            {
                return "NO es CFDI o Retencion";
            }

            // The builders return an empty string on success, and any other text is passed back as
            // the error. A failure inside XML parsing or node lookup throws instead of returning.
            if (qrcd_string_cfdi != "")
                return qrcd_string_cfdi;

            qrcd_string_cfdi = gen_cbb(transparencia_ver,out bufBarra);
            return qrcd_string_cfdi;
        }

        /// <summary>
        /// Builds the relative query for a retention: re, then rr or nr depending on the receptor
        /// type, then tt and id. A receptor with neither child produces neither parameter.
        /// </summary>
        public static string get_let_reten10(string xml1, out string let_barra)
        {
            let_barra = "";
            XmlDocument doc1 = new XmlDocument();
            doc1.LoadXml(xml1);

            XmlNamespaceManager xnm4 = new XmlNamespaceManager(doc1.NameTable);
            xnm4.AddNamespace("retencion", "http://www.sat.gob.mx/esquemas/retencionpago/1");
            xnm4.AddNamespace("tfd", "http://www.sat.gob.mx/TimbreFiscalDigital");

            string rfcRe = "";
            string rfcExt = "";

            // SelectSingleNode returns null when a node is missing, so reading .Value throws on an
            // absent attribute.
            var rfcEmisor = doc1.SelectSingleNode("//retencion:Emisor/@RFCEmisor", xnm4).Value;
            if (doc1.SelectSingleNode("//retencion:Receptor/retencion:Nacional", xnm4) != null) // NACIONAL
            {
                rfcRe = doc1.SelectSingleNode("//retencion:Receptor/retencion:Nacional/@RFCRecep", xnm4).Value;
            }
            else if (doc1.SelectSingleNode("//retencion:Receptor/retencion:Extranjero", xnm4) != null) // EXTRANJERO
            {
                rfcExt = doc1.SelectSingleNode("//retencion:Receptor/retencion:Extranjero/@NumRegIdTrib", xnm4).Value;
                rfcExt = lib_q.Q.editc(rfcExt, "x(20)");
            }
            string UUID = doc1.SelectSingleNode("//tfd:TimbreFiscalDigital/@UUID", xnm4).Value;
            string totalO = doc1.SelectSingleNode("//retencion:Totales/@montoTotOperacion", xnm4).Value;
            totalO = lib_q.Q.editn(lib_q.Q.tod(totalO), "9(10).999999");
            let_barra = "?re=" + rfcEmisor;
            if (rfcRe != "")
                let_barra = let_barra + "&rr=" + rfcRe;
            if (rfcExt != "")
                let_barra = let_barra + "&nr=" + rfcExt;
            // The UUID is upper-cased before it goes into the query.
            let_barra = let_barra + "&tt=" + totalO + "&id=" + UUID.ToUpper();
            return "";
        }
        /// <summary>
        /// Builds the relative query with lowercase attribute names such as rfc and total, while
        /// the newer builder below reads Rfc and Total.
        /// </summary>
        public static string  get_let_cfdi32(string xml1, out string let_barra)
        {
            let_barra = "";
            XmlDocument xd2 = new XmlDocument();
            xd2.LoadXml(xml1);
            XmlNamespaceManager xnm4 = new XmlNamespaceManager(xd2.NameTable);
            xnm4.AddNamespace("cfdi", "http://www.sat.gob.mx/cfd/3");
            xnm4.AddNamespace("tfd", "http://www.sat.gob.mx/TimbreFiscalDigital");

            var rfcEmisor = xd2.SelectSingleNode("//cfdi:Emisor/@rfc", xnm4).Value;
            var rfcReceptor = xd2.SelectSingleNode("//cfdi:Receptor/@rfc", xnm4).Value;
            var total = xd2.SelectSingleNode("//cfdi:Comprobante/@total", xnm4).Value;
            var UUID = xd2.SelectSingleNode("//tfd:TimbreFiscalDigital/@UUID", xnm4).Value;

            let_barra = "?re=" + rfcEmisor + "&rr=" + rfcReceptor + "&tt=" + lib_q.Q.editn(lib_q.Q.tod(total), "9(10).999999") +
                "&id=" + UUID.ToUpper();
            return "";
        }
        /// <summary>
        /// Produces the full verification URL with parameters in the order id, re, rr, tt, fe.
        /// </summary>
        public static string get_let_cfdi33(string xml1, out string let_barra)
        {
            let_barra = "";
            XmlDocument xd2 = new XmlDocument();
            xd2.LoadXml(xml1);
            XmlNamespaceManager xnm4 = new XmlNamespaceManager(xd2.NameTable);
            xnm4.AddNamespace("cfdi", "http://www.sat.gob.mx/cfd/3");
            xnm4.AddNamespace("tfd", "http://www.sat.gob.mx/TimbreFiscalDigital");

            var rfcEmisor = xd2.SelectSingleNode("//cfdi:Emisor/@Rfc", xnm4).Value;
            var rfcReceptor = xd2.SelectSingleNode("//cfdi:Receptor/@Rfc", xnm4).Value;
            var total = xd2.SelectSingleNode("//cfdi:Comprobante/@Total", xnm4).Value;
            var UUID = xd2.SelectSingleNode("//tfd:TimbreFiscalDigital/@UUID", xnm4).Value.ToUpper();

            var Sello = xd2.SelectSingleNode("//cfdi:Comprobante/@Sello", xnm4).Value;
            // The "fe" parameter takes the last eight characters of the seal. Substring throws if
            // the seal has fewer than eight characters.
            Sello = Sello.Substring(Sello.Length - 8);

            /* version 3.3
             * ?: Indica el inicio de los parámetros variables de la consulta. Cadena de caracteres. 
             * Obligatorio.
             * id: Folio fiscal (UUID) del comprobante a verificar. Cadena de caracteres. Obligatorio.
             * re: RFC del Emisor del comprobante a verificar. Cadena de caracteres. Obligatorio.
             * rr: RFC del receptor del comprobante a verificar. Cadena de caracteres. Obligatorio.
             * tt: Total del comprobante a verificar. En caso de incluir parte entera y parte decimal es obligatorio incluir 
             * ambos y el separador decimal es el carácter de punto (.) sin separadores de millares. Cadena de caracteres. 
             * Obligatorio.
             * fe: Los últimos ocho caracteres del sello digital del emisor del comprobante a verificar. Cadena de caracteres. 
             * Obligatorio.
             */
            let_barra = "https://verificacfdi.facturaelectronica.sat.gob.mx/default.aspx";
            let_barra = let_barra + "?id=" + UUID;
            let_barra = let_barra + "&re=" + rfcEmisor;
            let_barra = let_barra + "&rr=" + rfcReceptor;
            // Total is copied exactly as it is written in the XML, with no reformatting.
            let_barra = let_barra + "&tt=" + total.ToString();
            let_barra = let_barra + "&fe=" + Sello;
            return "";
        }
        /// <summary>
        /// Builds the same URL from values passed in rather than from XML.
        /// </summary>
        public static string get_let_cfdi33C(string uuid, string rfcE, string rfcR, string selloOrig, decimal total, out string let_barra)
        {
            let_barra = "";
            // necesita ultimos 8 caracters del sello Original, no el mismo sello

            var Sello = selloOrig;

            // The last eight characters of selloOrig are used, and Substring throws if it is
            // shorter. A 344-character seal gives characters 336 to 343.
            Sello = Sello.Substring(Sello.Length - 8); 

            /* version 3.3
             * ?: Indica el inicio de los parámetros variables de la consulta. Cadena de caracteres. 
             * Obligatorio.
             * id: Folio fiscal (UUID) del comprobante a verificar. Cadena de caracteres. Obligatorio.
             * re: RFC del Emisor del comprobante a verificar. Cadena de caracteres. Obligatorio.
             * rr: RFC del receptor del comprobante a verificar. Cadena de caracteres. Obligatorio.
             * tt: Total del comprobante a verificar. En caso de incluir parte entera y parte decimal es obligatorio incluir 
             * ambos y el separador decimal es el carácter de punto (.) sin separadores de millares. Cadena de caracteres. 
             * Obligatorio.
             * fe: Los últimos ocho caracteres del sello digital del emisor del comprobante a verificar. Cadena de caracteres. 
             * Obligatorio.
             */
            let_barra = "https://verificacfdi.facturaelectronica.sat.gob.mx/default.aspx";
            let_barra = let_barra + "?id=" + uuid;
            let_barra = let_barra + "&re=" + rfcE;
            let_barra = let_barra + "&rr=" + rfcR;
            // decimal.ToString() uses the current culture, so the decimal separator depends on the
            // thread's culture.
            let_barra = let_barra + "&tt=" + total.ToString();
            let_barra = let_barra + "&fe=" + Sello;
            return "";
        }

    }
}
