using System;
using System.IO;
using lib_complemento;
using lib_ef33;
using lib_ef33pdf;
using Lib.Data;
using MySql.Data.MySqlClient;
using Xunit;

// CFDI 3.3 (lib_ef33, lib_complemento, lib_pago10, lib_domicilio, lib_ef33pdf). Las que validan catalogos usan el MariaDB de db/setup.sh (.ci/run).
public class Cfdi33Tests
{
    const string Uuid = "6F1B2C3D-4E5F-4A6B-8C7D-9E0F1A2B3C4D";

    const string Raiz = "<?xml version=\"1.0\" encoding=\"utf-8\"?>\n" +
        "<cfdi:Comprobante xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:cfdi=\"http://www.sat.gob.mx/cfd/3\" " +
        "xmlns:pago10=\"http://www.sat.gob.mx/Pagos\" xmlns:nomina12=\"http://www.sat.gob.mx/nomina12\" " +
        "xsi:schemaLocation=\"http://www.sat.gob.mx/cfd/3 http://www.sat.gob.mx/sitio_internet/cfd/3/cfdv33.xsd " +
        "http://www.sat.gob.mx/Pagos http://www.sat.gob.mx/sitio_internet/cfd/Pagos/Pagos10.xsd\" " +
        "Version=\"3.3\" Serie=\"A\" Folio=\"17\" Fecha=\"2021-05-10T10:00:00\" LugarExpedicion=\"44100\" " +
        "NoCertificado=\"30001000000400002434\" Sello=\"QUJDRA==\" Certificado=\"TUlJQw==\" ";

    internal const string Timbre = "<tfd:TimbreFiscalDigital xmlns:tfd=\"http://www.sat.gob.mx/TimbreFiscalDigital\" " +
        "xsi:schemaLocation=\"http://www.sat.gob.mx/TimbreFiscalDigital http://www.sat.gob.mx/sitio_internet/cfd/TimbreFiscalDigital/TimbreFiscalDigitalv11.xsd\" " +
        "Version=\"1.1\" UUID=\"" + Uuid + "\" FechaTimbrado=\"2021-05-10T10:05:00\" RfcProvCertif=\"SPR190613I52\" " +
        "SelloCFD=\"QUJDRA==\" NoCertificadoSAT=\"00001000000505142236\" SelloSAT=\"U0FU\"/>";

    internal const string Factura = Raiz +
        "TipoDeComprobante=\"I\" FormaPago=\"03\" MetodoPago=\"PUE\" Moneda=\"MXN\" SubTotal=\"250.00\" Total=\"270.00\">\n" +
        "<cfdi:Emisor Rfc=\"AAA010101AAA\" Nombre=\"Empresa Demo\" RegimenFiscal=\"601\"/>\n" +
        "<cfdi:Receptor Rfc=\"XOJI740919U48\" Nombre=\"Ignacio Perez\" UsoCFDI=\"G03\"/>\n" +
        "<cfdi:Conceptos>\n" +
        "<cfdi:Concepto ClaveProdServ=\"31161500\" Cantidad=\"2\" ClaveUnidad=\"H87\" Descripcion=\"Tornillo\" ValorUnitario=\"100.00\" Importe=\"200.00\">" +
        "<cfdi:Impuestos><cfdi:Traslados><cfdi:Traslado Base=\"200.00\" Impuesto=\"002\" TipoFactor=\"Tasa\" TasaOCuota=\"0.160000\" Importe=\"32.00\"/></cfdi:Traslados>" +
        "<cfdi:Retenciones><cfdi:Retencion Base=\"200.00\" Impuesto=\"001\" TipoFactor=\"Tasa\" TasaOCuota=\"0.100000\" Importe=\"20.00\"/></cfdi:Retenciones></cfdi:Impuestos></cfdi:Concepto>\n" +
        "<cfdi:Concepto ClaveProdServ=\"31161700\" Cantidad=\"1\" ClaveUnidad=\"H87\" Descripcion=\"Tuerca\" ValorUnitario=\"50.00\" Importe=\"50.00\">" +
        "<cfdi:Impuestos><cfdi:Traslados><cfdi:Traslado Base=\"50.00\" Impuesto=\"002\" TipoFactor=\"Tasa\" TasaOCuota=\"0.160000\" Importe=\"8.00\"/></cfdi:Traslados></cfdi:Impuestos></cfdi:Concepto>\n" +
        "</cfdi:Conceptos>\n" +
        "<cfdi:Impuestos TotalImpuestosRetenidos=\"20.00\" TotalImpuestosTrasladados=\"40.00\">" +
        "<cfdi:Retenciones><cfdi:Retencion Impuesto=\"001\" Importe=\"20.00\"/></cfdi:Retenciones>" +
        "<cfdi:Traslados><cfdi:Traslado Impuesto=\"002\" TipoFactor=\"Tasa\" TasaOCuota=\"0.160000\" Importe=\"40.00\"/></cfdi:Traslados></cfdi:Impuestos>\n" +
        "<cfdi:Complemento>" + Timbre + "</cfdi:Complemento>\n</cfdi:Comprobante>";

