using System.IO;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using lib_genpdf;
using Xunit;

// quavoto.exe contra el stand-in de timbrado y el MariaDB de .ci/run; lib_genpdf.genpdf.creaPdf.
public class QuavotoTests
{
    // La factura 3.3 de Cfdi33Tests, sellada y sin timbre.
    static readonly string Sellada33 = Cfdi33Tests.Factura.Replace(Cfdi33Tests.Timbre, "");

    // los renglones de catalogo que carga Cfdi33Tests (codigo postal, lista de RFC)
    static QuavotoTests() => RuntimeHelpers.RunClassConstructor(typeof(Cfdi33Tests).TypeHandle);

    // Corre quavoto sobre f.xml en un directorio nuevo; devuelve el directorio.
    static string Quavoto(string xml, string modo)
    {
        string d = Run.TempDir();
        File.WriteAllText(Path.Combine(d, "f.xml"), xml);
        Run.Mono("quavoto.exe", "AAA010101AAA pruebas123 f.xml pruebas " + modo, d);
        return d;
    }

    static string Texto(string pdf) => Run.Sh("pdftotext", pdf + " -");

    static string Texto(byte[] pdf)
    {
        string f = Path.Combine(Run.TempDir(), "g.pdf");
        File.WriteAllBytes(f, pdf);
        return Texto(f);
    }

    [Fact]
    public void TimbraCfdi33ConEncabezadoYPdf()
    {
        string d = Quavoto("<!-- 0|1|cliente@example.com|3|Entregar en almacen -->\n" + Sellada33, "SI");
        Assert.Equal("OK", File.ReadAllText(Path.Combine(d, "f.xml.sat")));
        string xml = File.ReadAllText(Path.Combine(d, "f.xml.xml"));
        Assert.StartsWith("<?xml", xml);
        string uuid = Regex.Match(xml, "<tfd:TimbreFiscalDigital [^>]* UUID=\"([-0-9A-F]{36})\"").Groups[1].Value;
        string t = Texto(Path.Combine(d, "f.xml.pdf"));
        Assert.Contains(uuid, t);
        Assert.Contains("Entregar en almacen", t);
    }

    [Fact]
    public void CreaPdfDe32YRetencionesTimbrados()
    {
        byte[] pdf;
        Assert.Equal("", genpdf.creaPdf(Cfdi32Tests.Timbrado, out pdf, null, "", 0, 0, true, false));
        Assert.Contains("5A4B2C1D-0000-4000-8000-123456789ABC", Texto(pdf));
        string d = Quavoto(RetencionesTests.Sellada(RetencionesTests.Nueva()), "NO");
        Assert.False(File.Exists(Path.Combine(d, "f.xml.pdf")));
        Assert.Equal("", genpdf.creaPdf(File.ReadAllText(Path.Combine(d, "f.xml.xml")), out pdf, null, "", 0, 0, true, true));
        string t = Texto(pdf);
        Assert.Contains("BBB010101BB1", t);
        Assert.Contains("Cancelada en SAT", t);
        Assert.Equal("XML no tiene timbre", genpdf.creaPdf(Sellada33, out pdf, null, "", 0, 0, true, false));
    }

    [Fact]
    public void ErrorDeTimbradoQuedaEnElSat()
    {
        string d = Quavoto(Sellada33.Replace("Sello=\"QUJDRA==\" ", ""), "SI");
        Assert.Equal("Error Timbrar: \n302 Sello mal formado", File.ReadAllText(Path.Combine(d, "f.xml.sat")));
        Assert.False(File.Exists(Path.Combine(d, "f.xml.xml")));
    }
}
