using System;
using lib_r;
using Xunit;

public class RTests
{
    [Fact]
    public void Validadores()
    {
        Assert.True(R.valida_RFC("XAXX010101000"));
        Assert.False(R.valida_RFC("XAXX0101A1000"));
        Assert.True(R.valida_CURP("GOMJ800101HDFRRN09"));
        Assert.False(R.valida_CURP("GOMJ800101XDFRRN09"));
        Assert.True(R.valida_CLABE("000000000000000013"));
        Assert.False(R.valida_CLABE("000000000000000014"));
        Assert.True(R.valida_uuid("6F9B1A2C-1234-4ABC-8DEF-0123456789AB"));
        Assert.False(R.valida_uuid("6F9B1A2C1-234-4ABC-8DEF-0123456789AB"));
        Assert.True(R.valida_email("ventas@empresa.com.mx"));
        Assert.False(R.valida_email("ventas@.com"));
    }

    [Fact]
    public void RedondeoSat()
    {
        Assert.Equal(2.33m, R.redondea_sat(2.335m, 2));
        Assert.Equal(2.34m, R.redondea_sat(2.336m, 2));
        Assert.True(R.valida_redondeo_sat(2, 0, 10.50m, 2, 26.26m, 2));
        Assert.False(R.valida_redondeo_sat(2, 0, 10.50m, 2, 26.27m, 2));
        Assert.Equal("0", R.t_importe(0));
    }

    [Fact]
    public void CodificaSustituyeCaracteres()
    {
        Assert.Equal("a!b c", R.xml_encode("a|b\tc", 'C'));
        Assert.Equal("a!b c", R.cadena_encode("a|b\nc"));
    }

    [Fact]
    public void FechasFueraDeRangoDan1900()
    {
        DateTime f1900 = new DateTime(1900, 1, 1);
        Assert.Equal(new DateTime(2024, 2, 29), R.ParseCompactDate("20240229"));
        Assert.Equal(f1900, R.ParseCompactDate("20230230"));
        Assert.Equal(f1900, R.ParseCompactDate("2023-04-31"));
        Assert.Equal(new DateTime(2024, 2, 29, 23, 59, 59), R.str_dt("2024-02-29T23:59:59"));
        Assert.Equal(f1900, R.str_dt("2023-04-31T10:00:00"));
        Assert.Equal(f1900, R.str_dt("2023-04-30T24:00:00"));
        Assert.Equal(f1900, R.str_dt("2023-04-30T10:60:00"));
    }

    [Fact]
    public void ClavesGeneradasNoSeRepiten()
    {
        var claves = new System.Collections.Generic.HashSet<string>();
        for (int i = 0; i < 300; i++) claves.Add(R.gen_pwd("JPEREZ", "Juan Perez"));
        Assert.True(claves.Count > 250, claves.Count.ToString());
    }

    [Fact]
    public void TimbreFiscal11()
    {
        string uuid = "6F9B1A2C-1234-4ABC-8DEF-0123456789AB";
        DateTime f = new DateTime(2024, 3, 5, 7, 8, 9);
        string tim = R.gen_timbre11(uuid, f, "SPR190613I52", "SELLOCFD", "00001000000504465028", "SELLOSAT", "");
        string cfdi = "<cfdi:Comprobante xmlns:cfdi=\"http://www.sat.gob.mx/cfd/3\" Version=\"3.3\" Total=\"100.00\"><cfdi:Emisor Rfc=\"XAXX010101000\" /></cfdi:Comprobante>";
        string xml = R.add_timbre_cfdi(cfdi, tim);
        string nodo;
        Assert.Equal("", R.get_nodoTimbre(xml, out nodo));
        string u, sello_sat, serie, sello, pac, ley;
        DateTime ft;
        R.get_timbre11(nodo, out u, out ft, out sello_sat, out serie, out sello, out pac, out ley);
        Assert.Equal(uuid, u);
        Assert.Equal(f, ft);
        Assert.Equal("SELLOSAT", sello_sat);
        Assert.Equal("||1.1|" + uuid + "|2024-03-05T07:08:09|SPR190613I52|SELLOCFD|00001000000504465028||", R.gen_cadena_tim11(nodo));
    }
}
