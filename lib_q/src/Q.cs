using System;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
// C# Rutinas comunes: conversiones, mascaras de edicion, sql
namespace lib_q
{
public static class Q
{
static CultureInfo inv = CultureInfo.InvariantCulture;

/// <summary>Texto a decimal; lo que no es numero da 0.</summary>
public static decimal tod(string s)
{
    decimal d;
    if (decimal.TryParse(s, NumberStyles.Float | NumberStyles.AllowThousands, inv, out d)) return d;
    return 0;
}

/// <summary>Texto a entero (sin decimales); lo que no es numero entero da 0.</summary>
public static int toi(string s)
{
    decimal d = decimal.Truncate(tod(s));
    return d < int.MinValue || d > int.MaxValue ? 0 : (int)d;
}

/// <summary>Digitos iniciales a entero ("07" da 7, "12/" da 12).</summary>
public static int char_to_num(string s)
{
    int n = 0;
    foreach (char c in s.Trim())
    {
        if (c < '0' || c > '9') break;
        n = n * 10 + (c - '0');
    }
    return n;
}

/// <summary>Solo digitos, al menos uno.</summary>
public static bool es_num(string s)
{
    if (s == null || s == "") return false;
    foreach (char c in s) if (c < '0' || c > '9') return false;
    return true;
}

/// <summary>Fecha aaaa-mm-dd valida.</summary>
public static bool es_fecha(string s)
{
    DateTime d;
    return DateTime.TryParseExact(s, "yyyy-MM-dd", inv, DateTimeStyles.None, out d);
}

/// <summary>Fecha (aaaa-mm-dd o aaaa-mm-ddThh:mm:ss) a DateTime; invalida da 1900-01-01.</summary>
public static DateTime str_dt(string s)
{
    DateTime d;
    if (DateTime.TryParse(s, inv, DateTimeStyles.None, out d)) return d;
    return new DateTime(1900, 1, 1, 0, 0, 0);
}

/// <summary>val es uno de los elementos de la lista separada por comas.</summary>
public static bool dentro(string val, string lista)
{
    return Array.IndexOf(lista.Split(','), val) >= 0;
}

/// <summary>Expande repeticiones: "z(3).9(2)" da "zzz.99".</summary>
static string expande(string mask)
{
    return Regex.Replace(mask, @"(.)\((\d+)\)", m => new string(m.Groups[1].Value[0], int.Parse(m.Groups[2].Value)));
}

/// <summary>
/// Edita un numero con mascara: 9 digito fijo (ceros a la izquierda), z digito sin ceros a la
/// izquierda, $ signo de pesos junto al primer digito, "," separa miles, "." y los decimales
/// de la mascara (redondea). Al menos un digito entero; rellena con blancos a la izquierda
/// hasta el ancho de la mascara ("zzzz,zzz.99" con 1234.5 da "   1,234.50").
/// </summary>
public static string editn(decimal v, string mask)
{
    mask = expande(mask);
    int p = mask.IndexOf('.');
    string mi = p < 0 ? mask : mask.Substring(0, p);
    int nd = p < 0 ? 0 : mask.Length - p - 1;
    int n9 = Math.Max(1, mi.Split('9').Length - 1);
    string s = Math.Round(Math.Abs(v), nd, MidpointRounding.AwayFromZero).ToString("F" + nd, inv);
    string ent = (nd > 0 ? s.Substring(0, s.Length - nd - 1) : s).PadLeft(n9, '0');
    if (mi.IndexOf(',') >= 0)
        for (int i = ent.Length - 3; i > 0; i -= 3) ent = ent.Insert(i, ",");
    if (mi.IndexOf('$') >= 0) ent = "$" + ent;
    if (v < 0 && s.Trim('0', '.') != "") ent = "-" + ent;
    if (nd > 0) ent += s.Substring(s.Length - nd - 1);
    return ent.PadLeft(mask.Length);
}

/// <summary>
/// Edita una fecha con mascara: aaaa año, mm mes (o minutos despues de hh), dd dia, hh hora 24,
/// ss segundos; lo demas se copia.
/// </summary>
public static string editf(DateTime d, string mask)
{
    StringBuilder sb = new StringBuilder();
    bool hora = false;
    for (int i = 0; i < mask.Length; i++)
    {
        string r = mask.Substring(i);
        if (r.StartsWith("aaaa")) { sb.Append(d.Year.ToString("0000")); i += 3; }
        else if (r.StartsWith("mm")) { sb.Append((hora ? d.Minute : d.Month).ToString("00")); i++; }
        else if (r.StartsWith("dd")) { sb.Append(d.Day.ToString("00")); i++; }
        else if (r.StartsWith("hh")) { sb.Append(d.Hour.ToString("00")); hora = true; i++; }
        else if (r.StartsWith("ss")) { sb.Append(d.Second.ToString("00")); i++; }
        else sb.Append(mask[i]);
    }
    return sb.ToString();
}

/// <summary>Fecha y hora actual con mascara.</summary>
public static string editf(string mask)
{
    return editf(DateTime.Now, mask);
}

/// <summary>Edita texto con mascara x(n): ajusta a n posiciones, con blancos a la derecha.</summary>
public static string editc(string v, string mask)
{
    int n = expande(mask).Length;
    return v.Length > n ? v.Substring(0, n) : v.PadRight(n);
}

/// <summary>Literal SQL de texto: entre apostrofes, el apostrofe se duplica.</summary>
public static string sql(string s)
{
    return "'" + s.Replace("'", "''") + "'";
}

public static string sql(int i)
{
    return i.ToString(inv);
}

public static string sql(decimal d)
{
    return d.ToString(inv);
}

/// <summary>Texto libre para SQL: la diagonal invertida se duplica (MySQL la toma como escape).</summary>
public static string sql_encode(string s)
{
    return s.Replace("\\", "\\\\");
}

static Regex inyeccion = new Regex(@"'|--|/\*|\*/|\bxp_\w|\b(union\s+(all\s+)?select|select\s.*\bfrom|insert\s+into|delete\s+from|drop\s+(table|database)|update\s+\w+\s+set|exec(ute)?\s*\()",
    RegexOptions.IgnoreCase);

/// <summary>Texto con patrones de inyeccion SQL: apostrofe, comentarios o instrucciones SQL.</summary>
public static bool checkForSQLInjection(string s)
{
    return inyeccion.IsMatch(s);
}

/// <summary>Posicion del caracter en el buffer; -1 si no esta.</summary>
public static int indice3(StringBuilder s, char c)
{
    return s.ToString().IndexOf(c);
}

/// <summary>Trunca (no redondea) a los decimales dados.</summary>
public static decimal trunc(decimal v, int decimales)
{
    decimal f = 1;
    for (int i = 0; i < decimales; i++) f *= 10;
    return decimal.Truncate(v * f) / f;
}

/// <summary>Bytes a texto, un caracter por byte (Latin-1).</summary>
public static string byte_str(byte[] b, int ini, int len)
{
    return Encoding.GetEncoding(28591).GetString(b, ini, len);
}

static string[] unidades = { "", "un", "dos", "tres", "cuatro", "cinco", "seis", "siete", "ocho", "nueve",
    "diez", "once", "doce", "trece", "catorce", "quince", "dieciséis", "diecisiete", "dieciocho", "diecinueve",
    "veinte", "veintiún", "veintidós", "veintitrés", "veinticuatro", "veinticinco", "veintiséis", "veintisiete",
    "veintiocho", "veintinueve" };
static string[] decenas = { "", "", "", "treinta", "cuarenta", "cincuenta", "sesenta", "setenta", "ochenta", "noventa" };
static string[] centenas = { "", "ciento", "doscientos", "trescientos", "cuatrocientos", "quinientos",
    "seiscientos", "setecientos", "ochocientos", "novecientos" };

/// <summary>Letras de 1 a 999.</summary>
static string letras3(int n)
{
    if (n == 100) return "cien";
    string s = centenas[n / 100];
    int r = n % 100;
    string t = r < 30 ? unidades[r] : decenas[r / 10] + (r % 10 > 0 ? " y " + unidades[r % 10] : "");
    return (s + " " + t).Trim();
}

/// <summary>Letras de un entero: millones, miles y unidades.</summary>
static string letras(long n)
{
    if (n == 0) return "cero";
    string s = "";
    long mill = n / 1000000, mil = n / 1000 % 1000, uni = n % 1000;
    if (mill > 0) s = mill == 1 ? "un millón" : letras(mill) + " millones";
    if (mil > 0) s += (mil == 1 ? " mil" : " " + letras3((int)mil) + " mil");
    if (uni > 0) s += " " + letras3((int)uni);
    return s.Trim();
}

/// <summary>
/// Importe con letra como se imprime en la factura, p.ej. ("E","Pesos","1234.5") da
/// "mil doscientos treinta y cuatro Pesos 50/100". Idioma distinto de "E" da "".
/// </summary>
public static string num_to_letter(string idioma, string moneda, string importe)
{
    if (idioma != "E") return "";
    decimal v = Math.Round(Math.Abs(tod(importe)), 2, MidpointRounding.AwayFromZero);
    long ent = (long)decimal.Truncate(v);
    int cen = (int)((v - ent) * 100);
    return letras(ent) + (ent % 1000000 == 0 && ent > 0 ? " de " : " ") + moneda + " " + cen.ToString("00") + "/100";
}
}
}