    const string Pago = Raiz +
        "TipoDeComprobante=\"P\" Moneda=\"XXX\" SubTotal=\"0\" Total=\"0\">\n" +
        "<cfdi:Emisor Rfc=\"AAA010101AAA\" Nombre=\"Empresa Demo\" RegimenFiscal=\"601\"/>\n" +
        "<cfdi:Receptor Rfc=\"XOJI740919U48\" Nombre=\"Ignacio Perez\" UsoCFDI=\"P01\"/>\n" +
        "<cfdi:Conceptos><cfdi:Concepto ClaveProdServ=\"84111506\" Cantidad=\"1\" ClaveUnidad=\"ACT\" Descripcion=\"Pago\" ValorUnitario=\"0\" Importe=\"0\"/></cfdi:Conceptos>\n" +
        "<cfdi:Complemento><pago10:Pagos Version=\"1.0\"><pago10:Pago FechaPago=\"2021-05-10T09:00:00\" FormaDePagoP=\"03\" MonedaP=\"MXN\" Monto=\"100.00\">" +
        "<pago10:DoctoRelacionado IdDocumento=\"0A1B2C3D-4E5F-4A6B-8C7D-9E0F1A2B3C4D\" Serie=\"A\" Folio=\"16\" MonedaDR=\"MXN\" MetodoDePagoDR=\"PPD\" " +
        "NumParcialidad=\"1\" ImpSaldoAnt=\"270.00\" ImpPagado=\"100.00\" ImpSaldoInsoluto=\"170.00\"/></pago10:Pago></pago10:Pagos>" +
        Timbre + "</cfdi:Complemento>\n</cfdi:Comprobante>";

    const string Nomina = Raiz +
        "TipoDeComprobante=\"N\" MetodoPago=\"PUE\" Moneda=\"MXN\" SubTotal=\"1000.00\" Descuento=\"100.00\" Total=\"900.00\">\n" +
        "<cfdi:Emisor Rfc=\"AAA010101AAA\" Nombre=\"Empresa Demo\" RegimenFiscal=\"601\"/>\n" +
        "<cfdi:Receptor Rfc=\"XOJI740919U48\" Nombre=\"Ignacio Perez\" UsoCFDI=\"P01\"/>\n" +
        "<cfdi:Conceptos><cfdi:Concepto ClaveProdServ=\"84111505\" Cantidad=\"1\" ClaveUnidad=\"ACT\" Descripcion=\"Pago de nómina\" ValorUnitario=\"1000.00\" Importe=\"1000.00\" Descuento=\"100.00\"/></cfdi:Conceptos>\n" +
        "<cfdi:Complemento><nomina12:Nomina Version=\"1.2\" TipoNomina=\"O\" FechaPago=\"2021-05-10\" FechaInicialPago=\"2021-04-26\" FechaFinalPago=\"2021-05-10\" " +
        "NumDiasPagados=\"15\" TotalPercepciones=\"1000.00\" TotalDeducciones=\"100.00\"><nomina12:Emisor/>" +
        "<nomina12:Receptor Curp=\"XOJI740919HJCRRG09\" TipoContrato=\"09\" TipoRegimen=\"09\" NumEmpleado=\"7\" PeriodicidadPago=\"04\" ClaveEntFed=\"JAL\"/>" +
        "<nomina12:Percepciones TotalSueldos=\"1000.00\" TotalGravado=\"1000.00\" TotalExento=\"0.00\">" +
        "<nomina12:Percepcion TipoPercepcion=\"001\" Clave=\"001\" Concepto=\"Sueldo\" ImporteGravado=\"1000.00\" ImporteExento=\"0.00\"/></nomina12:Percepciones>" +
        "<nomina12:Deducciones TotalImpuestosRetenidos=\"100.00\"><nomina12:Deduccion TipoDeduccion=\"002\" Clave=\"002\" Concepto=\"ISR\" Importe=\"100.00\"/></nomina12:Deducciones>" +
        "</nomina12:Nomina>" + Timbre + "</cfdi:Complemento>\n</cfdi:Comprobante>";

