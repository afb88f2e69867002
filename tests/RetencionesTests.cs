using System;
using System.IO;
using System.Linq;
using System.Text;
using Lib.Data;
using lib_r;
using lib_reten;
using lib_rt10;
using lib_rtComple;
using lib_sella;
using lib_ss;
using MySql.Data.MySqlClient;
using Xunit;

public class RetencionesTests
{
    internal static eRetencion Nueva()
    {
        var r = new eRetencion
        {
            folio = "R1", fecha = new DateTime(2024, 3, 15, 10, 0, 0), clave = "14", desc = "Dividendos",
            emisor_rfc = "AAA010101AAA", emisor_nom = "Empresa de Prueba", receptor_rfc = "BBB010101BB1", receptor_nom = "Cliente Uno",
            mes_ini = 1, mes_fin = 12, anio = 2023, monto_op = 1000, monto_grav = 800, monto_exento = 200, monto_reten = 150.5m,
            dividendo = new eDividendo { clave = "01", importe_mexico = 100, importe_ext = 0, porc_participa = 0.5m }
        };
        r.lImpRetenido.Add(new eImpRetenidos { BaseRet = 1000, Impuesto = "01", montoRet = 100, TipoPagoRet = "Pago definitivo" });
        r.lImpRetenido.Add(new eImpRetenidos { Impuesto = "02", montoRet = 50.5m, TipoPagoRet = "Pago provisional" });
        return r;
    }

    internal static string Sellada(eRetencion r)
    {
        Assert.Equal("", eRetencion.sella_reten(eRetencion.genera_xml(r), SellaTests.cer, SellaTests.key, SellaTests.pwd, out string xml));
        return xml;
    }

    [Fact]
    public void GeneraSellaYLeeConDividendos()
    {
        var r = Nueva();
        string xml = Sellada(r);

        string cadena = Retencion.calc_cadena_orig(xml, out string err);
        Assert.Equal("", err);
        Assert.Equal("||1.0|R1|30001000000400002434|" + R.fecha_gmt(r.fecha) + "|14|Dividendos|AAA010101AAA|Empresa de Prueba"
            + "|Nacional|BBB010101BB1|Cliente Uno|01|12|2023|1000|800|200|150.500000|1000|01|100|Pago definitivo|02|50.500000|Pago provisional"
            + "|1.0|01|100|0|0|Sociedad Nacional|0|0|0|0.5||", cadena);

        var l = new eRetencion();
        Assert.Equal("", eRetencion.lee_xml(l, "7", "yo", xml));
        Assert.True(Sella.VerificaOpenSSL(SellaTests.cer, l.sello_orig, Encoding.UTF8.GetBytes(cadena), out err), err);
        Assert.Equal(("R1", r.fecha, "14", "30001000000400002434", "BBB010101BB1", 150.5m),
            (l.folio, l.fecha, l.clave, l.num_cert, l.receptor_rfc, l.monto_reten));
        Assert.Equal(new[] { ("01", 1000m, 100m, "Pago definitivo"), ("02", 0m, 50.5m, "Pago provisional") },
            l.lImpRetenido.Select(i => (i.Impuesto, i.BaseRet, i.montoRet, i.TipoPagoRet)));
        Assert.Equal(("Dividendos", "01", 100m, 0.5m), (l.tipo_comple, l.dividendo.clave, l.dividendo.importe_mexico, l.dividendo.porc_participa));
    }

    [Fact]
    public void ValidaXmlRechazaSinAtributoRequerido()
    {
        string xml = Sellada(Nueva());
        Assert.Equal("", Retencion.valida_xml(xml));
        Assert.Contains("montoTotRet", Retencion.valida_xml(xml.Replace(" montoTotRet=\"150.500000\"", "")));
    }

    [Fact]
    public void TextoYPdf()
    {
        var r = Nueva();
        Assert.Contains("Emisor RFC:  AAA010101AAA\n", eRetencion.crea_txt(r));
        Assert.Equal("", eRetencion.crea_pdf(r, out byte[] pdf, null, "", 0, 0, true, false));
        string f = Path.Combine(Run.TempDir(), "r.pdf");
        File.WriteAllBytes(f, pdf);
        string txt = Run.Sh("pdftotext", f + " -");
        Assert.Contains("AAA010101AAA", txt);
        Assert.Contains("BBB010101BB1", txt);
    }

    [Fact]
    public void GrabaYCadenasEnLaBase()
    {
        var s = new ss();
        Assert.Equal(0, s.ini(ConnectionStrings.BuildLocalConnectionString("efact4")));
        var r = Nueva();
        Assert.Equal("", eRetencion.Graba(s, "7", r));
        r.status = "C";
        Assert.Equal("", eRetencion.Graba(s, "7", r));
        var cmd = new MySqlCommand("select rt_receptor_rfc, rt_monto_reten, rt_status from efact4.retenciones where rt_id=@id", s.Connection);
        cmd.Parameters.AddWithValue("@id", r.id);
        using (var rd = cmd.ExecuteReader())
        {
            Assert.True(rd.Read());
            Assert.Equal(("BBB010101BB1", 150.5m, "C"), (rd.GetString(0), rd.GetDecimal(1), rd.GetString(2)));
        }

        string id = r.id.ToString();
        Assert.Equal("", eRetencion.pon_cadena(s, "R", id, "||1.0|R1||"));
        Assert.Equal("", eRetencion.pon_cadena(s, "R", id, @"||1.0|c:\a||"));
        Assert.Equal(@"||1.0|c:\a||", eRetencion.lee_cadena(s, "R", id));
        s.Dispose();
    }
}
