using System;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Text.RegularExpressions;
using cte_tim5;
using lib_wsV5;
using Xunit;

// Requiere el stand-in de timbrado (stubs/timbrado/start.sh, lo arranca .ci/run).
public class TimbradoTests
{
    // usuario propio: las otras pruebas timbran con AAA010101AAA a la vez y cambian su saldo
    const string Usr = "EKU9003173C9", Pwd = "pruebas123";

    static string Cfdi() =>
        "<?xml version=\"1.0\" encoding=\"UTF-8\"?><cfdi:Comprobante xmlns:cfdi=\"http://www.sat.gob.mx/cfd/3\" Version=\"3.3\" " +
        "Serie=\"A\" Folio=\"1\" Fecha=\"2024-03-01T10:00:00\" Sello=\"" + Convert.ToBase64String(Guid.NewGuid().ToByteArray()) + "\" " +
        "NoCertificado=\"30001000000400002434\" SubTotal=\"100.00\" Moneda=\"MXN\" Total=\"116.00\" TipoDeComprobante=\"I\" " +
        "LugarExpedicion=\"06000\"><cfdi:Emisor Rfc=\"AAA010101AAA\" Nombre=\"Emisor\" RegimenFiscal=\"601\"/>" +
        "<cfdi:Receptor Rfc=\"XAXX010101000\" UsoCFDI=\"G03\"/></cfdi:Comprobante>";

    static void Timbra(string usr, string pwd, string xml, out int codigo, out string xmlTim, out string uuid, out int saldo)
    {
        T5.timbrarV5Xml("pruebas", usr, pwd, "XML", Encoding.UTF8.GetBytes(xml), "", "",
            out codigo, out _, out xmlTim, out uuid, out saldo, out _);
    }

    [Fact]
    public void TimbraCfdi33ConSelloSatVerificable()
    {
        Timbra(Usr, Pwd, Cfdi(), out int codigo, out string xml, out string uuid, out _);
        Assert.Equal(0, codigo);
        string tfd = Regex.Match(xml, "<tfd:TimbreFiscalDigital [^>]*>").Value;
        Assert.Equal(uuid, lib_r.R.get_xml(tfd, "UUID"));
        var cer = new X509Certificate2("/usr/local/share/ca-certificates/timbrado.crt");
        var rsa = (RSACryptoServiceProvider)cer.PublicKey.Key;
        Assert.True(rsa.VerifyData(Encoding.UTF8.GetBytes(lib_r.R.gen_cadena_tim11(tfd)), "SHA256",
            Convert.FromBase64String(lib_r.R.get_xml(tfd, "SelloSAT"))));
    }

    [Theory]
    [InlineData(Usr, "otra", 500, 702)]
    [InlineData("EKU9003173C", Pwd, 500, 701)]
    [InlineData(Usr, Pwd, 100, 711)]
    public void RechazaUsuarioPasswordYContenido(string usr, string pwd, int largo, int esperado)
    {
        Timbra(usr, pwd, Cfdi().PadRight(largo).Substring(0, largo), out int codigo, out _, out _, out _);
        Assert.Equal(esperado, codigo);
    }

    [Fact]
    public void SaldoBajaConCadaTimbre()
    {
        wsV5.getSaldo(Usr, Pwd, out int codigo, out _, out int antes);
        Assert.Equal(0, codigo);
        Timbra(Usr, Pwd, Cfdi(), out _, out _, out _, out int saldo);
        Assert.Equal(antes - 1, saldo);
        wsV5.getSaldo(Usr, Pwd, out _, out _, out int despues);
        Assert.Equal(antes - 1, despues);
    }

    [Fact]
    public void RecuperaCfdiPorUuid()
    {
        Timbra(Usr, Pwd, Cfdi(), out _, out string xml, out string uuid, out _);
        wsV5.getCfdiPorUUID(Usr, Pwd, "AAA010101AAA", uuid, out int codigo, out _, out byte[] cfdi);
        Assert.Equal(0, codigo);
        Assert.Equal(xml, Encoding.UTF8.GetString(cfdi));
    }
}