    // Renglones de catalogo que usan las pruebas: c_CodigoPostal y la lista de RFC.
    static Cfdi33Tests()
    {
        using (var c = new MySqlConnection(ConnectionStrings.BuildLocalConnectionString("catdom")))
        {
            c.Open();
            var cmd = new MySqlCommand("insert ignore into catdom.c_CodigoPostal (cp_codigo) values (@p0)", c);
            cmd.Parameters.AddWithValue("@p0", "44100");
            cmd.ExecuteNonQuery();
            cmd = new MySqlCommand("insert ignore into efact_lrfc.lista_rfc (lr_rfc, lr_sncf, lr_subcontratacion) values (@p0, @p1, @p1)", c);
            cmd.Parameters.AddWithValue("@p0", "XOJI740919U48");
            cmd.Parameters.AddWithValue("@p1", "No");
            cmd.ExecuteNonQuery();
        }
    }

    static eComprobante33 Lee(string xml, bool db = true)
    {
        var c = new eComprobante33 { validarDb = db };
        Assert.Equal("", eComprobante33.lee_xml(c, "prueba", xml));
        return c;
    }

    static string TextoPdf(eComprobante33 c)
    {
        byte[] buf;
        Assert.Equal("", new ef33pdf().crea_pdf(c, out buf));
        string f = Path.Combine(Run.TempDir(), "c.pdf");
        File.WriteAllBytes(f, buf);
        return Run.Sh("pdftotext", f + " -");
    }

    [Fact]
    public void LeeFacturaTimbrada()
    {
        var c = Lee(Factura);
        Assert.Equal(250.00m, c.subtotal);
        Assert.Equal(270.00m, c.total);
        Assert.Equal(40.00m, c.totIMPUtras);
        Assert.Equal(20.00m, c.totIMPUreten);
        Assert.Equal(2, c.conceptos.Count);
        Assert.Equal(new[] { "T", "R" }, c.conceptos[0].impu.ConvertAll(i => i.tipo));
        Assert.Equal(2, c.impuestos.Count);
        Assert.Equal(Uuid, c.uuid);
        Assert.Equal(new DateTime(2021, 5, 10, 10, 5, 0), c.fecha_timbre);
        Assert.Equal("", eComprobante33.verifica(c));
    }

    [Fact]
    public void RechazaTotalMonedaYCodigoPostal()
    {
        var c = new eComprobante33();
        Assert.StartsWith("El valor del atributo Comprobante:Total debe ser igual a",
            eComprobante33.lee_xml(c, "prueba", Factura.Replace("Total=\"270.00\"", "Total=\"271.00\"")));

        c = new eComprobante33();
        Assert.Equal("El valor del atributo LugarExpedicion no cumple con un valor del catalogo c_CodigoPostal",
            eComprobante33.lee_xml(c, "prueba", Factura.Replace("LugarExpedicion=\"44100\"", "LugarExpedicion=\"99999\"")));

        c = Lee(Factura);
        c.moneda = "ABC";
        Assert.Equal("Moneda: ABC  invalida", eComprobante33.verifica(c));
    }

