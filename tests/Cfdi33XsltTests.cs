using lib_cfdi33Xslt;
using Xunit;

// Cadena original 3.3 por cfdi33Xslt.calc_cadena_orig, como la pide sellaTimbra33.
public class Cfdi33XsltTests
{
    const string Cfdi = @"<cfdi:Comprobante xmlns:cfdi=""http://www.sat.gob.mx/cfd/3"" xmlns:pago10=""http://www.sat.gob.mx/Pagos"" Version=""3.3"" Serie=""A"" Folio=""7"" Fecha=""2019-05-10T10:00:00"" FormaPago=""01"" NoCertificado=""30001000000300023708"" SubTotal=""300.00"" Moneda=""MXN"" Total=""338.00"" TipoDeComprobante=""I"" MetodoPago=""PUE"" LugarExpedicion=""01000"" Sello=""x"">
  <cfdi:CfdiRelacionados TipoRelacion=""04""><cfdi:CfdiRelacionado UUID=""5FB2822E-396D-4725-8521-CDC4BDD20CCF""/></cfdi:CfdiRelacionados>
  <cfdi:Emisor Rfc=""AAA010101AAA"" Nombre=""Emisor  &amp; Hijos"" RegimenFiscal=""601""/>
  <cfdi:Receptor Rfc=""XAXX010101000"" UsoCFDI=""G03""/>
  <cfdi:Conceptos>
    <cfdi:Concepto ClaveProdServ=""01010101"" Cantidad=""1"" ClaveUnidad=""H87"" Descripcion=""Uno"" ValorUnitario=""100.00"" Importe=""100.00"">
      <cfdi:Impuestos>
        <cfdi:Traslados><cfdi:Traslado Base=""100.00"" Impuesto=""002"" TipoFactor=""Tasa"" TasaOCuota=""0.160000"" Importe=""16.00""/></cfdi:Traslados>
        <cfdi:Retenciones><cfdi:Retencion Base=""100.00"" Impuesto=""001"" TipoFactor=""Tasa"" TasaOCuota=""0.100000"" Importe=""10.00""/></cfdi:Retenciones>
      </cfdi:Impuestos>
      <cfdi:InformacionAduanera NumeroPedimento=""10  47  3807  8003832""/>
    </cfdi:Concepto>
    <cfdi:Concepto ClaveProdServ=""43211500"" NoIdentificacion=""P2"" Cantidad=""2"" ClaveUnidad=""H87"" Unidad=""Pieza"" Descripcion=""Dos"" ValorUnitario=""100.00"" Importe=""200.00"">
      <cfdi:Impuestos><cfdi:Traslados><cfdi:Traslado Base=""200.00"" Impuesto=""002"" TipoFactor=""Tasa"" TasaOCuota=""0.160000"" Importe=""32.00""/></cfdi:Traslados></cfdi:Impuestos>
      <cfdi:Parte ClaveProdServ=""43211501"" Cantidad=""2"" Descripcion=""Tarjeta""><cfdi:InformacionAduanera NumeroPedimento=""10  47  3807  8003833""/></cfdi:Parte>
    </cfdi:Concepto>
  </cfdi:Conceptos>
  <cfdi:Impuestos TotalImpuestosRetenidos=""10.00"" TotalImpuestosTrasladados=""48.00"">
    <cfdi:Retenciones><cfdi:Retencion Impuesto=""001"" Importe=""10.00""/></cfdi:Retenciones>
    <cfdi:Traslados><cfdi:Traslado Impuesto=""002"" TipoFactor=""Tasa"" TasaOCuota=""0.160000"" Importe=""48.00""/></cfdi:Traslados>
  </cfdi:Impuestos>
  <cfdi:Complemento>
    <pago10:Pagos Version=""1.0"">
      <pago10:Pago FechaPago=""2019-05-10T12:00:00"" FormaDePagoP=""03"" MonedaP=""MXN"" Monto=""338.00"">
        <pago10:DoctoRelacionado IdDocumento=""5FB2822E-396D-4725-8521-CDC4BDD20CCF"" MonedaDR=""MXN"" MetodoDePagoDR=""PPD"" NumParcialidad=""1"" ImpSaldoAnt=""338.00"" ImpPagado=""338.00"" ImpSaldoInsoluto=""0.00""/>
        <pago10:Impuestos TotalImpuestosTrasladados=""48.00""><pago10:Traslados><pago10:Traslado Impuesto=""002"" TipoFactor=""Tasa"" TasaOCuota=""0.160000"" Importe=""48.00""/></pago10:Traslados></pago10:Impuestos>
      </pago10:Pago>
    </pago10:Pagos>
  </cfdi:Complemento>
</cfdi:Comprobante>";

