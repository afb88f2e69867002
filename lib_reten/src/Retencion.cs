using System;
using System.IO;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Xsl;

namespace lib_reten
{
    // Cadena original y validacion de Retenciones 1.0; la hoja y el esquema van como recursos.
    public class Retencion
    {
        static Stream recurso(string nom)
        {
            return typeof(Retencion).Assembly.GetManifestResourceStream(nom);
        }

        public static string calc_cadena_orig(string doc, out string err)
        {
            err = "";
            try
            {
                XslCompiledTransform xslt = new XslCompiledTransform();
                using (XmlReader x = XmlReader.Create(recurso("retenciones.xslt")))
                    xslt.Load(x);
                XmlTextReader rdr = new XmlTextReader(new StringReader(doc));
                rdr.XmlResolver = null;
                StringWriter result = new StringWriter();
                xslt.Transform(rdr, null, result);
                return result.ToString();
            }
            catch (Exception ex)
            {
                err = "Crear cadena Original " + ex.Message;
                return "";
            }
        }

        // "" si el xml es valido contra retencionpagov1.xsd, si no el mensaje
        public static string valida_xml(string xml)
        {
            try
            {
                XmlReaderSettings st = new XmlReaderSettings();
                st.ValidationType = ValidationType.Schema;
                st.XmlResolver = null;
                using (XmlReader x = XmlReader.Create(recurso("retencionpagov1.xsd")))
                    st.Schemas.Add(null, x);
                using (XmlReader rdr = XmlReader.Create(new StringReader(xml), st))
                    while (rdr.Read()) ;
                return "";
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }
    }
}
