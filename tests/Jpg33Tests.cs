using System.Drawing;
using System.IO;
using Xunit;

public class Jpg33Tests
{
    [Fact]
    public void QrDeCfdi33TimbradoLlevaLaUrlDeVerificacion()
    {
        string xml = "<?xml version=\"1.0\" encoding=\"UTF-8\"?>"
            + "<cfdi:Comprobante xmlns:cfdi=\"http://www.sat.gob.mx/cfd/3\" xmlns:tfd=\"http://www.sat.gob.mx/TimbreFiscalDigital\""
            + " Version=\"3.3\" Total=\"1160.00\" Sello=\"dGVzdHNlbGxvMTIzNDU2Nzg5MGFiY2RlZmdoaWprbG1ub3BxQmN4Yz0=\">"
            + "<cfdi:Emisor Rfc=\"AAA010101AAA\"/><cfdi:Receptor Rfc=\"XAXX010101000\"/>"
            + "<cfdi:Complemento><tfd:TimbreFiscalDigital Version=\"1.1\" UUID=\"5a4b2c1d-0000-4000-8000-123456789abc\"/></cfdi:Complemento>"
            + "</cfdi:Comprobante>";
        byte[] img;
        Assert.Equal("", lib_jpg33.jpg33.gen_cbb_de_xml(xml, out img));

        var bmp = new Bitmap(new MemoryStream(img));
        Assert.Equal(400, bmp.Width);
        Assert.Equal("https://verificacfdi.facturaelectronica.sat.gob.mx/default.aspx?id=5A4B2C1D-0000-4000-8000-123456789ABC"
            + "&re=AAA010101AAA&rr=XAXX010101000&tt=1160.00&fe=QmN4Yz0=",
            new ZXing.BarcodeReader().Decode(bmp).Text);
    }

    [Fact]
    public void QrDeRetencionLlevaElRfcDelReceptorNacional()
    {
        string xml = "<retenciones:Retenciones xmlns:retenciones=\"http://www.sat.gob.mx/esquemas/retencionpago/1\" xmlns:tfd=\"http://www.sat.gob.mx/TimbreFiscalDigital\">"
            + "<retenciones:Emisor RFCEmisor=\"AAA010101AAA\"/><retenciones:Receptor Nacionalidad=\"Nacional\"><retenciones:Nacional RFCRecep=\"XOJI740919U48\"/></retenciones:Receptor>"
            + "<retenciones:Totales montoTotOperacion=\"1000.00\"/>"
            + "<retenciones:Complemento><tfd:TimbreFiscalDigital UUID=\"5a4b2c1d-0000-4000-8000-123456789abc\"/></retenciones:Complemento>"
            + "</retenciones:Retenciones>";
        byte[] img;
        Assert.Equal("", lib_jpg33.jpg33.gen_cbb_de_xml(xml, out img));
        Assert.Equal("?re=AAA010101AAA&rr=XOJI740919U48&tt=0000001000.000000&id=5A4B2C1D-0000-4000-8000-123456789ABC",
            new ZXing.BarcodeReader().Decode(new Bitmap(new MemoryStream(img))).Text);
    }
}