    [Fact]
    public void CadenaOriginal33()
    {
        string err;
        string cadena = cfdi33Xslt.calc_cadena_orig(Cfdi, out err);
        Assert.Equal("", err);
        Assert.Equal("||3.3|A|7|2019-05-10T10:00:00|01|30001000000300023708|300.00|MXN|338.00|I|PUE|01000"
            + "|04|5FB2822E-396D-4725-8521-CDC4BDD20CCF|AAA010101AAA|Emisor & Hijos|601|XAXX010101000|G03"
            + "|01010101|1|H87|Uno|100.00|100.00|100.00|002|Tasa|0.160000|16.00|100.00|001|Tasa|0.100000|10.00|10 47 3807 8003832"
            + "|43211500|P2|2|H87|Pieza|Dos|100.00|200.00|200.00|002|Tasa|0.160000|32.00|43211501|2|Tarjeta|10 47 3807 8003833"
            + "|001|10.00|10.00|002|Tasa|0.160000|48.00|48.00"
            + "|1.0|2019-05-10T12:00:00|03|MXN|338.00|5FB2822E-396D-4725-8521-CDC4BDD20CCF|MXN|PPD|1|338.00|338.00|0.00"
            + "|48.00|002|Tasa|0.160000|48.00||", cadena);
    }

    [Fact]
    public void CadenaConComercioExterior11()
    {
        string err;
        string cadena = cfdi33Xslt.calc_cadena_orig(@"<cfdi:Comprobante xmlns:cfdi=""http://www.sat.gob.mx/cfd/3"" xmlns:cce11=""http://www.sat.gob.mx/ComercioExterior11"" Version=""3.3"" Fecha=""2019-05-10T10:00:00"" NoCertificado=""1"" SubTotal=""1.00"" Moneda=""USD"" TipoCambio=""19.5"" Total=""1.00"" TipoDeComprobante=""I"" LugarExpedicion=""01000"">
  <cfdi:Complemento>
    <cce11:ComercioExterior Version=""1.1"" TipoOperacion=""2"" ClaveDePedimento=""A1"" CertificadoOrigen=""0"" Incoterm=""FOB"" Subdivision=""0"" TipoCambioUSD=""19.5"" TotalUSD=""1.00"">
      <cce11:Emisor><cce11:Domicilio Calle=""Uno"" Estado=""JAL"" Pais=""MEX"" CodigoPostal=""44100""/></cce11:Emisor>
      <cce11:Receptor NumRegIdTrib=""123456789""><cce11:Domicilio Calle=""Main"" NumeroExterior=""5"" Estado=""TX"" Pais=""USA"" CodigoPostal=""75001""/></cce11:Receptor>
      <cce11:Mercancias><cce11:Mercancia NoIdentificacion=""P1"" FraccionArancelaria=""8471300100"" ValorDolares=""1.00""><cce11:DescripcionesEspecificas Marca=""M""/></cce11:Mercancia></cce11:Mercancias>
    </cce11:ComercioExterior>
  </cfdi:Complemento>
</cfdi:Comprobante>", out err);
        Assert.Equal("", err);
        Assert.EndsWith("|01000|1.1|2|A1|0|FOB|0|19.5|1.00|Uno|JAL|MEX|44100|123456789|Main|5|TX|USA|75001|P1|8471300100|1.00|M||", cadena);
    }

    [Fact]
    public void XmlMalFormadoDaError()
    {
        string err;
        string cadena = cfdi33Xslt.calc_cadena_orig(@"<cfdi:Comprobante xmlns:cfdi=""http://www.sat.gob.mx/cfd/3"" Version=""3.3"">", out err);
        Assert.Equal("", cadena);
        Assert.StartsWith("Crear cadena Original ", err);
    }
}
