/*
 * Transforms the input XML text with a precompiled XSLT stylesheet and returns the output text,
 * reporting any failure through err instead of throwing.
 */
using System;
using System.Xml;
using System.Xml.Xsl;
using System.IO;
using System.Xml.XPath;

namespace lib_cfdi33Xslt
{
    public class cfdi33Xslt
    {
        public static string calc_cadena_orig(string doc, out string err)
        {
            err = "";
            try
            {
                XslCompiledTransform mitranformador = new XslCompiledTransform();
                // Load(Type) takes a stylesheet already compiled into the Cfdi33Xslt type, so no
                // XSLT source is parsed here.
                mitranformador.Load(typeof(Cfdi33Xslt));
                XmlTextReader textRdr = new XmlTextReader(new StringReader(doc));
                // With a null resolver the reader does not fetch external DTDs or entities named
                // in the input.
                textRdr.XmlResolver = null;
                XmlReader rdr = textRdr;
                TextWriter result = new StringWriter();
                mitranformador.Transform(rdr, null, result);
                return result.ToString();
            }
            catch (Exception ex)
            {
                // On failure the result is empty, so callers must check for a non-empty err.
                err = "Crear cadena Original " + ex.Message;
                return "";
            }
        }
    }
}
