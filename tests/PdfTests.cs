using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using Xunit;

public class PdfTests
{
    [Fact]
    public void PaginaConTextoCajaImagenYQr()
    {
        string d = Run.TempDir(), pdf = Path.Combine(d, "f.pdf");
        string url = "https://verificacfdi.facturaelectronica.sat.gob.mx/default.aspx?id=5A4B2C1D-0000-4000-8000-123456789ABC&re=AAA010101AAA&rr=XAXX010101000&tt=1160.00&fe=ABCD1234";
        var logo = new MemoryStream();
        using (var bmp = new Bitmap(40, 20)) { Graphics.FromImage(bmp).Clear(Color.Red); bmp.Save(logo, ImageFormat.Jpeg); }

        var pf = new lib_pdf.Pdf_imp();
        using (var fs = new FileStream(pdf, FileMode.Create))
        {
            Assert.Equal(0, pf.pg_open(fs, "P"));
            Assert.Equal(0, pf.pg_font("ARIAL", 10, "BLACK", "WHITE", "b"));
            Assert.Equal(0, pf.pg_text("Factura Peñasco", 100, 100));
            Assert.Equal(0, pf.pg_box(100, 200, 1000, 400, 2, "BLACK"));
            Assert.Equal(0, pf.pg_image4(logo.ToArray(), 100, 500, 500, 700, "jpg"));
            Assert.Equal("", pf.pdf_doc.barcode2("QR", "BLACK", 1700, 1000, 130, 130, url));
            Assert.Equal(0, pf.pg_print());
        }

        Assert.Contains("Factura Peñasco", Run.Sh("pdftotext", pdf + " -"));
        Assert.Matches(@"Pages:\s+1\n", Run.Sh("pdfinfo", pdf));
        Run.Sh("pdfimages", "-png " + pdf + " " + d + "/i");
        Assert.True(File.Exists(d + "/i-000.png"));
        // barcode2 pasa el texto a mayusculas
        Assert.Equal(url.ToUpper(), new ZXing.BarcodeReader().Decode(new Bitmap(d + "/i-001.png")).Text);
    }
}
