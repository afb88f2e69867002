using System;
using System.IO;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Xml;
using Lib.Data;
using lib_cfdi33Xslt;
using lib_reten;
using MySql.Data.MySqlClient;
using Xunit;

// sellaTimbra33.exe con la llave, el certificado y los documentos de tests/data, contra el stand-in de
// timbrado y el MariaDB que arranca .ci/run.
public class SellaTimbra33Tests
{
    static readonly string Datos = Path.Combine(Run.Bin, "../tests/data");

    static SellaTimbra33Tests()
    {
        // el LugarExpedicion del ejemplo en el catalogo c_CodigoPostal (DOM.valida_cp2)
        using (var c = new MySqlConnection(ConnectionStrings.BuildLocalConnectionString("catdom")))
        using (var cmd = new MySqlCommand("insert ignore into catdom.c_CodigoPostal values (@p0)", c))
        {
            c.Open();
            cmd.Parameters.AddWithValue("@p0", "06000");
            cmd.ExecuteNonQuery();
        }
    }

    // Corre el programa sobre una copia de tests/data; devuelve el directorio.
    static string Sella(string arch, string modo, string pve = "12345678a", Func<string, string> cambia = null)
    {
        string d = Run.TempDir();
        foreach (string f in Directory.GetFiles(Datos)) File.Copy(f, Path.Combine(d, Path.GetFileName(f)));
        if (cambia != null) File.WriteAllText(Path.Combine(d, arch), cambia(File.ReadAllText(Path.Combine(d, arch))));
        Run.Mono("sellaTimbra33.exe", "AAA010101AAA pruebas123 " + arch + " pruebas " + modo + " " + pve + " csd.key csd.cer", d);
        return d;
    }

    // El sello del XML timbrado verifica con el certificado sobre la cadena original; devuelve el UUID del timbre.
    static string Revisa(string d, string arch, string numCert, string cert, string alg, Func<string, string> cadena)
    {
        string xml = File.ReadAllText(Path.Combine(d, arch + ".xml"));
        var doc = new XmlDocument();
        doc.LoadXml(xml);
        var raiz = doc.DocumentElement;
        Assert.Equal("30001000000400002434", raiz.GetAttribute(numCert));
        byte[] cer = File.ReadAllBytes(Path.Combine(Datos, "csd.cer"));
        Assert.Equal(Convert.ToBase64String(cer), raiz.GetAttribute(cert));
        var rsa = (RSACryptoServiceProvider)new X509Certificate2(cer).PublicKey.Key;
        Assert.True(rsa.VerifyData(Encoding.UTF8.GetBytes(cadena(xml)), alg, Convert.FromBase64String(raiz.GetAttribute("Sello"))));
        var tfd = (XmlElement)doc.GetElementsByTagName("TimbreFiscalDigital", "http://www.sat.gob.mx/TimbreFiscalDigital")[0];
        string uuid = tfd.GetAttribute("UUID");
        Assert.StartsWith("OK\nUUID=" + uuid + "\n", File.ReadAllText(Path.Combine(d, arch + ".sat")));
        return uuid;
    }

    [Theory]
    [InlineData("PDF", ".pdf")]
    [InlineData("JPG", ".jpg")]
    public void SellaTimbraCfdi33EImprime(string modo, string ext)
    {
        string d = Sella("cfdi33.xml", modo);
        string err = "";
        Revisa(d, "cfdi33.xml", "NoCertificado", "Certificado", "SHA256", x => cfdi33Xslt.calc_cadena_orig(x, out err));
        Assert.Equal("", err);
        Assert.True(new FileInfo(Path.Combine(d, "cfdi33.xml" + ext)).Length > 0);
    }

    [Fact]
    public void SellaTimbraRetenciones()
    {
        string d = Sella("reten.xml", "NO");
        string err = "";
        Revisa(d, "reten.xml", "NumCert", "Cert", "SHA1", x => Retencion.calc_cadena_orig(x, out err));
        Assert.Equal("", err);
    }

    [Theory]
    [InlineData("otra", "cfdv33.xsd", "Error Desencriptar CSD ERR82 Desencriptar llave")]
    [InlineData("12345678a", "cfdv32.xsd", "Error CFDI es version 3.2")]
    public void ErrorQuedaEnElArchivoSat(string pve, string esquema, string esperado)
    {
        string d = Sella("cfdi33.xml", "PDF", pve, x => x.Replace("cfdv33.xsd", esquema));
        Assert.Equal(esperado, File.ReadAllText(Path.Combine(d, "cfdi33.xml.sat")));
        Assert.False(File.Exists(Path.Combine(d, "cfdi33.xml.xml")));
    }
}
