using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Lib.Data;
using lib_catCfdi33;
using lib_r;
using lib_ss;
using MySql.Data.MySqlClient;
using Xunit;

// Contra el MariaDB que arranca db/setup.sh (.ci/run).
public class DbTests
{
    const string Rfc = "TST010101AA1";

    static ss Sesion(string db)
    {
        var s = new ss();
        Assert.Equal(0, s.ini(ConnectionStrings.BuildLocalConnectionString(db)));
        return s;
    }

    // SQL propio de las pruebas: valores como parametros @p0, @p1, ...
    static List<object[]> Sql(string sql, params object[] vals)
    {
        using (var c = new MySqlConnection(ConnectionStrings.BuildLocalConnectionString("efact_log")))
        using (var cmd = new MySqlCommand(sql, c))
        {
            c.Open();
            for (int i = 0; i < vals.Length; i++) cmd.Parameters.AddWithValue("@p" + i, vals[i]);
            var filas = new List<object[]>();
            using (var r = cmd.ExecuteReader())
                while (r.Read()) { var f = new object[r.FieldCount]; r.GetValues(f); filas.Add(f); }
            return filas;
        }
    }

    [Fact]
    public void SesionLeeYGraba()
    {
        var s = Sesion("efact_log");
        Assert.Equal(0, s.sql_exec("create temporary table if not exists t (n int auto_increment primary key, c varchar(10), d decimal(10,2))"));
        foreach (var (c, d) in new[] { ("uno", 12.50m), ("dos", 3.25m) })
        {
            var cmd = new MySqlCommand("insert into t (c, d) values (@c, @d)", s.Connection);
            cmd.Parameters.AddWithValue("@c", c);
            cmd.Parameters.AddWithValue("@d", d);
            cmd.ExecuteNonQuery();
        }
        Assert.Equal("2", s.last_id());
        Assert.Equal(2, s.sql_exec("update t set d = d + d"));
        Assert.Equal(2, s.sql_num("select count(*) from t"));
        Assert.Equal("uno", s.sql_chr("select c from t order by n"));
        Assert.Equal(31.50m, s.sql_decimal("select sum(d) from t"));
        Assert.Equal("", s.reader2("select c from t order by n"));
        var leidos = new List<string>();
        while (s.fetch2()) leidos.Add(s.asign2("c"));
        s.close2();
        Assert.Equal(new[] { "uno", "dos" }, leidos);
        s.sql_exec("drop temporary table t");
        s.Dispose();
    }

    [Fact]
    public void ClaveMalaDaCodigoDeIni()
    {
        var s = new ss();
        Assert.Equal(-2, s.ini(ConnectionStrings.BuildLocalConnectionString("efact_log").Replace("Pwd=", "Pwd=x")));
        Assert.Equal("MySql Invalid username/password", s.err_txt);
    }

    [Fact]
    public void BitacoraLog3YLog4()
    {
        string prog = "t" + Guid.NewGuid().ToString("N").Substring(0, 12);
        var s = Sesion("efact_log");
        Assert.Equal("", R.LogToDbSimple(s, prog, Rfc, @"ruta c:\a 'x'"));
        R.LogToDbAt(s, new DateTime(2020, 1, 2, 3, 4, 5), "srv01", prog, Rfc, "uno");
        R.LogToDb(s, "srv01", prog, Rfc, "dos");
        s.Dispose();
        Assert.Equal(@"ruta c:\a 'x'", Sql("select lg_desc from efact_log.log3 where lg_prog=@p0", prog).Single()[0]);
        var log4 = Sql("select lg_desc, lg_hora, lg_server from efact_log.log4 where lg_prog=@p0 order by lg_hora", prog);
        Assert.Equal(new object[] { "uno", new DateTime(2020, 1, 2, 3, 4, 5), "srv01" }, log4[0]);
        Assert.Equal("dos", log4[1][0]);
    }

    [Fact]
    public void Email2EncolaCorreoYArchivos()
    {
        byte[] pdf = Encoding.ASCII.GetBytes("%PDF-1.4 prueba"), xml = Encoding.UTF8.GetBytes("<a>ñ</a>");
        var s = Sesion("efact_log");
        Assert.Equal("", R.email2(s, new[] { "ana@cliente.mx", "luis@cliente.mx" }, "yo@empresa.mx",
            "Factura d'Ana", "<p>Cuerpo</p>", pdf, "F1.pdf", xml, "F1.xml", out string id));
        s.Dispose();
        Assert.Equal(new object[] { "ana@cliente.mx|luis@cliente.mx", "Factura d'Ana", "<p>Cuerpo</p>" },
            Sql("select em_to, em_subject, em_body from efact_log.emails where em_id=@p0", id).Single());
        var arch = Sql("select ef_line, ef_nom_arch, ef_text from efact_log.emails_file where ef_id=@p0 order by ef_line", id);
        Assert.Equal(new[] { "1 F1.pdf", "2 F1.xml" }, arch.Select(f => f[0] + " " + f[1]));
        Assert.Equal(xml, Convert.FromBase64String((string)arch[1][2]));
    }