    [Fact]
    public void GeneraXmlDevuelveElMismoComprobante()
    {
        var c = Lee(Factura, false);
        c.uuid = "";
        c.conceptos[0].predial = "101-22";
        c.conceptos[1].impu.Add(new eImpConc33 { tipo = "T", Base = 50.00m, Impuesto = "003", TipoFactor = "Exento" });
        string xml = eComprobante33.genera_xml(c);
        var c2 = Lee(xml, false);
        Assert.Equal(270.00m, c2.total);
        Assert.Equal("101-22", c2.conceptos[0].predial);
        Assert.Equal(2, c2.conceptos.Count);
        Assert.Equal(xml, eComprobante33.genera_xml(c2));
    }

    [Fact]
    public void LeePagos10()
    {
        var c = Lee(Pago, false);
        var p = Assert.Single(c.pago10.lPagos);
        Assert.Equal(100.00m, p.Monto);
        Assert.Equal(170.00m, Assert.Single(p.listaDocRel).ImpSaldoInsoluto);
        p.NomBancoOrdExt = "Banco <A&B>";
        p.listaDocRel[0].Serie = "A&B";
        c.uuid = "";
        var c2 = Lee(eComprobante33.genera_xml(c), false);
        Assert.Equal("Banco <A&B>", c2.pago10.lPagos[0].NomBancoOrdExt);
        Assert.Equal("A&B", c2.pago10.lPagos[0].listaDocRel[0].Serie);
    }

    [Fact]
    public void UltimaParcialidadYPagoConImpuestosPasan()
    {
        var c = Lee(Pago.Replace("ImpSaldoAnt=\"270.00\"", "ImpSaldoAnt=\"100.00\"").Replace("ImpSaldoInsoluto=\"170.00\"", "ImpSaldoInsoluto=\"0.00\""), false);
        Assert.Matches("ImpSaldoInsoluto=\" *0.00\"", lib_pago10.ePagos10.genXML(c.pago10));
        c.pago10.lPagos[0].listaImp.Add(new lib_pago10.eImpuestosPago { tipo = "R", Impuesto = "001", Importe = 10.00m });
        c.pago10.lPagos[0].listaImp.Add(new lib_pago10.eImpuestosPago { tipo = "T", Impuesto = "002", Importe = 16.00m });
        Assert.Equal("", lib_pago10.ePagos10.valida(c.pago10));
    }

    [Fact]
    public void LeeNomina12YRechazaClaveMala()
    {
        var c = Lee(Nomina, false);
        var n = Assert.Single(c.nominas12);
        Assert.Equal(1000.00m, n.TotalPercepciones);
        Assert.Equal("", CC.valida(c.nominas12));
        n.Deduc_TotalImpuestosRetenidos = 60.00m;
        n.Deduc_TotalOtrasDeducciones = 40.00m;
        Assert.Equal("No coincide totales de deducciones", CC.valida(c.nominas12));
        n.Deduc_TotalImpuestosRetenidos = 100.00m;
        n.Deduc_TotalOtrasDeducciones = 0m;
        n.percepcion[0].TipoPercepcion = "999";
        Assert.Equal("TipoPercepcion Invalida 999", CC.valida(c.nominas12));
    }

    [Fact]
    public void PdfDeFacturaYDePago()
    {
        string t = TextoPdf(Lee(Factura));
        foreach (string s in new[] { "AAA010101AAA", "XOJI740919U48", "Doscientos setenta MXN 00/100", Uuid })
            Assert.Contains(s, t);

        t = TextoPdf(Lee(Pago, false));
        foreach (string s in new[] { "AAA010101AAA", "XOJI740919U48", "Monto Pagado= 100.00", Uuid })
            Assert.Contains(s, t);
    }
}
