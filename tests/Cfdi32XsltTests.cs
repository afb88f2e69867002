using Xunit;

// La cadena original por eComprobante.gen_cadena_orig_3_2 (lib_ef32), que carga typeof(Cfdi32Xslt).
public class Cfdi32XsltTests
{
    const string Cfdi = @"<?xml version=""1.0"" encoding=""UTF-8""?>
<cfdi:Comprobante xmlns:cfdi=""http://www.sat.gob.mx/cfd/3"" version=""3.2"" serie=""A"" folio=""1"" fecha=""2016-05-10T12:30:00"" formaDePago=""PAGO EN UNA SOLA EXHIBICION"" subTotal=""200.00"" descuento=""0.00"" TipoCambio=""1"" Moneda=""MXN"" total=""190.67"" tipoDeComprobante=""ingreso"" metodoDePago=""01"" LugarExpedicion=""Monterrey, Nuevo Leon"" NumCtaPago=""1234"">
  <cfdi:Emisor rfc=""AAA010101AAA"" nombre=""Emisor  de Prueba"">
    <cfdi:DomicilioFiscal calle=""Av. Juarez"" noExterior=""100"" colonia=""Centro"" municipio=""Monterrey"" estado=""Nuevo Leon"" pais=""Mexico"" codigoPostal=""64000""/>
    <cfdi:ExpedidoEn calle=""Hidalgo"" noExterior=""5"" municipio=""Guadalupe"" estado=""Nuevo Leon"" pais=""Mexico"" codigoPostal=""67100""/>
    <cfdi:RegimenFiscal Regimen=""Regimen General de Ley Personas Morales""/>
  </cfdi:Emisor>
  <cfdi:Receptor rfc=""XAXX010101000"" nombre=""Publico en General"">
    <cfdi:Domicilio estado=""Jalisco"" pais=""Mexico""/>
  </cfdi:Receptor>
  <cfdi:Conceptos>
    <cfdi:Concepto cantidad=""1"" unidad=""PIEZA"" noIdentificacion=""P-1"" descripcion=""Producto uno"" valorUnitario=""150.00"" importe=""150.00""/>
    <cfdi:Concepto cantidad=""2"" unidad=""SERVICIO"" descripcion=""Servicio dos"" valorUnitario=""25.00"" importe=""50.00""/>
  </cfdi:Conceptos>
  <cfdi:Impuestos totalImpuestosRetenidos=""41.33"" totalImpuestosTrasladados=""32.00"">
    <cfdi:Retenciones>
      <cfdi:Retencion impuesto=""ISR"" importe=""20.00""/>
      <cfdi:Retencion impuesto=""IVA"" importe=""21.33""/>
    </cfdi:Retenciones>
    <cfdi:Traslados>
      <cfdi:Traslado impuesto=""IVA"" tasa=""16.00"" importe=""32.00""/>
      <cfdi:Traslado impuesto=""IEPS"" tasa=""0.00"" importe=""0.00""/>
    </cfdi:Traslados>
  </cfdi:Impuestos>
</cfdi:Comprobante>";

    [Fact]
    public void CadenaOriginal32()
    {
        string cadena;
        Assert.Equal("", lib_ef32.eComprobante.gen_cadena_orig_3_2(Cfdi, out cadena));
        Assert.Equal("||3.2|2016-05-10T12:30:00|ingreso|PAGO EN UNA SOLA EXHIBICION|200.00|0.00|1|MXN|190.67|01|Monterrey, Nuevo Leon|1234"
            + "|AAA010101AAA|Emisor de Prueba|Av. Juarez|100|Centro|Monterrey|Nuevo Leon|Mexico|64000"
            + "|Hidalgo|5|Guadalupe|Nuevo Leon|Mexico|67100|Regimen General de Ley Personas Morales"
            + "|XAXX010101000|Publico en General|Jalisco|Mexico"
            + "|1|PIEZA|P-1|Producto uno|150.00|150.00|2|SERVICIO|Servicio dos|25.00|50.00"
            + "|ISR|20.00|IVA|21.33|41.33|IVA|16.00|32.00|IEPS|0.00|0.00|32.00||", cadena);
    }
}
