using System.IO;
using Lib.Data;
using lib_ef32;
using lib_ss;
using Xunit;

// CFDI 3.2: lib_ef32 (lee_xml, verifica, genera_xml, Graba) y lib_ef32pdf (crea_pdf).
public class Cfdi32Tests
{
    // Un CFDI 3.2 timbrado, con los numeros como los escribe genera_xml.
    internal const string Timbrado = @"<?xml version=""1.0"" encoding=""utf-8""?>
<cfdi:Comprobante xmlns:xsi=""http://www.w3.org/2001/XMLSchema-instance"" xmlns:cfdi=""http://www.sat.gob.mx/cfd/3"" version=""3.2"" tipoDeComprobante=""ingreso"" serie=""A"" folio=""7"" fecha=""2016-05-10T12:30:00"" formaDePago=""PAGO EN UNA SOLA EXHIBICION"" subTotal=""1000.00"" total=""1053.33"" Moneda=""MXN"" metodoDePago=""01"" LugarExpedicion=""Monterrey, Nuevo Leon"" noCertificado=""20001000000200001428"" sello=""U2VsbG9DRkQ="" certificado=""Q2VydGlmaWNhZG8="">
  <cfdi:Emisor rfc=""AAA010101AAA"" nombre=""Emisor de Prueba"">
    <cfdi:DomicilioFiscal calle=""Av. Juarez"" noExterior=""100"" colonia=""Centro"" municipio=""Monterrey"" estado=""Nuevo Leon"" pais=""Mexico"" codigoPostal=""64000""/>
    <cfdi:RegimenFiscal Regimen=""Regimen General de Ley Personas Morales""/>
  </cfdi:Emisor>
  <cfdi:Receptor rfc=""XAXX010101000"" nombre=""Publico en General""/>
  <cfdi:Conceptos>
    <cfdi:Concepto cantidad=""2"" unidad=""PIEZA"" noIdentificacion=""P-1"" descripcion=""Producto uno"" valorUnitario=""500"" importe=""1000.00""/>
  </cfdi:Conceptos>
  <cfdi:Impuestos totalImpuestosRetenidos=""106.670000"" totalImpuestosTrasladados=""160"">
    <cfdi:Retenciones><cfdi:Retencion impuesto=""IVA"" importe=""106.670000""/></cfdi:Retenciones>
    <cfdi:Traslados><cfdi:Traslado impuesto=""IVA"" importe=""160"" tasa=""16""/></cfdi:Traslados>
  </cfdi:Impuestos>
  <cfdi:Complemento>
    <tfd:TimbreFiscalDigital xmlns:tfd=""http://www.sat.gob.mx/TimbreFiscalDigital"" version=""1.0"" UUID=""5a4b2c1d-0000-4000-8000-123456789abc"" FechaTimbrado=""2016-05-10T12:31:05"" selloCFD=""U2VsbG9DRkQ="" noCertificadoSAT=""00001000000202864883"" selloSAT=""U2VsbG9TQVQ=""/>
  </cfdi:Complemento>
</cfdi:Comprobante>";

    static eComprobante Lee(string xml)
    {
        var c = new eComprobante();
        Assert.Equal("", eComprobante.lee_xml(c, "1", "prueba", xml));
        return c;
    }

    [Fact]
    public void LeeXmlYVerifica()
    {
        var c = Lee(Timbrado);
        Assert.Equal("AAA010101AAA", c.emisor_rfc);
        Assert.Equal("5A4B2C1D-0000-4000-8000-123456789ABC", c.uuid);
        Assert.Equal(1053.33m, c.total);
        Assert.Equal(106.67m, c.iva_reten);
        Assert.Equal("Monterrey", c.emisor_dom1.municipio);
        Assert.Equal(500m, c.conceptos[0].valor_unit);
        Assert.Equal(160m, c.impuestos[0].importe);
        Assert.Equal("", eComprobante.verifica(c));
        c.total = 1000;
        Assert.Equal("Total mal calculado debe ser (1053.330000)  subtotal=1000.00  -descuento=0  +impuestos_trasladados=160"
            + "   -impuestos_retenidos=106.670000  c.total=1000", eComprobante.verifica(c));
    }

