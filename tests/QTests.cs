using System;
using System.Globalization;
using lib_q;
using Xunit;

public class QTests
{
    [Theory]
    [InlineData("1234.5", "zzzz,zzz.99", "   1,234.50")]
    [InlineData("1234567.891", "zzzz,zzz.99", "1,234,567.89")]
    [InlineData("0", "z(12).9(6)", "           0.000000")]
    [InlineData("1234.56", "9(10).999999", "0000001234.560000")]
    [InlineData("5", "999", "005")]
    [InlineData("1234.5", "$$$$$,$$$.99", "   $1,234.50")]
    [InlineData("-5", "zzzz,zzz.99", "      -5.00")]
    [InlineData("12.3456", "zz9.999", " 12.346")]
    [InlineData("18.5", "z(12).9(0)", "           19")]
    public void EditnMascaras(string v, string mask, string esperado)
    {
        Assert.Equal(esperado, Q.editn(decimal.Parse(v, CultureInfo.InvariantCulture), mask));
    }

    [Theory]
    [InlineData("aaaa-mm-dd", "2024-03-05")]
    [InlineData("aaaa-mm-ddThh:mm:ss", "2024-03-05T07:08:09")]
    [InlineData("aaaa-mm-dd hh:mm:ss GMT", "2024-03-05 07:08:09 GMT")]
    [InlineData("hh:mm:ss", "07:08:09")]
    public void EditfMascaras(string mask, string esperado)
    {
        Assert.Equal(esperado, Q.editf(new DateTime(2024, 3, 5, 7, 8, 9), mask));
    }

    [Fact]
    public void EditcDentroSql()
    {
        Assert.Equal("ID123" + new string(' ', 15), Q.editc("ID123", "x(20)"));
        Assert.True(Q.dentro("MXN", "MXN,XXX"));
        Assert.False(Q.dentro("MX", "MXN,XXX"));
        Assert.Equal(@"'O''Brien \\ Cia'", Q.sql(Q.sql_encode(@"O'Brien \ Cia")));
    }

    [Fact]
    public void ToiTodEntradaMala()
    {
        Assert.Equal(0m, Q.tod("abc"));
        Assert.Equal(0, Q.toi(""));
        Assert.Equal(12, Q.toi("12.7"));
    }

    [Fact]
    public void ImporteConLetra()
    {
        Assert.Equal("cero Pesos 99/100", Q.num_to_letter("E", "Pesos", "0.99"));
        Assert.Equal("veintiún mil doscientos treinta y cuatro pesos 50/100", Q.num_to_letter("E", "pesos", "21234.5"));
        Assert.Equal("un millón de pesos 00/100", Q.num_to_letter("E", "pesos", "1000000"));
    }
}