    [Fact]
    public void ListaContribuyentesLco()
    {
        Sql("delete from efact_lco.cert_validos where rv_rfc=@p0", Rfc);
        foreach (var (cert, st) in new[] { ("00001000000400000001", "A"), ("00001000000400000002", "R") })
            Sql("insert into efact_lco.cert_validos values (@p0, @p1, @p2, @p3, @p4, @p5)", Rfc, cert, "1", st,
                new DateTime(2020, 1, 1), new DateTime(2030, 1, 1));
        var s = Sesion("efact_lco");
        Assert.Equal("", R.ReadLcoCertificate(s, Rfc.ToLower(), "00001000000400000001", out string obliga,
            out string status, out DateTime inicia, out DateTime termina));
        Assert.Equal(("1", "A", new DateTime(2020, 1, 1), new DateTime(2030, 1, 1)), (obliga, status, inicia, termina));
        Assert.Equal("", R.lco_valida(s, Rfc, "00001000000400000001", new DateTime(2024, 5, 1)));
        Assert.StartsWith("305 ", R.lco_valida(s, Rfc, "00001000000400000001", new DateTime(2031, 1, 1)));
        Assert.StartsWith("304 Certificado Revocado", R.lco_valida(s, Rfc, "00001000000400000002", new DateTime(2024, 5, 1)));
        Assert.StartsWith("306 ", R.lco_valida(s, Rfc, "00001000000400000009", new DateTime(2024, 5, 1)));
        Assert.StartsWith("402 ", R.lco_valida(s, "TST010101AA2", "00001000000400000001", new DateTime(2024, 5, 1)));
        Assert.True(R.lco_validaRfc(s, Rfc) && R.lco_obligacion(s, Rfc));
        Assert.False(R.lco_validaRfc(s, "TST010101AA2"));
        Assert.Equal("00001000000400000001", R.lco_get_cert(s, Rfc));
        s.Dispose();
    }

    [Fact]
    public void Servidores()
    {
        Sql("delete from efact0.servers where svr_tipo=@p0", "TST");
        Sql("insert into efact0.servers values (@p0, @p1, @p2, @p6), (@p3, @p4, @p5, @p6)",
            "98", "srv98", "127.0.0.98", "99", "srv99", "127.0.0.99", "TST");
        var s = Sesion("efact0");
        var l = R.servers_ip(s).Where(x => x.tipo == "TST").Select(x => x.num + " " + x.Name + " " + x.Address);
        Assert.Equal(new[] { "98 srv98 127.0.0.98", "99 srv99 127.0.0.99" }, l);
        Assert.Equal("127.0.0.99", R.server_ip(s, "99"));
        Assert.Equal("", R.server_ip(s, "9X"));
        var ips = new List<string>();
        R.servidores(s, "svr_tipo='TST' order by svr_num", ips);
        Assert.Equal(new[] { "127.0.0.98", "127.0.0.99" }, ips);
        s.Dispose();
    }

    [Fact]
    public void ValListaRfc()
    {
        Sql("delete from efact_lrfc.lista_rfc where lr_rfc=@p0", Rfc);
        Sql("insert into efact_lrfc.lista_rfc values (@p0, @p1, @p2)", Rfc, "Si", "No");
        Assert.Equal("", catCfdi33.val_lista_rfc(Rfc, true, out string sncf, out string sc));
        Assert.Equal(("Si", "No"), (sncf, sc));
        Assert.Equal("TST010101AA2 no esta en lista", catCfdi33.val_lista_rfc("TST010101AA2", false, out sncf, out sc));
        Assert.Equal(("0", "0"), (sncf, sc));
    }

    [Fact]
    public void TipoDeCambio()
    {
        Sql("delete from catdom.tiposcambio where tc_moneda1=@p0", "XTS");
        Sql("insert into catdom.tiposcambio values (@p0, @p1, @p2, @p3), (@p0, @p1, @p4, @p5)",
            "XTS", "MXN", new DateTime(2020, 1, 10), 18.5m, new DateTime(2020, 1, 20), 20m);
        Assert.Equal(18.5m, catCfdi33.get_tc("XTS", new DateTime(2020, 1, 15, 12, 0, 0)));
        Assert.Equal(20m, catCfdi33.get_tc("XTS", new DateTime(2020, 1, 20, 23, 0, 0)));
        // XTS no esta en monedas_porc: 35%, de 12.025 a 24.975
        Assert.True(catCfdi33.valida_tc("XTS", new DateTime(2020, 1, 15), 24.9m));
        Assert.False(catCfdi33.valida_tc("XTS", new DateTime(2020, 1, 15), 25m));
        // sin tipo de cambio: get_tc da 0 (19 solo si no abre la base) y valida_tc rechaza
        Assert.Equal(0m, catCfdi33.get_tc("XTS", new DateTime(2019, 12, 31)));
        Assert.False(catCfdi33.valida_tc("XTS", new DateTime(2019, 12, 31), 19m));
    }
}