    [Fact]
    public void GeneraXmlDaLaMismaCadena()
    {
        string x = eComprobante.genera_xml(Lee(Timbrado)), c1, c2;
        Assert.Equal("", eComprobante.gen_cadena_orig_3_2(Timbrado, out c1));
        Assert.Equal("", eComprobante.gen_cadena_orig_3_2(x, out c2));
        Assert.Equal(c1, c2);
        Assert.Equal("5A4B2C1D-0000-4000-8000-123456789ABC", Lee(x).uuid);
    }

    [Fact]
    public void TextoDeComercioExteriorLlevaElNumeroInterior()
    {
        var c = Lee(Timbrado);
        c.cce = new lib_complemento.ComercioExterior { Dest_NumeroExterior = "5", Dest_NumeroInterior = "B" };
        string t = eComprobante.crea_txt_general(c);
        Assert.Contains("NumeroExterior= 5   NumeroInterior= B", t);
    }

    [Fact]
    public void GrabaYCadenas()
    {
        var s = new ss();
        Assert.Equal(0, s.ini(ConnectionStrings.BuildLocalConnectionString("efact4")));
        var c = Lee(Timbrado);
        c.observaciones = "Entregar en almacen";
        Assert.Equal("", c.Graba(s, "1"));
        Assert.True(c.id > 0);
        Assert.Equal("5A4B2C1D-0000-4000-8000-123456789ABC", s.sql_chr("select ti_uuid from comprobantes where cm_id=" + c.id));
        Assert.Equal("Entregar en almacen", eComprobante.lee_cadena(s, "C", c.id.ToString()));
        Assert.Equal("", c.pon_cadena(s, "C", "Otra"));
        Assert.Equal("Otra", eComprobante.lee_cadena(s, "C", c.id.ToString()));
        s.Dispose();
    }

    [Fact]
    public void PdfConNomina11()
    {
        const string nomina = @"<nomina:Nomina xmlns:nomina=""http://www.sat.gob.mx/nomina"" Version=""1.1"" RegistroPatronal=""B5510768108"" NumEmpleado=""120"" CURP=""XEXX010101HNEXXXA4"" TipoRegimen=""2"" FechaPago=""2016-05-10"" FechaInicialPago=""2016-05-01"" FechaFinalPago=""2016-05-15"" NumDiasPagados=""15"" PeriodicidadPago=""quincenal"">
  <nomina:Percepciones TotalGravado=""1000.00"" TotalExento=""0""><nomina:Percepcion TipoPercepcion=""001"" Clave=""P01"" Concepto=""Sueldo"" ImporteGravado=""1000.00"" ImporteExento=""0""/></nomina:Percepciones>
  <nomina:Deducciones TotalGravado=""0"" TotalExento=""50.00""><nomina:Deduccion TipoDeduccion=""001"" Clave=""D01"" Concepto=""IMSS"" ImporteGravado=""0"" ImporteExento=""50.00""/></nomina:Deducciones>
</nomina:Nomina></cfdi:Complemento>";
        var c = Lee(Timbrado.Replace("ingreso", "egreso").Replace("</cfdi:Complemento>", nomina));
        byte[] pdf;
        Assert.Equal("", new lib_ef32pdf.ef32pdf().crea_pdf(c, out pdf, null, ""));
        string f = Path.Combine(Run.TempDir(), "n.pdf");
        File.WriteAllBytes(f, pdf);
        string t = Run.Sh("pdftotext", "-layout " + f + " -");
        foreach (string v in new[] { "AAA010101AAA", "XAXX010101000", "5A4B2C1D-0000-4000-8000-123456789ABC",
            "Mil cincuenta y tres Pesos 33/100 M.N.", "RECIBO DE NOMINA", "Sueldo",
            "Neto a Pagar esta Nomina: $950.00 son: novecientos cincuenta pesos 00/100 M.N." })
            Assert.Contains(v, t);
        // la cadena del timbre 1.0 cierra con noCertificadoSAT, no con el selloSAT
        Assert.Equal("||1.0|5A4B2C1D-0000-4000-8000-123456789ABC|2016-05-10T12:31:05|U2VsbG9DRkQ=|00001000000202864883||", c.cadena_timbre);
    }
}
