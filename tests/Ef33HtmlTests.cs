using System.Collections.Generic;
using System.IO;
using System.Linq;
using lib_ef33;
using lib_ef33html;
using Xunit;

// CFDI timbrado de Cfdi33Tests; wkhtmltopdf de Debian puesto donde lo busca ef33html: disco/procesos/wkhtmltopdf.exe (+ la dll, vacia).
public class Ef33HtmlTests
{
    const string Campos = "tipo serie folio fecha forma_pago cond_pago metodo_pago moneda tipo_cambio subtotal descuento impuestos"
        + " imp_trasladados imp_retenidos iva_tasa iva_monto total total_letra codigo_barra emisor_rfc emisor_nom receptor_rfc"
        + " receptor_nom lugar_exp regimen cert num_cert sello_orig uuid cadena_timbre fecha_timbre serie_sat sello_sat observaciones"
        + " remision vendedor ord_compra ordencompra embarque_por pedido_por num_cliente talon_embarque num_pedido dia_revision"
        + " descuento_ppago conceptos almacen";

    static eComprobante33 Lee()
    {
        var c = new eComprobante33 { validarDb = false };
        Assert.Equal("", eComprobante33.lee_xml(c, "prueba", Cfdi33Tests.Factura));
        return c;
    }

    [Fact]
    public void PdfDeCfdi33TimbradoMuestraFolioRfcsTotalYUuid()
    {
        string disco = Run.TempDir();
        Directory.CreateDirectory(disco + "/procesos");
        Run.Sh("ln", "-s /usr/bin/wkhtmltopdf " + disco + "/procesos/wkhtmltopdf.exe");
        File.WriteAllBytes(disco + "/procesos/libgcc_s_dw2-1.dll", new byte[0]);
        Lib.Data.ConnectionStrings.disco = disco;

        string html = "<html><body>" + string.Join("<br/>", Campos.Split(' ').Select(k => k + ": %%" + k + "%%")) + "</body></html>";
        Assert.Equal("", ef33html.crea_html_pdf(Lee(), out byte[] pdf, html, new Dictionary<string, string> { { "almacen", "Norte" } }));

        File.WriteAllBytes(disco + "/f.pdf", pdf);
        string txt = Run.Sh("pdftotext", disco + "/f.pdf -");
        foreach (string s in new[] { "folio: 17", "emisor_rfc: AAA010101AAA", "receptor_rfc: XOJI740919U48", "total: 270.00",
            "uuid: 6F1B2C3D-4E5F-4A6B-8C7D-9E0F1A2B3C4D", "almacen: Norte" })
            Assert.Contains(s, txt);
        Assert.DoesNotContain("%%", txt);
    }

    [Fact]
    public void SinWkhtmltopdfNoHayPrograma()
    {
        Lib.Data.ConnectionStrings.disco = Run.TempDir();
        Assert.Equal("NO hay programa " + Lib.Data.ConnectionStrings.disco + "/procesos/wkhtmltopdf.exe",
            ef33html.crea_html_pdf(Lee(), out byte[] pdf, "%%folio%%", new Dictionary<string, string>()));
        Assert.Null(pdf);
    }
}
