using System;
using System.IO;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using lib_sella;
using Xunit;

// Llave y certificado hechos como un CSD del SAT: PKCS#8 cifrado (DER) y certificado DER con el RFC.
public class SellaTests
{
    internal static readonly byte[] key, cer;
    internal const string pwd = "12345678a", cadena = "||3.3|A|1|2024-01-15T10:00:00|Peñasco|1160.00||";

    static SellaTests()
    {
        string d = Run.TempDir();
        Run.Sh("openssl", "genrsa -out " + d + "/k.pem 2048");
        Run.Sh("openssl", "pkcs8 -topk8 -v2 des3 -in " + d + "/k.pem -outform DER -out " + d + "/k.key -passout pass:" + pwd);
        Run.Sh("openssl", "req -x509 -new -key " + d + "/k.pem -days 365 -set_serial 0x3330303031303030303030343030303032343334"
            + " -subj \"/CN=EMPRESA DE PRUEBA/x500UniqueIdentifier=AAA010101AAA \\/ XAXX010101000/OU=Matriz\" -outform DER -out " + d + "/k.cer");
        key = File.ReadAllBytes(d + "/k.key");
        cer = File.ReadAllBytes(d + "/k.cer");
    }

    [Fact]
    public void SellaYElSelloVerificaConElCertificado()
    {
        byte[] datos = Encoding.UTF8.GetBytes(cadena);
        var pub = (RSACryptoServiceProvider)new X509Certificate2(cer).PublicKey.Key;

        // como sellaTimbra33: key_to_pem y sellar256_pem
        string pem;
        Assert.Equal("", Sella.key_to_pem(key, pwd, out pem));
        byte[] sello;
        Assert.Equal("", Sella.sellar256_pem(datos, pem, out sello));
        Assert.True(pub.VerifyData(datos, "SHA256", sello));

        // como las retenciones: sellar2 (SHA1) con la llave en base64
        string sello1;
        Assert.Equal("", Sella.sellar2(cadena, Convert.ToBase64String(key), pwd, out sello1));
        Assert.True(pub.VerifyData(datos, "SHA1", Convert.FromBase64String(sello1)));
    }

    [Fact]
    public void CertDataLeeSerieYRfc()
    {
        string serie, rfc, pk;
        DateTime vence, inicia;
        Assert.Equal("", Sella.cert_data(Convert.ToBase64String(cer), out serie, out vence, out inicia, out rfc, out pk));
        Assert.Equal("30001000000400002434", serie);
        Assert.Equal("AAA010101AAA", rfc);
        Assert.True(vence > inicia);
    }

    [Fact]
    public void PasswordMaloNoAbreLaLlave()
    {
        string pem, sello;
        Assert.Equal("ERR82 Desencriptar llave", Sella.key_to_pem(key, "otro", out pem));
        Assert.Equal("@@ERR abrir llave ERR82 Desencriptar llave", Sella.sellar256_key(cadena, key, "otro", out sello));
    }
}
