using System.IO;
using lib_q;
using System;
using System.Collections.Generic;
using System.Text;
namespace lib_r
{
    public class R
    {
        /// <summary>
        /// Thrown by GetXmlNodeValue and xml4 to wrap any failure while reading a node; only the
        /// original message is carried over, so the type and stack of the first exception do not
        /// reach the catcher.
        /// </summary>
        public class XMLExcep : Exception
        {
            public XMLExcep(string s1)
                : base(s1)
            {
            }
        }

        #region Emisor
        /// <summary>
        /// Issuer identity and address kept as public mutable statics: an assignment anywhere in
        /// the process changes the value that every later reader in that process sees.
        /// </summary>
        public static string emisor_nom = "Empresa Ejemplo S.A. de C.V.";
        public static string emisor_rfc = "XAXX010101000";
        public static string emisor_calle = "Av. Principal";
        public static string emisor_num_exterior = "100";
        public static string emisor_num_interior = "1";
        public static string emisor_colonia = "Centro";
        public static string emisor_localidad = "Ciudad Ejemplo";
        public static string emisor_referencia = "Entre Calle Uno y Calle Dos";
        public static string emisor_municipio = "Ciudad Ejemplo";
        public static string emisor_estado = "CHIH"; //CVE_ENT
        public static string emisor_pais = "MEXICO";
        public static string emisor_cp = "00000";
        #endregion
        #region CFDI
        /// <summary>
        /// CFDI 3 namespace values. The three attribute strings below are built from these by
        /// static field initializers, which run in textual order, so these must stay declared above
        /// them; moved below, the concatenations would see null and yield, for example,
        /// xmlns:cfdi="".
        /// </summary>
        public static string XmlnsCfdi = "http://www.sat.gob.mx/cfd/3";
        public static string XmlnsXsi = "http://www.w3.org/2001/XMLSchema-instance";
        public static string SchemaLocationCfdi = "http://www.sat.gob.mx/cfd/3 http://www.sat.gob.mx/sitio_internet/cfd/3/cfdv3.xsd";
        
        /// <summary>
        /// Ready-made attribute text, quotes included, for splicing into hand-built XML;
        /// gen_xml_timbre10 and gen_timbre11 append XmlnsXsiAttribute so the xsi:schemaLocation
        /// they write has its prefix declared in the same element.
        /// </summary>
        public static string XmlnsCfdiAttribute = "xmlns:cfdi=\"" + XmlnsCfdi + "\"";
        public static string XmlnsXsiAttribute = "xmlns:xsi=\"" + XmlnsXsi + "\"";
        public static string SchemaLocationAttribute = "xsi:schemaLocation=\"" + SchemaLocationCfdi + "\"";
        #endregion

        #region lee_arch, saveFile3(3), ReadAllText
        /// <summary>
        /// Returns the whole file as text through Q.byte_str; a missing or unreadable file gives
        /// "", so callers cannot tell it apart from an empty file.
        /// </summary>
        public static string lee_arch(string arch)
        {
            byte[] buf1 = file_bytes(arch);
            if (buf1 == null) return "";
            return Q.byte_str(buf1,0,buf1.Length);
        }
        /// <summary>
        /// Same read as lee_arch but decoded as UTF-8. Encoding.UTF8.GetString keeps a leading
        /// byte-order mark as a U+FEFF character, so bytes that may start with one can go through
        /// quita_BOM first.
        /// </summary>
        public static string lee_arch_ut8(string arch)
        {
            byte[] buf1 = file_bytes(arch);
            if (buf1 == null) return "";
            return Encoding.UTF8.GetString(buf1);
        }
        /// <summary>
        /// Behaves exactly like lee_arch_ut8: UTF-8 text, or "" when file_bytes returns null.
        /// </summary>
        public static string ReadAllText(string arch)
        {
            byte[] buf1 = file_bytes(arch);
            if (buf1 == null) return "";
            return Encoding.UTF8.GetString(buf1);
        }
        /// <summary>
        /// Loads a file into one array sized from the stream length. Any exception, whether a
        /// missing file, a bad path, no permission or a sharing conflict, returns null instead of
        /// throwing; the lee_arch family turns that null into "".
        /// </summary>
        public static byte[] file_bytes(string archivo)
        {
            byte[] buffer;
            try
            {
                // FileShare.Read admits other readers but makes the open fail while another handle
                // holds the file open for writing, which also ends in the null return.
                FileStream fileStream = File.Open(archivo, FileMode.Open,FileAccess.Read,FileShare.Read);
                buffer = new byte[fileStream.Length];
                fileStream.Read(buffer, 0, (int)fileStream.Length);
                fileStream.Close();
            }
            catch (Exception)
            {
                return null;
            }
            return buffer;
        }
        /// <summary>
        /// Graba el archivo específico utilizado en los comprobantes fiscales
        /// </summary>
        /// <param name="dir">Ruta del directorio a utilizar como base (Ej. c:/efact)</param>
        /// <param name="fch">Fecha del archivo en formato AAAA-MM-DD (Ej. 2012-01-01)</param>
        /// <param name="rfc">RFC del receptor</param>
        /// <param name="uuid">Nombre del archivo, puede variar para conservar el estándar utilizado en cada caso</param>
        /// <param name="buf">Datos a guardar en el archivo indicado</param>
        public static string saveFile3(string dir, string fch, string rfc,
                               string uuid, string buf)
        {
            // Builds dir/fch/rfc/uuid, or dir/fch/uuid when rfc is "", creating each folder level
            // on the way, and writes buf as UTF-8. It never overwrites: an existing target returns
            // a message starting with "@Ya existe". Every failure returns text starting with "@",
            // and success returns "". For example dir "base", fch "F1", rfc "R1" and uuid "a.xml"
            // write base/F1/R1/a.xml.
            string pato1 = dir + "/" + fch;
            string pato = pato1;
            try
            {
                if (!Directory.Exists(pato1)) Directory.CreateDirectory(pato1);
                // An empty rfc skips the receiver folder level and keeps the file directly in the
                // date folder.
                if (rfc != "")
                {
                    pato1 = pato1 + "/" + rfc;
                    pato = pato1;
                    if (!Directory.Exists(pato1)) Directory.CreateDirectory(pato1);
                }
                // pato is updated at each step so the catch message names the deepest path reached
                // when an exception hit.
                pato = pato1 + "/" + uuid;
                // This existence check means the delete inside saveFile5 never runs from here; a
                // second save of the same uuid is reported, not replaced.
                if (File.Exists(pato)) return "@Ya existe " + pato;
                // Encoding.UTF8.GetBytes emits no byte-order mark, so the file starts with the
                // first character of buf; AddBom exists for when a mark is wanted.
                byte[] buf1 = Encoding.UTF8.GetBytes(buf);
                string serr = saveFile5(pato, buf1);
                if (serr != "")
                {
                    return "@Error grabar archivo(" + pato + ")=" + serr + "\n";
                }
                return "";
            }
            catch (Exception e2)
            {
                return "@Error grabar archivo " + pato + "   "
                       + e2.ToString();
            }
        }
        /// <summary>
        /// Replaces fname with b: an existing file is deleted first, then FileMode.Append creates a
        /// new file and writes at its end. A failed delete is swallowed, and Append then writes
        /// after the bytes already there, so the file holds both. Returns "" or a message that
        /// includes the full exception text.
        /// </summary>
        public static string saveFile5(String fname, byte[] b)
        {
            try
            {
                if (File.Exists(fname))
                {
                    try
                    {
                        File.Delete(fname);
                    }
                    catch (Exception)
                    {
                    }
                }
                FileStream strm1 = new FileStream(fname, FileMode.Append);
                strm1.Write(b, 0, b.Length);
                strm1.Close();
            }
            catch (Exception ex)
            {
                return "savefile5 " + fname + "  Error=" + ex.ToString();
            }
            return "";
        }
        /// <summary>
        /// Deletes dir/rfc/fech/uuid, or dir/rfc/uuid when fech is "". The folder order is rfc then
        /// date, the reverse of the date-then-rfc layout saveFile3 writes. A missing file counts as
        /// success; only an exception from File.Delete returns text.
        /// </summary>
        public static string borra3(string dir, string rfc,
                        string fech, string uuid)
        {
            string file1 = dir + "/" + rfc;
            if (fech != "")
            {
                file1 = file1 + "/" + fech;
            }
            string f1 = file1 + "/" + uuid;
            try
            {
                if (File.Exists(f1)) File.Delete(f1);
            }
            catch (Exception e1)
            {
                return "Error borrar archivo " + f1 + "   "
                       + e1.ToString();
            }
            return "";
        }
        /// <summary>
        /// Same path rule and result as borra3 apart from the error prefix; buf is accepted but not
        /// read.
        /// </summary>
        public static string delFile3(string dir, string rfc,
                             string fech, string uuid, string buf)
        {
            string file1 = dir + "/" + rfc;
            if (fech != "")
            {
                file1 = file1 + "/" + fech;
            }
            string full = file1 + "/" + uuid;
            try
            {
                if (File.Exists(full)) File.Delete(full);
            }
            catch (Exception e1)
            {
                return "Error=" + e1.ToString();
            }
            return "";
        }
        #endregion

        #region log3, FormatSqlDate, FormatSqlDateTime, nom_hora, DateDiffYearsMonthsDays, comprime2, conv_hex, ParseCompactDate
        /// <summary>
        /// Appends one line, prefixed by the time from Q.editf("hh:mm:ss"), to
        /// &lt;disco&gt;/cfdi/&lt;day&gt;/log/&lt;tipo&gt;_&lt;day&gt;.txt, where disco is
        /// Lib.Data.ConnectionStrings.disco and &lt;day&gt; comes from Q.editf("aaaa-mm-dd").
        /// Folders are created on demand. Any failure, including a file held by another writer,
        /// only goes to the console, so no exception reaches the caller; LogToDbAt and email2 use
        /// it as their last fallback.
        /// </summary>
        public static void log3(string tipo, string buf)
        {
            try
            {
                String today = Q.editf("aaaa-mm-dd");
                string dir = Lib.Data.ConnectionStrings.disco + "/cfdi/" + today;
                if (!Directory.Exists(dir)) Directory.CreateDirectory(dir);
                dir = dir + "/log";
                if (!Directory.Exists(dir)) Directory.CreateDirectory(dir);
                dir = dir + "/" + tipo + "_" + today + ".txt";

                // A newline is always added, so a buf that already ends in one, as LogToDbAt's
                // messages do, leaves a blank line after it.
                string buf2 = Q.editf("hh:mm:ss") + "  " + buf + "\n";
                byte[] buf1 = Encoding.UTF8.GetBytes(buf2);
                // FileMode.Append creates the file when absent; FileShare.Write lets other handles
                // that also allow write sharing append at the same time.
                FileStream f1 = new FileStream(dir, FileMode.Append,
                                               FileAccess.Write, FileShare.Write);
                f1.Write(buf1, 0, buf1.Length);
                f1.Close();
 
            }
            catch (Exception exp)
            {
                Console.WriteLine("log3 Error=" + exp.ToString());
            }
        }
        
        /// <summary>
        /// Builds SQL text, not a value: var is pasted in unquoted inside date_format(...), so it
        /// must be a column name or expression. The pattern asks MySQL's date_format for
        /// year-month-day text.
        /// </summary>
        public static string FormatSqlDate(string var)
        {
            string s;
            s = "date_format(" + var + ",'%Y-%m-%d')";
            return s;
        }

        /// <summary>
        /// Same as FormatSqlDate with hour (%H, 00-23) and minutes (%i) added; seconds are left
        /// out.
        /// </summary>
        public static string FormatSqlDateTime(string var)
        {
            string s;
            s = "date_format(" + var + ",'%Y-%m-%d %H:%i')";
            return s;
        }
        /// <summary>
        /// Returns an 18-digit stamp from the local clock: year (4 digits), month, day, hour,
        /// minute and second (2 each), and milliseconds padded to 4. A time of 14:05:09.042 ends
        /// the string with 1405090042. Calls within the same millisecond return the same text, so
        /// it names things uniquely only when calls are spaced apart.
        /// </summary>
        public static string nom_hora()
        {
            DateTime dt1 = DateTime.Now;
            string s;
            string fmt = "{0:D4}{1:D2}{2:D2}{3:D2}{4:D2}{5:D2}{6:D4}";
            s = String.Format(fmt, dt1.Year, dt1.Month, dt1.Day,
                              dt1.Hour, dt1.Minute, dt1.Second,
                              dt1.Millisecond);
            return s;
        }
        /// <summary>
        /// Calcula edad entre dos fechas
        /// </summary>
        /// <param name="d1">fecha mayor</param>
        /// <param name="d2">fecha menor</param>
        /// <returns>Error, "" normal</returns>
        public static string DateDiffYearsMonthsDays(DateTime d1, DateTime d2, out int years,
                                     out int months, out int days)
        {
            // d1 must not be before d2; otherwise the message comes back with all three outputs 0.
            // Counting is inclusive: equal dates give days 1, and dates in the same month give the
            // day difference plus one. Across months, whole months come from the calendar fields
            // and are stepped back until d2 plus years and months is at most one day past d1.
            // Example: d2 on the 20th of January and d1 on the 10th of March of a non-leap year:
            // months starts at 2, the 20th of March is too late, so months drops to 1 and days =
            // 18 + 1 = 19.
            years = 0;
            months = 0;
            days = 0;
            if (d1 < d2)
                return "fecha1 es anterior a fecha2";
            if (d1 == d2)
            {
                days = 1;
                return "";
            }
            // ts1 keeps the times of day; TimeSpan.Days counts whole 24-hour periods, so an
            // earlier time on d1 than on d2 can drop a day from the result.
            TimeSpan ts1 = d1 - d2;
            if (d1.Year == d2.Year && d1.Month == d2.Month)
            {
                days = ts1.Days + 1;
                return "";
            }
            // Raw month count from year and month fields only, ignoring days; since d1 is later
            // and in a different month here, it is at least 1 before being split into years and
            // leftover months.
            months = 12 * (d1.Year - d2.Year) + (d1.Month - d2.Month);
            years = months / 12;
            if (years > 0) months = months - years * 12;
            if (months == 0 && years == 0)
            {
                days = ts1.Days + 1;
                return "";
            }
            // Each pass rebuilds the candidate from d2's date with its time dropped, while d1
            // keeps its time. Only a negative days value steps back one month, borrowing a year
            // when months goes below 0; days 0 is accepted. The first candidate lands in d1's own
            // month and one step back lands before d1, so there are at most two passes.
            while (true)
            {
                DateTime dt2 = new DateTime(d2.Year, d2.Month, d2.Day);
                if (years > 0) dt2 = dt2.AddYears(years);
                if (months > 0) dt2 = dt2.AddMonths(months);
                days = (d1 - dt2).Days + 1;
                if (days < 0)
                {
                    months--;
                    if (months < 0)
                    {
                        years--;
                        months = 11;
                    }
                }
                else
                    break;
            }
            return "";
        }

        /// <summary>
        /// Collapses each run of spaces to a single space in place; tabs and other whitespace are
        /// untouched and single leading or trailing spaces stay. After each space the inner loop
        /// deletes the following spaces at the same index, so "a   b" becomes "a b". An empty
        /// string returns "".
        /// </summary>
        public static string comprime2(string in1)
        {
            if (in1.Length < 1) return "";
            char x;
            int i1, i2;
            StringBuilder s1 = new StringBuilder(in1);
            /*
             * Blanqueo si hay dos en medio
             */
            for (i1 = 0; i1 < s1.Length; i1++)
            {
                x = s1[i1];
                if (x != ' ') continue;
                i2 = i1 + 1;
                while (i2 < s1.Length && s1[i2] == ' ')
                {
                    s1.Remove(i2, 1);
                }
            }
            return s1.ToString();
        }

        /// <summary>
        /// Maps a numeric value 0-15 held in a char, not a digit character, to its lowercase
        /// hexadecimal digit: 0-9 become '0'-'9' by adding 48, and 10-15 become 'a'-'f'. Any larger
        /// value gives 'x'. For example (char)11 gives 'b', while the character '5' (value 53)
        /// gives 'x'.
        /// </summary>
        public static char conv_hex(char c)
        {
            char c2 = ' ';
            if (c < 10)
                c2 = (char)(48 + c);
            else switch (c)
                {
                    case (char)10: c2 = 'a'; break;
                    case (char)11: c2 = 'b'; break;
                    case (char)12: c2 = 'c'; break;
                    case (char)13: c2 = 'd'; break;
                    case (char)14: c2 = 'e'; break;
                    case (char)15: c2 = 'f'; break;
                    default: c2 = 'x'; break;
                }
            return c2;
        }

        /// <summary>
        /// Accepts either eight characters as year, month and day digits, or ten characters with
        /// year at 0-3, month at 5-6 and day at 8-9, whatever the two separator characters are. Any
        /// other length, a non-numeric part, a year below 1900, a month outside 1-12 or a day past
        /// the month's length returns the default d, so that default doubles as the failure value.
        /// The four-digit year keeps i at most 9999, so DaysInMonth does not throw.
        /// </summary>
        public static DateTime ParseCompactDate(string val)
        {
            int i, j, k;
            DateTime d = new DateTime(1900, 1, 1);
            if (val.Length == 8)
            {
                try
                {
                    i = int.Parse(val.Substring(0, 4));
                    j = int.Parse(val.Substring(4, 2));
                    k = int.Parse(val.Substring(6, 2));
                }
                catch (Exception)
                {
                    return d;
                }
            }
            else
            {
                if (val.Length == 10)
                {
                    try
                    {
                        i = int.Parse(val.Substring(0, 4));
                        j = int.Parse(val.Substring(5, 2));
                        k = int.Parse(val.Substring(8, 2));
                    }
                    catch (Exception)
                    {
                        return d;
                    }
                }
                else
                {
                    return d;
                }
            }
            if (i < 1900) return d;
            if (j < 1 || j > 12) return d;
            if (k < 1 || k > DateTime.DaysInMonth(i, j)) return d;
            d = new DateTime(i, j, k);
            return d;
        }
        #endregion

        #region str_dt, str_dt2, fecha_xml
        /// <summary>
        /// Reads a date and time split at 'T' by fixed positions: year 0-3, month 5-6 and day 8-9
        /// in the first part, hour 0-1, minute 3-4 and second 6-7 in the second. Strings under 18
        /// characters, without a 'T', or with any field out of range give the year-1900 default. A
        /// one-digit leading field followed by '/' or ':' gets a zero in front, so a time part of
        /// 9:05:07 is read as 09:05:07.
        /// </summary>
        public static DateTime str_dt(string s)
        {
            DateTime bien = new DateTime(1900, 1, 1, 0, 0, 0);
            if (s == "" || s.Length < 18) return bien;
            int i = 0, la = 5, mes = 8, j = 0, ju = 3, seg = 6;
            string[] a1 = s.Split('T');
            if (a1.Length < 2) return bien;
            if (a1[0][1] == '/') a1[0] = "0" + a1[0];
            if (a1[1][1] == ':') a1[1] = "0" + a1[1];
            int i1 = Q.char_to_num(a1[0].Substring(i, 4));
            int i2 = Q.char_to_num(a1[0].Substring(la, 2));
            int i3 = Q.char_to_num(a1[0].Substring(mes, 2));
            int j1 = Q.char_to_num(a1[1].Substring(j, 2));
            int j2 = Q.char_to_num(a1[1].Substring(ju, 2));
            int j3 = Q.char_to_num(a1[1].Substring(seg, 2));
            // Every range is tested before the constructor, so bad fields return the default
            // instead of throwing; short-circuit evaluation lets DaysInMonth run only after the
            // year and month tests have passed.
            if (i1 < 1900 || i2 < 1 || i2 > 12 || i3 < 1 || i3 > DateTime.DaysInMonth(i1, i2) ||
                j1 < 0 || j1 > 23 || j2 < 0 || j2 > 59 || j3 < 0 || j3 > 59) return bien;
            DateTime dt1 = new DateTime(i1, i2, i3, j1, j2, j3);
            return dt1;
        }
        /// <summary>
        /// Culture-dependent parse of anything DateTime.Parse accepts; "", null or unparseable text
        /// returns the year-1900 default. A string carrying an offset is converted to local time by
        /// DateTime.Parse.
        /// </summary>
        public static DateTime str_dt2(string s)
        {
            DateTime dt;
            if (s == "") return new DateTime(1900, 1, 1, 0, 0, 0);
            try
            {
                dt = DateTime.Parse(s);
                return dt;
            }
            catch (Exception)
            {
            }
            return new DateTime(1900, 1, 1, 0, 0, 0);
        }

        /// <summary>
        /// Swaps the character at index 10 of Q.editf's "aaaa-mm-dd hh:mm:ss" output for 'T',
        /// giving a date-T-time form with whole seconds and no offset, as the stamp attributes and
        /// pipe strings carry it. It relies on that output having its date/time separator at index
        /// 10.
        /// </summary>
        public static String fecha_xml(DateTime f1)
        {
            String t1 = Q.editf(f1, "aaaa-mm-dd hh:mm:ss");
            t1 = t1.Substring(0, 10) + "T" + t1.Substring(11);
            return t1;
        }

        /// <summary>
        /// Round-trip sortable date and time ("s" pattern, no fraction) followed by the "zzz"
        /// offset, for example ...T14:05:09-06:00 for an offset six hours behind UTC; str_gmt
        /// parses it back, and DateTime.Parse then turns it into local time.
        /// </summary>
        public static String fecha_gmt(DateTime f1)
        {
            string s, t;
            s = f1.ToString("s");
            t = f1.ToString("zzz");
            s = s + t;
            return s;
        }

        /// <summary>
        /// Same parse and year-1900 fallback as str_dt2.
        /// </summary>
        public static DateTime str_gmt(string s)
        {
            DateTime dt;
            if (s == "") return new DateTime(1900, 1, 1, 0, 0, 0);
            try
            {
                dt = DateTime.Parse(s);
                return dt;
            }
            catch (Exception)
            {
            }
            return new DateTime(1900, 1, 1, 0, 0, 0);
        }
        #endregion

        #region redondea_sat
        /// <summary>
        /// Rounds to decimales places but sends exact midpoints toward negative infinity.
        /// Math.Round on decimal uses banker's rounding, so val2 is first the even neighbour; when
        /// that landed above val by exactly half a unit, one unit is taken off. At 2 places: 2.335
        /// rounds to 2.34, dif1 is 0.005, so 2.33 is returned; 2.345 rounds to 2.34, below val, and
        /// is kept; -2.345 rounds to -2.34, dif1 is 0.005, giving -2.35. decimales must be 0-28 for
        /// Math.Round.
        /// </summary>
        public static decimal redondea_sat(decimal val, int decimales)
        {
            decimal val2;
            decimal dif1, dif2;
            if (val == 0) return val;
            val2 = Math.Round(val, decimales);
            dif1 = val2 - val;
            if (dif1 < 0) return val2;
            decimal d1 = 1;
            for (int i = 0; i < decimales; i++) d1 *= 10;
            dif2 = ((decimal)5 / 10) / d1;
            if (dif2 == dif1)
            {
                val2 -= 1 / d1;
            }
            return val2;
        }
        /// <summary>
        /// Mirror of redondea_sat: exact midpoints go toward positive infinity. At 2 places 2.345
        /// first becomes 2.34 by banker's rounding, dif1 = val - val2 = 0.005 equals half a unit,
        /// so 0.01 is added to give 2.35; 2.335 already rounds up to 2.34, dif1 is negative and it
        /// stays. Values that are not exact midpoints keep ordinary rounding.
        /// </summary>
        public static decimal redondea_up(decimal val, int decimales)
        {
            decimal val2;
            decimal dif1, dif2;
            if (val == 0) return val;
            val2 = Math.Round(val, decimales);
            dif1 = val - val2;
            if (dif1 <= 0) return val2;
            decimal d1 = 1;
            for (int i = 0; i < decimales; i++) d1 *= 10;
            dif2 = ((decimal)5 / 10) / d1;
            if (dif2 == dif1)
            {
                val2 += 1 / d1;
            }
            return val2;
        }
        /// <summary>
        /// One unit in the last place, 10^-decimales, for 0 to 6 places: 2 gives 0.01. Any other
        /// count returns 0, which in the validators below shrinks the tolerance band to the bare
        /// value.
        /// </summary>
        public static decimal CalcDec(int decimales)
        {
            decimal val = 0;
            switch (decimales)
            {
                case 0: val = 1; break;
                case 1: val = (decimal)1 / 10; break;
                case 2: val = (decimal)1 / 100; break;
                case 3: val = (decimal)1 / 1000; break;
                case 4: val = (decimal)1 / 10000; break;
                case 5: val = (decimal)1 / 100000; break;
                case 6: val = (decimal)1 / 1000000; break;
            }
            return val;
        }
        /// <summary>
        /// Accepts valor_capt when it lies from valor_calc2 (valor_calc passed through Q.trunc at
        /// num_decimales) up to valor_calc2 plus one unit in that place, both ends included. With
        /// valor_calc2 at 10.12 and 2 places, captured values from 10.12 through 10.13 pass and
        /// 10.14 fails.
        /// </summary>
        public static bool valida_redondeo(decimal valor_calc, decimal valor_capt,int num_decimales)
        {
            decimal valor_calc2 = Q.trunc(valor_calc, num_decimales);
            decimal dec1 = CalcDec(num_decimales);
            decimal d2 = valor_calc2 + dec1;
            if (valor_capt < valor_calc2 || valor_capt > d2) return false;
            return true;
        }
        /// <summary>
        /// Redondeo regla SAT decsub cant,umed 4,2   decsub val_uni 4,2
        ///   decsub importe 4,2
        /// </summary>
        public static bool valida_redondeo_sat(decimal cant, int dec_cant,
                    decimal valUnit, int dec_vu,
                   decimal importe, int dec_moneda)
        {
            // Convenience overload that discards the computed bounds.
            decimal a1,a2;
            return valida_redondeo_sat(cant,dec_cant,valUnit,dec_vu,importe,dec_moneda,out a1,out a2);
        }
        /// <summary>
        /// Checks an amount against the range reachable from quantity and unit value when each may
        /// have been rounded by up to half a unit of its own places. limInf multiplies both lower
        /// edges and goes through Q.trunc; limSup multiplies both upper edges less 1e-12 and goes
        /// through redondea_up; importe passes when inside both, ends included. Example: cant 2 (0
        /// places), valUnit 10.5 (1 place), 2 money places: the lower product is 1.5 x 10.45 =
        /// 15.675 before Q.trunc, and the upper is just under 2.5 x 10.55 = 26.375, which
        /// redondea_up turns into 26.37.
        /// </summary>
        public static bool valida_redondeo_sat(decimal cant, int dec_cant,
            decimal valUnit, int dec_vu, decimal importe, int dec_moneda, out decimal limInf, out decimal limSup)
        {
            limInf = 0;
            limSup = 0;
            decimal cantR = 0, valorR = 0;
            // The 1e-12 nudge makes the upper edges exclusive: without it 26.375 is an exact
            // midpoint and rounds to 26.38; with it the product is 26.37499999998695..., which
            // rounds to 26.37 and no longer differs by exactly half a unit.
            decimal dec1 = (decimal)1 / 1000000000000;
            cantR = CalcDec(dec_cant);
            valorR = CalcDec(dec_vu);
            limInf = (cant - cantR / 2) * (valUnit - valorR / 2);
            limInf = Q.trunc(limInf, dec_moneda);
            limSup = (cant + cantR / 2 - dec1) * (valUnit + valorR / 2 - dec1);
            limSup = redondea_up(limSup, dec_moneda); 
            if (importe < limInf) return false;
            if (importe > limSup) return false;
            return true;
        }
        /// <summary>
        /// Valida dolares del CCE. El calculo dolares es importe por tipoCambio entre dolares,+-0.005
        /// </summary>
        /// <param name="tipoCambio">Dolar 1, USD 20.5</param>
        /// <param name="tipoDeCambioUSD">Dolar 1, USD 1.0</param>
        public static void val_dlls_cce(decimal importe,decimal tipoCambio,decimal tipoDeCambioUSD,
                            out decimal limInf, out decimal limSup)
        {
            // Gives the band of dollar amounts that importe at tipoCambio can convert to under
            // tipoDeCambioUSD. Each input may be off by half a unit of its own places, taken from
            // dec1 of importe and of tipoCambio; the tipoCambio unit also serves for
            // tipoDeCambioUSD. The lower bound takes the smaller importe and rate over the larger
            // USD rate and goes through Q.trunc at 2 places; the upper bound takes the opposite
            // edges, less 1e-12, and goes through redondea_up. Because dec1 reads the decimal's
            // scale, 100m and 100.00m give different bands.
            limInf = 0;
            limSup = 0;
            decimal imp1, t1, dec1, dec2;
            dec1 = CalcDec(R.dec1(importe));
            dec2 = CalcDec(R.dec1(tipoCambio));
            t1 = (decimal)1 / 1000000000000;
            // Example: importe 100 (scale 0), tipoCambio 20.5, USD rate 1: the units are 1 and
            // 0.1, so the lower value is 99.5 x 20.45 / 1.05, about 1937.88 before Q.trunc, and
            // the upper about 100.5 x 20.55 / 0.95 = 2173.97. A USD rate equal to half the rate
            // unit makes the upper divisor zero, and the decimal division throws.
            imp1 = (importe - dec1 / 2);
            limInf = imp1 * (tipoCambio - dec2 / 2);
            limInf /= (tipoDeCambioUSD + dec2 / 2 - t1);
            limInf = Q.trunc(limInf, 2); //Siempre queda a la vendedora
            imp1 = (importe + dec1 / 2-t1);
            limSup = imp1 * (tipoCambio + dec2 / 2 - t1);
            limSup /= (tipoDeCambioUSD - dec2 / 2);
            limSup = redondea_up(limSup,2);
        }
        #endregion

        #region LogToDbSimple
        /// <summary>
        /// Inserts one row stamped with the current local time into efact_log.log3 and returns ""
        /// or an error text that includes the whole statement. desc goes through Q.sql_encode, and
        /// every value goes through Q.sql as it is spliced into the statement text.
        /// </summary>
        public static string LogToDbSimple(lib_ss.ss e2, string prog, string rfc, string desc)
        {
            string srv, sql;
            desc = Q.sql_encode(desc);
            // Text longer than 4000 characters is cut to its first 3999; text of exactly 4000
            // stays whole.
            if (desc.Length > 4000) desc = desc.Substring(0, 3999);
            sql = "insert into efact_log.log3(lg_hora,lg_prog,lg_rfc,lg_desc) values (" 
                   + Q.sql(Q.editf(DateTime.Now, "aaaa-mm-dd hh:mm:ss")) + "," + Q.sql(prog) + "," 
                   + Q.sql(rfc) + "," + Q.sql(desc) + ")";
            if (e2.sql_exec(sql) < 0)
            {
                srv = "Error INS log3 (" + sql + ")=" + e2.err_txt;
                return srv;
            }
            return "";
        }
        #endregion

        #region LogToDb, LogToDbAt
        /// <summary>
        /// Stamps the row with the current local time and hands everything to LogToDbAt.
        /// </summary>
        public static void LogToDb(lib_ss.ss e2, string svr, string prog, string rfc, string desc)
        {
            LogToDbAt(e2, DateTime.Now, svr, prog, rfc, desc);
        }
        /// <summary>
        /// Writes one row to efact_log.log4, which has log3's columns plus lg_server, through
        /// e2.sql_exec2 rather than sql_exec. Nothing is returned: a failed insert is written by
        /// log3 to a file named from svr and prog, so svr "s1" and prog "email2" log to
        /// s1_email2_&lt;day&gt;.txt, and an empty svr gives a name starting with "_".
        /// </summary>
        public static void LogToDbAt(lib_ss.ss e2, DateTime hr, string svr, string prog, string rfc, string desc)
        {
            string sql;
            desc = Q.sql_encode(desc);
            if (desc.Length > 4000) desc = desc.Substring(0, 3999);
            sql = "insert into efact_log.log4(lg_hora,lg_server,lg_prog,lg_rfc,lg_desc) values ("
                   + Q.sql(Q.editf(hr, "aaaa-mm-dd hh:mm:ss")) + "," + Q.sql(svr) + "," + Q.sql(prog) + ","
                   + Q.sql(rfc) + "," + Q.sql(desc) + ")";
            if (e2.sql_exec2(sql) < 0)
            {
                string arch = svr + "_" + prog;

                log3(arch, "ERRins logdb4 " + e2.err_txt + "\n" + desc + "\n");
            }
        }
        #endregion

        #region email2 (3), get_email, gen_pwd
        /// <summary>
        /// Merges email1 into the semicolon list emailf and splits the result on ';'. email1 is
        /// appended only when emailf does not already contain it as a substring; an empty email1
        /// always counts as contained, so emailf alone is split. Both empty gives null. Example:
        /// email1 "B" with emailf "A" gives ["A", "B"].
        /// </summary>
        public static string[] get_email(string email1, string emailf)
        {
            if (emailf == "" && email1 == "") return null;
            if (!emailf.Contains(email1))
            {
                if (emailf == "")
                    emailf = email1;
                else
                    emailf = emailf + ";" + email1;
            }
            string[] a1 = emailf.Split(';');
            return a1;
        }
        /// <summary>
        /// Uses the fixed support sender and drops the queued row id.
        /// </summary>
        public static string email2(lib_ss.ss e2,string[] quien,
                string subject,string body,byte[] buf1,string arch1,
                byte[] buf2, string arch2)
        {
            string sErr="";
            return email2(e2, quien, "soporte@empresa.example", subject, body, buf1, arch1, buf2, arch2, out sErr);
        }
        /// <summary>
        /// Caller-chosen sender; the queued row id is dropped.
        /// </summary>
        public static string email2(lib_ss.ss e2, string[] quien, string from1,
               string subject, string body, byte[] buf1, string arch1, byte[] buf2, string arch2)
        {
            string sErr = "";
            return email2(e2, quien, from1, subject, body, buf1, arch1, buf2, arch2, out sErr);
        }

 
        /// <summary>
        /// Queues a message: validates, inserts one row into efact_log.emails, reads it back by the
        /// new id, then stores each attachment as a base64 row in efact_log.emails_file. The return
        /// is "" once the main row is stored and read back, even if an attachment insert failed,
        /// since those failures are only logged; earlier failures return text starting with "Error"
        /// or "ERROR". id is set from e2.last_id as soon as the insert succeeds.
        /// </summary>
        public static string email2(lib_ss.ss e2, string[] quien, string from1,
               string subject, string body, byte[] buf1, string arch1, byte[] buf2, string arch2,
               out string id)
        {
            id = "";
            // Checked before the recipients, so an oversized body fails first; the limit is 31990
            // characters of the raw body, measured before Q.sql_encode.
            if (body.Length > (32000 - 10)) return "Error Cuerpo email muy grande";
            if (quien == null||quien.Length<1 ) return "Error a quien enviar";
            string s, sTo = "",xx = "";
            // Each array element must hold one address: quita_email turns ';' and ',' into '|',
            // and valida_email rejects '|', so an element such as "A;B" fails the whole call.
            // Accepted addresses are joined with '|' into em_to.
            foreach (string x in quien)
            {
                s = quita_email(x);
                if (!valida_email(s)) return "Error Direccion invalida " + s;
                if (sTo != "") sTo += "|";
                sTo += s;
            }
            int x1 = 0;
            bool grabado = false;
            // Retries only while e2.err_txt reports a deadlock: at most five inserts with a
            // 2-second pause after each of the first four failures, so the call can block about 8
            // seconds. Any other error ends the loop at once.
            while (true)
            {
                s = "insert into efact_log.emails (em_to,em_from,em_subject,em_body) values ("
                       + Q.sql(sTo) + "," + Q.sql(from1) + "," + Q.sql(Q.sql_encode(subject))
                       + "," + Q.sql(Q.sql_encode(body)) + ")";
                if (e2.sql_exec(s) >= 0)
                {
                    grabado = true;
                    break;
                }
                xx = e2.err_txt;
                if (!xx.Contains("Deadlock found when trying to get lock")) 
                    break;
                x1++;
                if (x1 > 4) break;
                System.Threading.Thread.Sleep(2000);
            }
            // The failure is logged through LogToDb with an empty server name and returned; xx
            // holds the last error text seen.
            if (!grabado)
            {
                LogToDb(e2,"", "email2", "", "Error INS email " + xx);
                return "ERROR " + xx;
            }
            // Reading to, from and subject back under the new id confirms last_id points at the
            // row just written; each mismatch has its own code, 101 to 103.
            id = e2.last_id();
            int i;
            s = " from efact_log.emails where em_id=" + Q.sql(id);
            xx = e2.sql_chr("select em_to" + s);
            if (xx != sTo) return "ERROR 101 grabar email id distinto";
            xx = e2.sql_chr("select em_from" + s);
            if (xx != from1) return "ERROR 102 grabar email id distinto";
            xx = e2.sql_chr("select em_subject" + s);
            if (xx != subject) return "ERROR 103 grabar email id distinto";
            i = 0;
            try
            {
                string bf1, bf2;
                if (arch1 != "")
                {
                    bf1 = Convert.ToBase64String(buf1);
                    i++;
                    s = "insert into efact_log.emails_file ( ef_id,ef_line,ef_nom_arch,ef_text" +
                        ") values ("
                        + Q.sql(id) + "," + Q.sql(i) + "," + Q.sql(arch1)
                   + "," + Q.sql(Q.sql_encode(bf1)) + ")";
                    if (e2.sql_exec(s) < 0)
                    {
                        LogToDb(e2, "", "email2", "", "Error INS email_file: " + arch1+
                                    "    ERROR= "+e2.err_txt);
                        log3("lib_r", "ERR email2 ins arch1 " + e2.err_txt);
                    }
                }
                if (arch2 != "")
                {
                    bf2 = Convert.ToBase64String(buf2);
                    i++;
                    s = "insert into efact_log.emails_file ( ef_id,ef_line,ef_nom_arch,ef_text" +
                        ") values ("
                        + Q.sql(id) + "," + Q.sql(i) + "," + Q.sql(arch2)
                   + "," + Q.sql(Q.sql_encode(bf2)) + ")";
                    if (e2.sql_exec(s) < 0)
                    {
                        LogToDb(e2, "", "email2", "", "Error INS email_file: " + arch2 +
                                    "    ERROR=" + e2.err_txt);
                        log3("lib_r", "ERR email2 ins arch2 " + e2.err_txt);
                    }
                }
            }
            catch (Exception exp)
            {
                LogToDb(e2,"", "email2", "", "Error email=" + exp.Message);
                log3("lib_r", "ERR email2 " + exp.Message);
            }
            return "";
        }
        /// <summary>
        /// Process-wide counter behind the first password character: gen_pwd advances it before
        /// use, cycling 2, 3, ..., 9, 0, 1, 2, so consecutive calls take different positions of
        /// user_cve. It is shared by every caller in the process.
        /// </summary>
        public static int gen_l = 1;
        /// <summary>
        /// Builds a 9-character password from both inputs, the rotating gen_l counter and five
        /// random digits. Empty inputs return "".
        /// </summary>
        public static string gen_pwd(string user_cve, string user_nom)
        {
            // Lookup tables: s1, s2, s3 and s5 give letters and s4 digits; every pick uses a
            // position from 0 to 9, so each table needs at least ten entries.
            string s1 = "abcdefghij";
            string s2 = "klmnopqrst";
            string s3 = "uvwxyzabcd";
            string s4 = "0123456789";
            string s5 = "RbCvXoIrFa";
            StringBuilder s6;
            char c1, c2, c3;
            int i;
            // Both inputs must be non-empty; user_cve[0] is copied into the password later, which
            // this check makes valid.
            if (user_cve == "" || user_nom == "") return "";
            // Five random bytes from the cryptographic generator: byte 0 picks the name position,
            // bytes 1 to 3 pick characters from s1, s4 and s3, and byte 4 picks the last two
            // characters from s5.
            byte[] rnd = new byte[5];
            using (var rng = new System.Security.Cryptography.RNGCryptoServiceProvider())
            {
                rng.GetBytes(rnd);
            }
            int i1 = rnd[0];
            // A random byte reduced to 0-9 picks the name position; each table below takes its own.
            i1 %= 10;
            gen_l++;
            if (gen_l > 9) gen_l = 0;
            int l1 = gen_l;
            int n1 = i1;

            // Output order: char 1, char 3, a random s1 letter, char 2, a random digit, the first
            // user_cve character exactly as given, a random s3 letter, then two neighbouring s5
            // entries chosen by byte 4.
            s6 = new StringBuilder();
            /*
             * Char 1
             */
            c1 = s2[l1];
            // Char 1 is the user_cve character at position gen_l when it exists and is not a
            // space, else the s2 letter at that position; it is then upper-cased, one non-ASCII
            // code point is folded to 'N' and '%' becomes 'K'.
            if (user_cve.Length > l1 && user_cve[l1] != ' ')
                c1 = user_cve[l1];
            c1 = Char.ToUpper(c1);
            if (c1 == 209) c1 = 'N';
            if (c1 == '%') c1 = 'K';
            /*
             * Char 2
             */
            c2 = s5[n1];
            // Char 2 is the user_nom character at the random position n1, or the s5 entry there
            // when the name is shorter or has a space; two non-ASCII code points fold to 'N' and
            // 'n', and the case is kept.
            if (user_nom.Length > n1 && user_nom[n1] != ' ')
                c2 = user_nom[n1];
            if (c2 == 209) c2 = 'N';
            if (c2 == 241) c2 = 'n';
            /*
             * Char 3
             */
            c3 = s1[n1];
            // Char 3 scans user_nom from index 5 down to index 1 for the first non-space
            // character; index 0 is never used, and a name of five characters or fewer stops the
            // scan at once, leaving the s1 entry at n1. With user_nom "ABCDE FGH", index 5 is a
            // space, so index 4 gives 'E'.
            i = 5;
            bool hallado = false;
            for (; ; )
            {
                if (i == 0) break;
                if (user_nom.Length <= i) break;
                if (user_nom[i] != ' ')
                {
                    hallado = true;
                    break;
                }
                i--;
            }
            if (hallado)
            {
                c3 = user_nom[i];
                if (c3 == 209) c3 = 'N';
                if (c3 == 241) c3 = 'n';
            }
            /*
             * variabiles
             */
            s6.Append(c1);
            s6.Append(c3);
            s6.Append(s1[rnd[1] % 10]);
            s6.Append(c2);
            s6.Append(s4[rnd[2] % 10]);
            s6.Append(user_cve[0]);
            s6.Append(s3[rnd[3] % 10]);
            s6.Append(s5[rnd[4] % 10]);
            /*
             * Constantes
             */
            i = rnd[4] % 10 + 1;
            // The last character is the s5 entry one past the one just appended, wrapping from 9
            // to 0, so it depends only on byte 4.
            if (i > 9) i = 0;
            s6.Append(s5[i]);
            return s6.ToString();
        }
        #endregion

        #region UUID
        /// <summary>
        /// Convierte el UUID a un string Base64 (disminuye de 36 a 22 caracteres)
        /// </summary>
        /// <param name="uuid">Valor de UUID en forma de String</param>
        /// <returns>UUID en Base64</returns>
        public static string UuidToBase64Url(string uuid)
        {
            // Guid.ToByteArray gives 16 bytes with the first three groups in little-endian order,
            // and base64 of 16 bytes is always 22 characters plus "==", so removing "==" removes
            // only the padding. '+' and '/' are swapped for '!' and '*', which Base64UrlToUuid
            // swaps back. Any text new Guid(string) accepts works here; other text throws.
            Guid guid = new Guid(uuid);
            byte[] utf8 = guid.ToByteArray();
            string s = Convert.ToBase64String(utf8);
            s = s.Replace("+", "!");
            s = s.Replace("/", "*");
            s = s.Replace("==", "");
            return s;
        }
        /// <summary>
        /// Convierte la cadena Base64 del UUID a la cadena de texto con la que está referenciado el UUID (36 caracteres)
        /// </summary>
        /// <param name="uuid64">Valor del UUID en Base64</param>
        /// <returns>Valor del UUID en formato String</returns>
        public static string Base64UrlToUuid(string uuid64)
        {
            // Reverses UuidToBase64Url step by step and rebuilds the Guid from the same byte
            // order. The result is always 36 upper-case characters in hyphenated form, even when
            // the original was lower case. Input that is not 22 valid characters throws from
            // FromBase64String or from the Guid constructor.
            uuid64 = uuid64.Replace("!", "+");
            uuid64 = uuid64.Replace("*", "/");
            uuid64 = uuid64 + "==";
            byte[] utf8 = Convert.FromBase64String(uuid64);
            var g = new Guid(utf8).ToString("D").ToUpper();
            return g;
        }
        #endregion

        #region converts, valida_xxxxxx, get_xml
        /// <summary>
        /// Checks only the character set: letters, digits, '+', '/' and '='. Length and the
        /// position of '=' are not checked, the '!' and '*' that UuidToBase64Url writes are
        /// rejected, and an empty string returns true.
        /// </summary>
        public static bool es_str_base64(string s_in)
        {
            char c;
            foreach (var c1 in s_in)
            {
                c = c1;
                if (c >= 'A' && c <= 'Z') continue;
                if (c >= 'a' && c <= 'z') continue;
                if (c >= '0' && c <= '9') continue;
                if (c == '+') continue;
                if (c == '/') continue;
                if (c == '=') continue;
                return false;
            }
            return true;
        }
        /// <summary>
        /// Replaces the backtick and the left single quotation mark with a plain apostrophe;
        /// char_malo is the scan that decides whether any replacement is needed.
        /// </summary>
        public static string cambia_char_malo(string s)
        {
            if (char_malo(s))
            {
                s = s.Replace('`', '\'');
                s = s.Replace('‘', '\'');
            }
            return s;
        }
        public static bool char_malo(string s)
        {
            foreach (var c in s)
            {
                switch (c)
                {
                    case '`':
                    case '‘':
                        return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Drops the first three bytes when the buffer does not start with '&lt;' (0x3c) but its
        /// fourth byte is '&lt;', which is where XML text begins after a three-byte UTF-8
        /// byte-order mark; the three bytes themselves are not compared with the mark. Buffers
        /// under 10 bytes, or already starting with '&lt;', come back as the same array; otherwise
        /// a new shorter array is returned.
        /// </summary>
        public static byte[] quita_BOM(byte[] buf)
        {
            if (buf.Length < 10) return buf;
            if (buf[0] == 0x3c) return buf;
            if (buf[3] != 0x3c) return buf;
            byte[] buf2 = new byte[buf.Length - 3];
            int j = 0;
            for (int i = 3; i < buf.Length; j++, i++) buf2[j] = buf[i];
            return buf2;
        }
        /// <summary>
        /// Returns a new array with the UTF-8 byte-order mark (EF BB BF) in front; it is added even
        /// when buf already starts with one, so it belongs on bytes without a mark, such as those
        /// from Encoding.UTF8.GetBytes.
        /// </summary>
        public static byte[] AddBom(byte[] buf)
        {
            byte[] buf2 = new byte[buf.Length + 3];
            buf2[0] = 239; buf2[1] = 187; buf2[2] = 191;
            int j, i;
            for (i = 0, j = 3; i < buf.Length; i++, j++)
            {
                buf2[j] = buf[i];
            }
            return buf2;
        }

        #region xml_decode
        /// <summary>
        /// Replaces the five predefined XML entities and the line-feed and carriage-return
        /// references with their characters. The &amp;amp; replacement runs first, so its output is
        /// seen by the replacements after it.
        /// </summary>
        public static string xml_decode(string s_in)
        {
            if( s_in=="" ) return "";
            string s=s_in;
            s = s.Replace("&amp;", "&");
            s = s.Replace("&apos;", "'");
            s = s.Replace("&quot;", "\"");
            s = s.Replace("&lt;", "<");
            s = s.Replace("&gt;", ">");
            s = s.Replace("&#xA", "\n");
            s = s.Replace("&#xD", "\r");
            return s;
        }

        /// <summary>
        /// StringBuilder.Replace edits sb in place and returns the same instance, so the caller's
        /// builder is changed as well as returned.
        /// </summary>
        public static StringBuilder xml_decode(StringBuilder sb)
        {
            sb = sb.Replace("&amp;", "&");
            sb = sb.Replace("&apos;", "'");
            sb = sb.Replace("&quot;", "\"");
            sb = sb.Replace("&lt;", "<");
            sb = sb.Replace("&gt;", ">");
            sb = sb.Replace("&#xA", "\n");
            sb = sb.Replace("&#xD", "\r");
            return sb;
        }
        #endregion
        #region xml_endcode

        /// <summary>
        /// Escapes &amp;, ', ", &lt; and &gt; as entities, keeping an existing "&amp;amp;" as it
        /// is, then collapses runs of spaces to one. Unless tipo is 'X', it also turns tab, CR and
        /// LF into spaces and '|' into '!', the same mapping cadena_encode applies. The whitespace
        /// mapping runs after the collapsing, so "a \t b" ends with three spaces in a row.
        /// </summary>
        public static string xml_encode(string s, char tipo)
        {
            if (s == "") return "";
            StringBuilder buf1 = new StringBuilder(s.Length);
            buf1.Length = 0;
            for (int i = 0; i < s.Length; i++)
            {
                if (s[i] == '&')
                {
                    // Only "&amp;" is recognised as already escaped; any other '&' becomes
                    // "&amp;", so an input "&lt;" comes out as "&amp;lt;".
                    if (i + 4 < s.Length)
                    {
                        if (s[i + 1] == 'a' && s[i + 2] == 'm' &&
                            s[i + 3] == 'p' && s[i + 4] == ';')
                        {
                            buf1.Append(s[i]);
                            continue;
                        }
                    }
                    buf1.Append('&');
                    buf1.Append('a');
                    buf1.Append('m');
                    buf1.Append('p');
                    buf1.Append(';');
                    continue;
                }
                switch (s[i])
                {
                    case '\'':
                        buf1.Append('&');
                        buf1.Append('a');
                        buf1.Append('p');
                        buf1.Append('o');
                        buf1.Append('s');
                        buf1.Append(';');
                        break;
                    case '"':
                        buf1.Append('&');
                        buf1.Append('q');
                        buf1.Append('u');
                        buf1.Append('o');
                        buf1.Append('t');
                        buf1.Append(';');
                        break;
                    case '<':
                        buf1.Append('&');
                        buf1.Append('l');
                        buf1.Append('t');
                        buf1.Append(';');
                        break;
                    case '>':
                        buf1.Append('&');
                        buf1.Append('g');
                        buf1.Append('t');
                        buf1.Append(';');
                        break;
                    case '=':
                    default:
                        buf1.Append(s[i]);
                        break;
                }
            }
            /*
             * Blanqueo si hay dos en medio
             */
            for (int i = 0; i < buf1.Length; i++)
            {
                char c;
                int i2;
                c = buf1[i];
                if (c != ' ') continue;
                i2 = i + 1;
                if (i2 >= buf1.Length) break;
                while (i2 < buf1.Length && buf1[i2] == ' ')
                {
                    buf1.Remove(i2, 1);
                }
            }
            // 'X', which b passes, keeps tabs, line breaks and '|' as they are; every other tipo
            // value applies the mapping.
            if (tipo != 'X')
            {
                for (int i = 0; i < buf1.Length; i++)
                {
                    switch (buf1[i])
                    {
                        case '\t': buf1[i] = ' '; break;
                        case '\n': buf1[i] = ' '; break;
                        case '\r': buf1[i] = ' '; break;
                        case '|': buf1[i] = '!'; break;
                        case (char)11: break;
                        case (char)12: break;
                    }
                }
            }
            return buf1.ToString();
        }
        /// <summary>
        /// Writes LF and CR as the character references &amp;#xA; and &amp;#xD; and copies every
        /// other character unchanged, so other markup characters must already be escaped.
        /// </summary>
        private static string nl_encode(string s)
        {
            if (s == "") return "";
            //  se le agragan los de key&#xA &#xD
            StringBuilder buf1 = new StringBuilder(s.Length);
            buf1.Length = 0;
            for (int i = 0; i < s.Length; i++)
            {
                switch (s[i])
                {
                    case '\n':
                        buf1.Append('&');
                        buf1.Append('#');
                        buf1.Append('x');
                        buf1.Append('A');
                        buf1.Append(';');
                        break;
                    case '\r':
                        buf1.Append('&');
                        buf1.Append('#');
                        buf1.Append('x');
                        buf1.Append('D');
                        buf1.Append(';');
                        break;
                    default:
                        buf1.Append(s[i]);
                        break;
                }
            }
            return buf1.ToString();
        }
        /// <summary>
        /// Prepares a value for a pipe-delimited string: runs of spaces become one, tab, CR and LF
        /// become spaces, and '|' becomes '!', so a value cannot add a field separator. The regex
        /// runs before the mapping, so a tab between two spaces still leaves three spaces. buf1 is
        /// built from the collapsed s, so the loop's indexes line up with it.
        /// </summary>
        public static string cadena_encode(string s)
        {
            if (s == "") return "";
            s = System.Text.RegularExpressions.Regex.Replace(s, @" +", " ");
            StringBuilder buf1 = new StringBuilder(s);
            for (int i = 0; i < s.Length; i++)
            {
                switch (s[i])
                {
                    case '\t': buf1[i] = ' '; break;
                    case '\n': buf1[i] = ' '; break;
                    case '\r': buf1[i] = ' '; break;
                    case '|': buf1[i] = '!'; break;
                    case (char)11: break;
                    case (char)12: break;
                }
            }
            return buf1.ToString();
        }

        #endregion
        /// <summary>
        /// Quita espacios al inicio y al final, codifica para XML
        ///     y quita dobles espacios en medio
        /// </summary>
        public static string b(string in1)
        {
            // Passing 'X' keeps tabs, line breaks and '|'; trimming first means edge spaces never
            // reach the space collapsing.
            in1 = in1.Trim();
            in1 = xml_encode(in1, 'X');
            return in1;
        }
        #region t_importe, t_valor
        /// <summary>
        /// Takes Q.editn's text for the "z(12).9(6)" pattern and cuts the fraction only when the
        /// text from the first '.' is exactly ".000000"; any other fraction keeps all six digits,
        /// trailing zeros included.
        /// </summary>
        public static string t_importe(decimal val)
        {
            string s = Q.editn(val, "z(12).9(6)").Trim();
            int i = s.IndexOf(".");
            if (s.Substring(i) == ".000000") s = s.Substring(0,i);
            return s;
        }

        /// <summary>
        /// Same rule for the "z(12).9(2)" pattern: only a ".00" fraction is removed.
        /// </summary>
        public static string t_valor(decimal val)
        {
            string s = Q.editn(val, "z(12).9(2)").Trim();
            int i = s.IndexOf(".");
            if (s.Substring(i) == ".00") s = s.Substring(0, i);
            return s;
        }
        #endregion

        #region GetXmlNodeValue, xml4, dec1
        /// <summary>
        /// Evaluates an XPath with nsmgr's prefixes and returns the selected node's Value through
        /// xml_decode, or "" when nothing matches. The path must select an attribute or text node:
        /// an element's Value is null, and the resulting exception, like any other here, is
        /// rethrown as XMLExcep carrying only its message.
        /// </summary>
        public static string GetXmlNodeValue(string nodo1, System.Xml.XmlDocument xml1,
                               System.Xml.XmlNamespaceManager nsmgr)
        {
            string val;
            try
            {
                if (xml1.SelectSingleNode(nodo1, nsmgr) == null) return "";
                val = xml1.SelectSingleNode(nodo1, nsmgr).Value.ToString();
                val = xml_decode(val);
                return val;
            }
            catch (Exception exp1)
            {
                string m1 = exp1.Message;
                throw new XMLExcep(m1);
            }
        }

        /// <summary>
        /// Reads attribute nodo1 of concepto by name; a missing attribute gives "", and a node that
        /// is not an element has no attribute collection, so the lookup throws and comes out as
        /// XMLExcep.
        /// </summary>
        public static string xml4(string nodo1, System.Xml.XmlNode concepto)
        {
            string val;
            try
            {
                if (concepto.Attributes[nodo1] == null)
                    return "";
                val = concepto.Attributes[nodo1].Value;
                val = xml_decode(val);
                return val;
            }
            catch (Exception exp1)
            {
                string m1 = exp1.Message;
                throw new XMLExcep(m1);
            }
        }
        /// <summary>
        /// Calcula decimales en un valor decimal
        /// </summary>
        public static int dec1(decimal v)
        {
            // Counts the digits after '.' in the "G" text, which keeps a decimal's stored scale,
            // so 1.50m gives 2 and 1.5m gives 1; no '.' as Q.indice3 reports it gives 0. The text
            // follows the current culture, so a comma decimal separator makes every value count as
            // 0.
            string s = v.ToString("G");
            StringBuilder s1 = new StringBuilder(s);
            int i = Q.indice3(s1, '.');
            if (i < 0) return (0);
            int j = s1.Length - 1 - i;
            if (j < 0) j = 0;
            return j;
        }
        #endregion

        #region valida_CURP
        /// <summary>
        /// Valida estructura de CURP
        /// </summary>
        /// <param name="curp">CURP a validar</param>
        public static bool valida_CURP(string curp)
        {
            // The pattern below spans exactly 18 characters, so with the length fixed at 18 a
            // match covers the whole string even without anchors. Only upper-case letters match.
            if (curp.Length != 18) return false;
            string reg = "[A-Z][A,E,I,O,U,X][A-Z]{2}[0-9]{2}[0-1][0-9][0-3][0-9]"
                      + "[M,H][A-Z]{2}[B,C,D,F,G,H,J,K,L,M,N,Ñ,P,Q,R,S,T,V,W,X,Y,Z]{3}[0-9,A-Z][0-9]";
            if (!System.Text.RegularExpressions.Regex.IsMatch(curp, reg))
                return false;
            return true;
        }
        #endregion

        #region valida_RFC (1), valida_RFC_sin_dv
        /// <summary>
        /// Valida estructura de RFC
        /// </summary>
        /// <param name="rfc">RFC a validar</param>
        public static bool valida_RFC(string rfc)
        {
            // Accepts 12 characters (three-letter prefix) or 13 (four-letter prefix); the six
            // characters after the prefix must pass Q.es_num and the pattern, and the last
            // character must be 'A' or a digit. '|' is refused first, as it would break the
            // pipe-delimited strings an RFC is written into. Example: "ABCD991231XY1" has prefix
            // length 4, numeric part "991231" and a final digit.
            if (rfc == "") return false;
            if (rfc.Contains("|")) return false;
            if (rfc.Length < 12 || rfc.Length > 13) return false;
            int i0 = 3;
            if (rfc.Length == 13) i0 = 4;
            string sub1 = rfc.Substring(i0, 6);
            if (!Q.es_num(sub1)) return false;

            string reg = "[A-Z,Ñ,&amp;]{3,4}[0-9]{2}[0-1][0-9][0-3][0-9][A-Z,0-9][A-Z,0-9][0-9,A-Z]";
            if (!System.Text.RegularExpressions.Regex.IsMatch(rfc, reg))
                return false;
            char c1 = rfc[rfc.Length - 1];
            if (c1 != 'A' && (c1 < '0' || c1 > '9')) return false;
            return true;
        }
        /// <summary>
        /// Same checks as valida_RFC except that the last character may be any letter or digit the
        /// pattern allows.
        /// </summary>
        public static bool valida_RFC_sin_dv(string rfc)
        {
            if (rfc == "") return false;
            if (rfc.Contains("|")) return false;
            if (rfc.Length < 12 || rfc.Length > 13) return false;
            int i0 = 3;
            if (rfc.Length == 13) i0 = 4;
            string sub1 = rfc.Substring(i0, 6);
            if (!Q.es_num(sub1)) return false;

            string reg = "[A-Z,Ñ,&amp;]{3,4}[0-9]{2}[0-1][0-9][0-3][0-9][A-Z,0-9][A-Z,0-9][0-9,A-Z]";
            if (!System.Text.RegularExpressions.Regex.IsMatch(rfc, reg))
                return false;
            return true;
        }
        #endregion
        #region valida_uuid
        /// <summary>
        /// Checks the 8-4-4-4-12 layout: length 36, hyphens exactly at 8, 13, 18 and 23, and ASCII
        /// letters or digits everywhere else. Any letter passes, not only A-F, in either case, so a
        /// string accepted here can still be refused by new Guid(...) in UuidToBase64Url.
        /// </summary>
        public static bool valida_uuid(string uuid)
        {
            if (uuid == null) return false;
            if (uuid.Length != 36) return false;
            if (uuid[8] != '-') return false;
            if (uuid[13] != '-') return false;
            if (uuid[18] != '-') return false;
            if (uuid[23] != '-') return false;
            int ic = -1;
            foreach (var c1 in uuid)
            {
                char c = c1;
                ic++;
                if (c >= '0' && c <= '9') continue;
                if (c >= 'A' && c <= 'Z') continue;
                if (c >= 'a' && c <= 'z') continue;
                if (c == '-')
                {
                    if (ic == 8 || ic == 13 || ic == 18 || ic == 23) continue;
                }
                return false;
            }
            return true;
        }
        #endregion

        #region quita_email, valida_email, valida_expReg, valida_CLABE
        /// <summary>
        /// Quita caracteres no validos en un email y separa con pipe cuando encuentra
        /// punto y coma o coma o punto y coma.
        /// </summary>
        /// <param name="s1">Email</param>
        /// <returns>Correos o texto vacio</returns>
        public static string quita_email(string s1)
        {
            // Runs of up to three ';' and each ',' become '|', accented vowels, 'ü' and 'ñ' lose
            // their marks, and ! % ^ & * = + : " ' < > ? are removed. Spaces are kept, so "A, B"
            // becomes "A| B". The longer ';' runs are replaced first; in the other order ";;"
            // would give "||".
            if (s1 == "") return "";
            s1 = s1.Replace(";;;", "|");
            s1 = s1.Replace(";;", "|");
            s1 = s1.Replace(";", "|");
            s1 = s1.Replace(",", "|");
            s1 = s1.Replace("ñ", "n");
            s1 = s1.Replace("Ñ", "N");
            s1 = s1.Replace("á", "a");
            s1 = s1.Replace("é", "e");
            s1 = s1.Replace("í", "i");
            s1 = s1.Replace("ó", "o");
            s1 = s1.Replace("ú", "u");
            s1 = s1.Replace("Á", "A");
            s1 = s1.Replace("É", "E");
            s1 = s1.Replace("Í", "I");
            s1 = s1.Replace("Ó", "O");
            s1 = s1.Replace("Ú", "U");
            s1 = s1.Replace("ü", "u");
            s1 = s1.Replace("!", "");
            s1 = s1.Replace("%", "");
            s1 = s1.Replace("^", "");
            s1 = s1.Replace("&", "");
            s1 = s1.Replace("*", "");
            s1 = s1.Replace("=", "");
            s1 = s1.Replace("+", "");
            s1 = s1.Replace(":", "");
            s1 = s1.Replace("\"", "");
            s1 = s1.Replace("'", "");
            s1 = s1.Replace("<", "");
            s1 = s1.Replace(">", "");
            s1 = s1.Replace("?", "");
            return s1;
        }

        /// <summary>
        /// Rejects "", doubled dots, '@' beside '.', '_' or '-', a leading '.' or '@', a trailing
        /// '.', '@', '-' or '_', and any number of '@' other than one. Thirteen non-ASCII code
        /// points are refused before Char.IsLetterOrDigit, which would accept them. Past letters,
        /// digits and . _ - $ %, codes below 48, 58-63, 91-96 and from 123 up fail, so a space (32)
        /// or '|' (124) rejects the address. The domain needs a '.', may not start with one or hold
        /// _, $, %, "-." or ".-", and one specific domain spelling is refused.
        /// </summary>
        public static bool valida_email(string s)
        {
            if (s == "") return false;
            if (!s.Contains("@")) return false;
            if (s.Contains("..")) return false;
            if (s.Contains("@@")) return false;
            if (s.Contains("@.")) return false;
            if (s.Contains(".@")) return false;
            if (s.Contains("_@")) return false;
            if (s.Contains("@_")) return false;
            if (s.Contains("-@")) return false;
            if (s.Contains("@-")) return false;
            if (s[0] == '.') return false;
            int xx = 0;
            char c;
            int x2;
            foreach (var c1 in s)
            {
                c = c1;
                if (c == '@')
                {
                    xx++;
                    continue;
                }
                if (c == 241) return false;
                if (c == 209) return false;
                if (c == 225) return false;
                if (c == 233) return false;
                if (c == 237) return false;
                if (c == 243) return false;
                if (c == 250) return false;
                if (c == 193) return false;
                if (c == 201) return false;
                if (c == 205) return false;
                if (c == 211) return false;
                if (c == 218) return false;
                if (c == 252) return false;

                if (Char.IsLetterOrDigit(c)) continue;
                if (c == '.') continue;
                if (c == '_') continue;
                if (c == '-') continue;
                if (c == '$') continue;
                if (c == '%') continue;
                x2 = c;
                if (x2 >= 123) return false;
                if (x2 < 48) return false;
                if (x2 >= 58 && x2 <= 63) return false;
                if (x2 >= 91 && x2 <= 96) return false;
            }
            if (xx != 1) return false;
            if (s[0] == '@') return false;
            char c2 = s[s.Length - 1];
            if (c2 == '.' || c2 == '@' || c2 == '-' || c2 == '_') return false;
            string[] a1 = s.Split('@');
            if (a1.Length != 2) return false;
            if (!a1[1].Contains(".")) return false;
            if (a1[1].Trim() == "") return false;
            if (a1[1][0] == '.') return false;
            if (a1[1] == "hotmai.com") return false;
            if (a1[1].Contains("_")) return false;
            if (a1[1].Contains("$")) return false;
            if (a1[1].Contains("%")) return false;
             if (a1[1].Contains("-.")) return false;
            if (a1[1].Contains(".-")) return false;
            return true;
        }

        #region valida_expReg
        /// <summary>
        /// Wraps ex1 in ^ and $ so the whole value must match; an invalid pattern throws inside the
        /// try and returns false, like a mismatch. Alternation is not grouped: ex1 "a|b" becomes
        /// "^a|b$", which also accepts "ax" through its first branch. $ also matches just before a
        /// final newline.
        /// </summary>
        public static bool valida_expReg(string ex1, string val)
        {
            try
            {
                var r1 = new System.Text.RegularExpressions.Regex("^" + ex1 + "$");
                var r2 = r1.Match(val);
                if (r2.Success)
                    return true;
            }
            catch (Exception)
            {
            }
            return false;
        }
        #endregion
        #region valida_CLABE
        /// <summary>
        /// Valida digito verificador de campo CLABE
        /// </summary>
        /// <param name="s1">Cadena de 18 caracteres a validar</param>
        public static bool valida_CLABE(string s1)
        {
            // Needs 18 digits with no spaces; the last one, read with Q.toi, must equal CLABE_DV
            // of the first 17.
            if (s1.Length != 18) return false;
            if (s1.Contains(" ")) return false;
            if (!Q.es_num(s1)) return false;
            int iv = Q.toi(s1.Substring(17)); //Digito a validar
            string s2 = s1.Substring(0, 17);
            int iv2 = CLABE_DV(s2);
            if (iv != iv2) return false;
            return true;
        }
        /// <summary>
        /// Calcula digito verificador de campo CLABE
        /// </summary>
        /// <param name="s3">Cadena de 17 caracteres</param>
        /// <returns>Digito verificador</returns>
        public static int CLABE_DV(string s3)
        {
            // Weights 3, 7, 1 repeat over the 17 digits; only the last digit of each product is
            // summed, and the check digit is 10 minus the sum's last digit, or 0 when that is 0.
            // Example: sixteen zeros then 1 puts weight 7 on the 1, the sum is 7, so the digit is
            // 3. The string must hold at least 17 digits, which valida_CLABE ensures.
            int[] pe = new int[] { 3, 7, 1, 3, 7, 1, 3, 7, 1, 3, 7, 1, 3, 7, 1, 3, 7 };
            int i, sum = 0, i1 = 0, i2 = 0;

            for (i = 0; i < 17; i++)
            {
                i2 = (s3[i] - '0') * pe[i];
                i1 = i2 % 10;
                sum += i1;
            }
            sum = sum % 10;
            if (sum == 0) return 0;
            i = 10 - sum;
            return i;
        }
        #endregion
        #endregion
        
        #region get_xml
        /// <summary>
        /// Obtiene el valor de un nodo del XML. Es NO estricto.
        /// </summary>
        /// <param name="xml1">String de contenido de archivo XML</param>
        /// <param name="nodo">Concepto del nodo a buscar</param>
        /// <returns>Devuelve un String con el valor del nodo</returns>
        public static string get_xml(string xml1, string nodo)
        {
            // Plain text search, not XML parsing: finds the first occurrence of nodo anywhere in
            // xml1 and returns what lies between the next two '"' characters. A name that is a
            // prefix of another matches whichever comes first, so "sello" can land on selloSAT and
            // "noCertificado" on noCertificadoSAT. No match gives "", and a missing closing quote
            // returns the rest of the text.
            string val = "";
            int x1 = xml1.IndexOf(nodo);
            if (x1 < 0) return "";
            for (; x1 < xml1.Length; x1++)
            {
                if (xml1[x1] == '"') break;
            }
            x1++;
            for (; x1 < xml1.Length; x1++)
            {
                if (xml1[x1] == '"') break;
                val += xml1[x1];
            }
            // Only "&amp;" is turned back into "&"; other entities stay encoded.
            if (val.Contains("&amp;")) val = val.Replace("&amp;", "&");
            return val;
        }
        /// <summary>
        /// Obtiene el valor de un nodo del XML. Es estricto.
        /// </summary>
        /// <param name="xml1">String de contenido de archivo XML</param>
        /// <param name="nodo">Concepto del nodo a buscar</param>
        /// <returns>Devuelve un String con el valor del nodo</returns>
        public static string get_xml_val2(string xml1, string nodo)
        {
            // Returns the text between the first '>' after the first occurrence of nodo and the
            // next '<', which is an element's content when nodo is its start-tag name. Entities
            // are left encoded, and a missing name returns "".
            string val = "";
            int x1 = xml1.IndexOf(nodo);
            if (x1 < 0) return "";
            for (; x1 < xml1.Length; x1++)
            {
                if (xml1[x1] == '>') break;
            }
            x1++;
            for (; x1 < xml1.Length; x1++)
            {
                if (xml1[x1] == '<') break;
                val += xml1[x1];
            }
            return val;
        }
        #endregion

        #region gen_xml_timbre10, gen_cadena_tim, get_timbre, add_timbre(3), get_nodoTimbre
        /// <summary>
        /// Builds a version 1.0 stamp element as text with lower-case attribute names and a schema
        /// location, declaring xsi through XmlnsXsiAttribute. Values are inserted without escaping,
        /// so they must not contain '"', '&lt;' or '&amp;'. Failures return "@@@" plus the
        /// exception text, the marker add_timbre_cfdi and gen_timbre11 also use.
        /// </summary>
        public static string gen_xml_timbre10(string uuid, DateTime fecha_sat,
                 string sello_orig, string serie_sat, string sello_sat)
        {
            try
            {
                StringBuilder sb = new StringBuilder();
                sb.Append("<tfd:TimbreFiscalDigital xmlns:tfd=\"http://www.sat.gob.mx/TimbreFiscalDigital\" ");
                sb.Append("xsi:schemaLocation=\"http://www.sat.gob.mx/TimbreFiscalDigital http://www.sat.gob.mx/TimbreFiscalDigital/TimbreFiscalDigital.xsd\" ");
                sb.Append(XmlnsXsiAttribute);
                sb.Append(" version=\"1.0\" UUID=\"");
                sb.Append(uuid);
                sb.Append("\" FechaTimbrado=\"");
                sb.Append(fecha_xml(fecha_sat));
                sb.Append("\"");
                sb.Append(" selloCFD=\"");
                sb.Append(sello_orig);
                sb.Append("\" noCertificadoSAT=\"");
                sb.Append(serie_sat);
                sb.Append("\"");
                sb.Append(" selloSAT=\"");
                sb.Append(sello_sat);
                sb.Append("\" />\n");

                return sb.ToString();
            }
            catch (Exception exp)
            {
                return "@@@" + exp.ToString();
            }
        }

        /// <summary>
        /// Version 1.0 pipe string: uuid U, time T, seal S and certificate C give
        /// "||1.0|U|T|S|C||", with T from fecha_xml. Fields are not filtered, so a '|' inside one
        /// adds a field.
        /// </summary>
        public static string gen_cadena_tim(string uuid, DateTime dt2, string sello_orig, string cert_sat)
        {
            StringBuilder s1 = new StringBuilder(2000);
            s1.Append("||1.0|");
            s1.Append(uuid);
            s1.Append("|");
            s1.Append(fecha_xml(dt2));
            s1.Append("|");
            s1.Append(sello_orig);
            s1.Append("|");
            s1.Append(cert_sat);
            s1.Append("||");
            return s1.ToString();
        }

        /// <summary>
        /// Fills the 1.0 stamp values by get_xml text search and rebuilds the pipe string from
        /// them. Because "sello" and "noCertificado" are prefixes of other attribute names, each
        /// returns whichever matching name comes first in xml1. A missing FechaTimbrado leaves
        /// str_dt's year-1900 default in place of the DateTime.Now placeholder.
        /// </summary>
        public static void get_timbre(string xml1, out string uuid, out DateTime fecha_timbre,
                                out string sello_sat, out string serie_sat, out string sello_orig,
                                out string cadena_tim,out string serie_cer)
        {
            uuid = "";
            fecha_timbre = DateTime.Now;
            sello_sat = "";
            serie_sat = "";
            sello_orig = "";
            cadena_tim = "";
            serie_cer = "";
            uuid = get_xml(xml1, "UUID");
            fecha_timbre = str_dt(get_xml(xml1, "FechaTimbrado"));
            sello_sat = get_xml(xml1, "selloSAT");
            serie_sat = get_xml(xml1, "noCertificadoSAT");
            sello_orig = get_xml(xml1, "sello");
            serie_cer = get_xml(xml1, "noCertificado");
            // The pipe string is built with serie_sat (noCertificadoSAT), not serie_cer.
            cadena_tim = gen_cadena_tim(uuid, fecha_timbre, sello_orig,serie_sat);
        }

        /// <summary>
        /// Chooses the insertion by searching the text: a document already containing
        /// "&lt;tfd:TimbreFiscalDigital" comes back unchanged, "&lt;retenciones:Retenciones" goes
        /// to the string-based add_timbre_reten, "&lt;cfdi:Comprobante" to the DOM-based
        /// add_timbre_cfdi, and anything else gives "". Callers therefore see the input itself, a
        /// new document, "" or an "@@@" error text.
        /// </summary>
        public static string add_timbre(string xml1, string tim_xml)
        {
            if (xml1.Contains("<tfd:TimbreFiscalDigital")) return xml1;
            if (xml1.Contains("<retenciones:Retenciones"))
            {
                return add_timbre_reten(xml1, tim_xml);
            }
            else if (xml1.Contains("<cfdi:Comprobante"))
            {
                return add_timbre_cfdi(xml1, tim_xml);
            }
            return "";
        }


        /// <summary>
        /// Loads xml1 with whitespace kept, parses tim_xml into a fragment and appends it as the
        /// last child of cfdi:Complemento, creating that element as the last child of
        /// cfdi:Comprobante when absent. Only the CFDI 3 namespace is mapped, so a Comprobante in
        /// any other namespace is not found and "" comes back. The result is OuterXml, so its
        /// formatting follows XmlDocument's serialisation rather than the input text; parse errors
        /// return "@@@" plus the exception.
        /// </summary>
        public static string add_timbre_cfdi(string xml1, string tim_xml)
        {
            try
            {
                System.Xml.XmlDocument xml2=new System.Xml.XmlDocument();
                xml2.PreserveWhitespace = true;
                xml2.LoadXml(xml1);
                System.Xml.XmlNamespaceManager nsmgr = new System.Xml.XmlNamespaceManager(xml2.NameTable);
                nsmgr.AddNamespace("cfdi", "http://www.sat.gob.mx/cfd/3");
                System.Xml.XmlNode complemento = xml2.SelectSingleNode("//cfdi:Comprobante/cfdi:Complemento", nsmgr);
                System.Xml.XmlDocumentFragment nodofr = xml2.CreateDocumentFragment();
                nodofr.InnerXml = tim_xml;
                if (complemento != null)
                {
                    complemento.AppendChild(nodofr);
                }
                else
                {
                    System.Xml.XmlNode nodo =xml2.CreateNode(System.Xml.XmlNodeType.Element, "cfdi", "Complemento", "http://www.sat.gob.mx/cfd/3");
                    nodo.AppendChild(nodofr);
                    System.Xml.XmlNode comprobante = xml2.SelectSingleNode("//cfdi:Comprobante", nsmgr);
                    if (comprobante != null)
                    {
                        comprobante.AppendChild(nodo);
                    }
                    else
                    {
                        return "";
                    }
                }
                return xml2.OuterXml;
            }
            catch (Exception exp)
            {
                return "@@@" + exp.ToString();
            }
        }
        /// <summary>
        /// Edits retention documents as text, so the prefix must be literally "retenciones:". An
        /// empty self-closing Complemento, with or without a space before "/&gt;", is removed
        /// first; the stamp then goes just before an existing "&lt;/retenciones:Complemento&gt;",
        /// or wrapped in a new Complemento just before "&lt;/retenciones:Retenciones&gt;". A
        /// missing closing tag gives "", and newlines surround the inserted text.
        /// </summary>
        public static string add_timbre_reten(string xml1, string tim_xml)
        {
            try
            {
                if (xml1.Contains("<tfd:TimbreFiscalDigital")) return xml1;
                if (xml1.Contains("<retenciones:Complemento/>")) xml1 = xml1.Replace("<retenciones:Complemento/>", "");
                if (xml1.Contains("<retenciones:Complemento />")) xml1 = xml1.Replace("<retenciones:Complemento />", "");
                int i;
                StringBuilder sb = new StringBuilder(xml1);
                if (xml1.Contains("<retenciones:Complemento"))
                {
                    i = xml1.IndexOf("</retenciones:Complemento>");
                    if (i < 0) return "";
                    sb.Insert(i, "\n" + tim_xml + "\n"); 
                    return sb.ToString();
                }
                string s1 = "<retenciones:Complemento>" + tim_xml + "</retenciones:Complemento>";
                i = xml1.IndexOf("</retenciones:Retenciones>");
                if (i < 0) return "";
                sb.Insert(i, "\n" + s1 + "\n");
                return sb.ToString();
            }
            catch (Exception exp)
            {
                return "@@@" + exp.ToString();
            }
        }
        /// <summary>
        /// Returns "" and sets nodo_tim to the stamp element's markup only when exactly one
        /// tfd:TimbreFiscalDigital sits directly under cfdi:Comprobante/cfdi:Complemento. None or
        /// more than one returns a message; a document without Complemento, or text that does not
        /// parse, returns "@@@" with the exception text, since SelectNodes is then called on null.
        /// </summary>
        public static string get_nodoTimbre(string xml1,out string nodo_tim)
        {
            nodo_tim = "";
            try
            {
                System.Xml.XmlDocument xml2 = new System.Xml.XmlDocument();
                xml2.PreserveWhitespace = true;
                xml2.LoadXml(xml1);
                System.Xml.XmlNamespaceManager nsmgr = new System.Xml.XmlNamespaceManager(xml2.NameTable);
                nsmgr.AddNamespace("cfdi", "http://www.sat.gob.mx/cfd/3");
                nsmgr.AddNamespace("tfd", "http://www.sat.gob.mx/TimbreFiscalDigital");
                System.Xml.XmlNode complemento = xml2.SelectSingleNode("//cfdi:Comprobante/cfdi:Complemento", nsmgr);
                System.Xml.XmlNodeList lind = complemento.SelectNodes("./tfd:TimbreFiscalDigital", nsmgr);
                System.Xml.XmlNode nodo1 = null;
                if (lind.Count>0)
                {
                    if (lind.Count>1) return "Hay mas de un Complemento de Timbre Fiscal";
                    nodo1=lind[0];
                    nodo_tim=nodo1.OuterXml;
                    return "";
                }
                return "No hay nodo timbre Fiscal";
            }
            catch (Exception exp)
            {
                return "@@@" + exp.ToString();
            }
        }
        #endregion
        #region Timbres 1.1

        #region gen_timbre11, gen_cadena_tim11, get_timbre11
        /// <summary>
        /// Genera texto de complemento del timbre para agragar a XML correspondiente
        /// En especifico para la version 1.1
        /// </summary>
        /// <param name="uuid">UUID con el que retornó timbrado el SAT</param>
        /// <param name="fecha_sat">Fecha que respondió el SAT de timbrado</param>
        /// <param name="rfcPAC">RFC del PAC que generó el timbre fiscal</param>
        /// <param name="sello_orig">Sello original del emisor con el que se timbró</param>
        /// <param name="serie_sat">Serie de certificado del SAT</param>
        /// <param name="sello_sat">Sello digital, retornado por el SAT</param>
        /// <param name="leyenda1">Elemento opcional. Solo se utiliza para Comprobantes de retenciones en versión 1.1</param>
        public static string gen_timbre11(string uuid, DateTime fecha_sat,
                                      string rfcPAC, string sello_orig,
                                      string serie_sat, string sello_sat,
                                      string leyenda1)
        {
            // Checks the inputs before building the version 1.1 stamp: an optional leyenda of 12
            // to 150 characters without '|', an RFC passing valida_RFC, a UUID passing
            // valida_uuid, and a certificate number of length 20 that passes Q.es_num. Each
            // rejection returns text starting with "@@@", the same marker as a caught exception.
            // Attribute names are capitalised and Leyenda appears only when given; seals and
            // leyenda are written without XML escaping.
            if (leyenda1 != "")
            {
                if (leyenda1.Contains("|")) return "@@@Leyenda tiene pipe";
                if (leyenda1.Length < 12 || leyenda1.Length > 150)
                    return "@@@Leyenda longitud invalida";
            }

            if (!valida_RFC(rfcPAC))
                return "@@@ RFC invalido";
            if (!valida_uuid(uuid))
                return "@@@ UUID invalida";
            if (serie_sat.Length != 20 || !Q.es_num(serie_sat))
                return "@@@ seria sat invalida";
            try
            {
                StringBuilder s1 = new StringBuilder();
                s1.Append("<tfd:TimbreFiscalDigital xmlns:tfd=\"http://www.sat.gob.mx/TimbreFiscalDigital\" ");
                s1.Append("xsi:schemaLocation=\"http://www.sat.gob.mx/TimbreFiscalDigital http://www.sat.gob.mx/sitio_internet/cfd/TimbreFiscalDigital/TimbreFiscalDigitalv11.xsd\" ");
                s1.Append(XmlnsXsiAttribute);
                s1.Append(" Version=\"1.1\" ");
                s1.Append("UUID=\"");
                s1.Append(uuid);
                s1.Append("\" ");
                s1.Append("FechaTimbrado=\"");
                s1.Append(fecha_xml(fecha_sat));
                s1.Append("\" ");
                s1.Append("RfcProvCertif=\"");
                s1.Append(rfcPAC);
                s1.Append("\" ");
                if (leyenda1 != "")
                {
                    s1.Append("Leyenda=\"");
                    s1.Append(leyenda1);
                    s1.Append("\" ");
                }
                s1.Append("SelloCFD=\"");
                s1.Append(sello_orig);
                s1.Append("\" ");
                s1.Append("NoCertificadoSAT=\"");
                s1.Append(serie_sat);
                s1.Append("\" ");
                s1.Append("SelloSAT=\"");
                s1.Append(sello_sat);
                s1.Append("\" ");
                s1.Append(" />\n");
                return s1.ToString();
            }
            catch (Exception exp)
            {
                return "@@@" + exp.ToString();
            }
        }

        /// <summary>
        /// Reads the 1.1 stamp attributes from nodo_timbre by get_xml text search and builds the
        /// pipe string from them; the first occurrence of each name wins, so passing only the stamp
        /// element keeps matches from the rest of a document out.
        /// </summary>
        public static string gen_cadena_tim11(string nodo_timbre)
        {
            string uuid, sello_orig, serie_sat, sello_sat;
            string rfcPac, leyenda1;
            DateTime fecha_timbre;
            get_timbre11(nodo_timbre,out uuid, out fecha_timbre, out sello_sat, out serie_sat, out
                sello_orig,out rfcPac,out leyenda1);
            return gen_cadena_tim11(uuid, fecha_timbre, 
                       rfcPac, sello_orig, serie_sat,
                       sello_sat, leyenda1);
        }
        /// <summary>
        /// Genera la cadena del timbre que integra timbre fiscal digital
        /// </summary>
        /// <param name="uuid">UUID retornado por SAT</param>
        /// <param name="fecha_sat">Fecha que respondió el SAT de timbrado</param>
        /// <param name="rfcPAC">RFC del PAC que generó el timbre fiscal</param>
        /// <param name="sello_orig">Sello original del emisor con el que se timbró</param>
        /// <param name="serie_sat">Serie de certificado del SAT</param>
        /// <param name="sello_sat">Sello digital, retornado por el SAT</param>
        /// <param name="leyenda1">Leyenda en el TimbreFiscalDigital. Solo se utiliza para Comprobantes de retenciones en versión 1.1</param>
        public static string gen_cadena_tim11(string uuid, DateTime fecha_sat,
                                      string rfcPAC, string sello_orig,
                                      string serie_sat, string sello_sat,
                                      string leyenda1)
        {
            // Builds "||1.1|uuid|time|rfcPAC|[leyenda|]selloCFD|certificate||"; sello_sat is
            // accepted but not written. Each whitespace run in leyenda becomes one space and the
            // ends are trimmed, and the field with its separator is left out when leyenda is "" or
            // only whitespace. Example: U, T, R, no leyenda, S and N give "||1.1|U|T|R|S|N||".
            if (leyenda1 != "")
            {
                leyenda1 = System.Text.RegularExpressions.Regex.Replace(leyenda1, @"\s+", " ");
                leyenda1=leyenda1.Trim();
            }
            StringBuilder s1 = new StringBuilder(2000);
            s1.Append("||1.1|");
            s1.Append(uuid);
            s1.Append("|");
            s1.Append(fecha_xml(fecha_sat));
            s1.Append("|");
            s1.Append(rfcPAC);
            s1.Append("|");
            if (leyenda1 != "")
            {
                s1.Append(leyenda1);
                s1.Append("|");
            }
            s1.Append(sello_orig);
            s1.Append("|");
            s1.Append(serie_sat);
            s1.Append("||");
            return s1.ToString();
        }

        /// <summary>
        /// Version 1.1 counterpart of get_timbre with capitalised names; SelloCFD and SelloSAT
        /// differ before their ends, so neither search swallows the other, but UUID and Leyenda
        /// still take the first match anywhere in xml1. A missing FechaTimbrado gives str_dt's
        /// year-1900 default.
        /// </summary>
        public static void get_timbre11(string xml1, out string uuid, out DateTime fecha_timbre,
                                out string sello_sat, out string serie_sat, out string sello_orig,
                                out string rfcPac, out string leyenda1)
        {
            uuid = "";
            fecha_timbre = DateTime.Now;
            sello_sat = "";
            serie_sat = "";
            sello_orig = "";
            rfcPac = "";
            leyenda1 = "";
            uuid = get_xml(xml1, "UUID");
            fecha_timbre = str_dt(get_xml(xml1, "FechaTimbrado"));
            sello_sat = get_xml(xml1, "SelloSAT");
            serie_sat = get_xml(xml1, "NoCertificadoSAT");
            sello_orig = get_xml(xml1, "SelloCFD");
            rfcPac = get_xml(xml1, "RfcProvCertif");
            leyenda1 = get_xml(xml1, "Leyenda");
        }
        #endregion
        #endregion
        #endregion

        #region ReadLcoCertificate, lco_validaRfc, lco_valida, lco_get_cert, lco_obligacion
        /// <summary>
        /// Lee lista de contribuyentes, por RFC y Numero Certificado
        /// </summary>
        public static string ReadLcoCertificate(lib_ss.ss e2, string rfc, string num_cert,
                     out string obliga, out string status, out DateTime inicia, out DateTime termina)
        {
            // Looks up rfc, upper-cased, and num_cert, as given, in efact_lco.cert_validos and
            // copies obligations, status and validity dates from the first row fetched, in the
            // order reader2, fetch2, asign2 reads, close2. With no row it closes the reader and
            // counts rows for the RFC alone to choose the message: 402 when the RFC is absent, 306
            // when only the certificate is. A reader2 failure returns "ERR " plus its text, and
            // the date outputs keep DateTime.Now when nothing is found.
            obliga = ""; status = ""; inicia = DateTime.Now;
            termina = DateTime.Now;
            rfc = rfc.ToUpper();
            string sql = "select *  from efact_lco.cert_validos where rv_rfc=" + Q.sql(rfc)
                     + " and rv_num_cert=" + Q.sql(num_cert);
            string s = "";
            s = e2.reader2(sql);
            if (s != "")
                return "ERR " + s;
            if (!e2.fetch2())
            {
                e2.close2();
                int i = e2.sql_num("select count(*) from efact_lco.cert_validos where rv_rfc=" + Q.sql(rfc));
                if (i <= 0)
                {
                    return "402  RFC no esta en Lista de Contribuyentes  " + rfc;
                }
                else
                {
                    return "306 RFC " + rfc + " no tiene ese Numero Certificado " + num_cert + " en Lista de Contribuyentes";
                }
            }
            obliga = e2.asign2("rv_obligaciones");
            status = e2.asign2("rv_status");
            inicia = e2.asign2_dt("rv_inicia");
            termina = e2.asign2_dt("rv_termina");
            e2.close2();
            return "";
        }
        /// <summary>
        /// Si el RFC esta en Lista de Contribuyentes regresa verdadero
        /// </summary>
        public static bool lco_validaRfc(lib_ss.ss e2, string rfc)
        {
            // True when at least one cert_validos row has the upper-cased RFC, whatever its status
            // or obligations.
            rfc = rfc.ToUpper();
            int i = e2.sql_num("select count(*) from efact_lco.cert_validos where rv_rfc=" + Q.sql(rfc));
            if (i <= 0)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// valida Lista del SAT
        /// </summary>
        public static string lco_valida(lib_ss.ss e2, string rfc, string num_cert, DateTime dt1)
        {
            // Checks in a fixed order and returns the first failure: 909 for a non-numeric
            // certificate number, then ReadLcoCertificate's 402, 306 or ERR text, 803 when
            // rv_obligaciones is not "1", 304 for status C, R or anything other than A, and 305
            // when dt1 falls outside inicia to termina, both ends included and compared with time
            // of day. The numeric prefixes match codes in err_sat's table. "" means every check
            // passed.
            string s, obliga="", status="";
            DateTime inicia, termina;
            rfc = rfc.ToUpper();
            if (!Q.es_num(num_cert)) return "909 Numero Certficado Invalido " + num_cert;
            s = ReadLcoCertificate(e2, rfc, num_cert, out obliga, out status, out inicia, out termina);
            if (s != "") return s;
            if (obliga != "1")
            {
                return "803 RFC no tiene Obligacion de CFDI  " + rfc;
            }
            if (status == "C")
            {
                return "304 Certificado Caduco  " + rfc + "  " + num_cert;
            }
            if (status == "R")
            {
                return "304 Certificado Revocado  " + rfc + "  " + num_cert;
            }
            if (status != "A")
            {
                return "304 Certificado no activo en lista de del SAT  " + rfc + "  " + num_cert;
            }
            if (dt1 < inicia || dt1 > termina)
            {
                return "305 Certificado " + num_cert + " de "
                 + rfc + "  Fecha emision fuera vigencia del Certificado";
            }
            return "";
        }
        /// <summary>
        /// Returns the certificate number of one active row for the RFC; with several active rows
        /// the query has no ORDER BY, so the database decides which one comes back.
        /// </summary>
        public static string lco_get_cert(lib_ss.ss e2, string rfc)
        {
            rfc = rfc.ToUpper();
            string s=e2.sql_chr("select rv_num_cert from efact_lco.cert_validos where rv_rfc="+Q.sql(rfc)
                +" and rv_status='A' limit 1");
            return s;
        }
        /// <summary>
        /// Si el RFC esta en lista del SAT y su obligacion es emitir CFDI
        /// </summary>
        public static bool lco_obligacion(lib_ss.ss e2, string rfc)
        {
            // True only when the RFC has an active ('A') row with rv_obligaciones '1'; the first
            // count returns false early for an RFC with no rows at all.
            int i;
            rfc = rfc.ToUpper();
            i = e2.sql_num("select count(*) from efact_lco.cert_validos where rv_rfc=" + Q.sql(rfc));
            if (i <= 0) return false;
            i = e2.sql_num("select count(*) from efact_lco.cert_validos where rv_rfc=" + Q.sql(rfc)
                    + " and rv_obligaciones='1' and rv_status='A' ");
            if (i <= 0) return false;
            return true;
        }
        #endregion

        #region err_sat
        /// <summary>
        /// Turns a result code given as text into its Spanish description; an unknown code comes
        /// back unchanged, so the result is "" only when in1 is.
        /// </summary>
        public static string err_sat(string in1)
        {
            switch (in1)
            {
                case "201": return "Folio Fiscal Cancelado Exitosamente";
                case "202": return "Folio Fiscal Previamente cancelado";
                case "203": return "Folio Fiscal no corresponde a RFC Emisor y de quien solicita Cancelacion";
                case "205": return "Folio Fiscal no existe";
                case "300": return "Usuario con que se quiere conectar es invalido";
                case "301": return "XML mal formado";
                case "302": return "Sello mal formado o Invalido";
                case "303": return "Sello no corresponde al emisor";
                case "304": return "Certificado revocado o caduco";
                case "305": return "Fecha emision no esta dentro de vigencia CSD emisor";
                case "306": return "Certificado no es tipo CSD ( puede ser FIEL)";
                case "307": return "CFDI contiene timbre previo";
                case "308": return "Certificado no expedido por SAT";
                case "401": return "Fecha y hora de generacion fuera de rango (72 horas)";
                case "402": return "RFC emisor no se encuentra en regimen contribuyentes";
                case "403": return "Fecha emision no es posterior a 2011-01-01";
                case "501": return "Autenticacion invalida";
                case "502": return "Comprobante no encontrado";
                case "503": return "Metadatos recibidos invalidos";
                case "504": return "Estructura CFD invalida";
                case "505": return "Metadatos no corresponden al emisor";
                case "506": return "Timbre ya existe";
                case "507": return "CFD ha sido perviamente cancelado";
                case "508": return "PAC que envia es distinto a PAC que certifica";
                case "509": return "CFDI no cuenta con datos minimos";
                case "510": return "Sello de Certificacion Invalido";
                case "511": return "Sello Comprobante Invalido";
                case "512": return "TFD no valido";
                case "513": return "Version no vigente";
                case "514": return "Comprobante Extenporaneo por Vigencia Version";
                case "601": return "Informacion para buscar CFD invalida";
                case "602": return "CFD que desea descargar no existe";
            }
            return in1;
        }
        #endregion

        #region regimenes_fiscales
        /// <summary>
        /// Builds a new dictionary on every call, so callers may change it freely; the "" key maps
        /// to the undefined label, so an unset code can be looked up without a
        /// KeyNotFoundException.
        /// </summary>
        public static Dictionary<string, string> regimenes_fiscales()
        {
            Dictionary<string, string> d1 = new Dictionary<string, string>();
            d1.Add("", "No Definido");
            d1.Add("PM1", "Régimen General de Ley Personas Morales");
            d1.Add("PM2", "Régimen de las personas morales con fines no lucrativos");
            d1.Add("PM3", "Regimen de sociedades cooperativas de producción");
            d1.Add("PM4", "Régimen de consolidación fiscal");
            d1.Add("PM5", "Régimen simplificado de Persona Moral");
            d1.Add("PF1", "Regimen Ingresos por actividades empresariales y profesionales Persona Fisica");
            d1.Add("PF2", "Regimen Intermedio de las personas físicas con actividades empresariales");
            d1.Add("PF3", "Regimen Ingresos por arrendamiento y general por otorgar el uso o goce temporal de bienes inmuebles Persona Fisica");
            d1.Add("PF4", "Regimen Ingresos por enajenación de bienes Persona Fisica");
            d1.Add("PF5", "Regimen Ingresos por adquisición de bienes Persona Fisica");
            d1.Add("PF6", "Regimen Ingresos por intereses Persona Fisica");
            d1.Add("PF7", "Regimen Ingresos por la obtención de premios Persona Fisica");
            d1.Add("PF8", "Regimen Ingresos por dividendos y en general por las ganancias distribuidas por personas morales para Persona Fisica");
            d1.Add("PF9", "Regimen Demás ingresos que obtengan personas físicas");
            d1.Add("PF0", "Regimen de Incorporacion Fiscal");
            d1.Add("PFA", "Regimen de Actividades Agrícolas, Ganaderas, Silvícolas y Pesqueras");

            return d1;
        }
        #endregion

        #region servers
        #region servers_ip
        /// <summary>
        /// Reads every row of efact0.servers ordered by svr_num into serv3 entries. If reader2
        /// reports an error, e2 is disposed, the error goes to log3, and a built-in list of eight
        /// servers is returned instead, so the caller's e2 is unusable after that path.
        /// </summary>
        public static List<serv3> servers_ip(lib_ss.ss e2)
        {
            List<serv3> ls = new List<serv3>();
            string sql = "select * from efact0.servers order by svr_num";
            sql = e2.reader2(sql);
            if (sql != "")
            {
                e2.Dispose();
                log3("lib_r", "Error Servidores reader2 " + sql);
            }
            else
            {
                while (true)
                {
                    if (!e2.fetch2())
                    {
                        break;
                    }
                    string num = e2.asign2("svr_num");
                    string nombre = e2.asign2("svr_nom");
                    string ip = e2.asign2("svr_ip");
                    string tipo = e2.asign2("svr_tipo");

                    ls.Add(serv3.Create(num, nombre, ip, tipo));
                }
                e2.close2();
                return ls;
            }
            ls.Add(serv3.Create("01", "srv01", "10.1.1.106", "TIM"));
            ls.Add(serv3.Create("02", "srv02", "10.1.1.107", "TIM"));
            ls.Add(serv3.Create("03", "srv03", "10.1.1.112", "TIM"));
            ls.Add(serv3.Create("12", "srv12", "10.1.1.118", "TIM"));
            ls.Add(serv3.Create("06", "srv06", "10.1.1.122", "TIM"));
            ls.Add(serv3.Create("07", "srv07", "10.1.1.123", "TIM"));
            ls.Add(serv3.Create("08", "srv08", "10.1.1.108", "CAN"));
            ls.Add(serv3.Create("10", "srv10", "10.1.1.10", "PRU"));
            return ls;
        }
        #endregion
        /// <summary>
        /// Appends the svr_ip of each matching row to servers. tipo2 is pasted after WHERE as raw
        /// SQL, for example svr_tipo='TIM'. The table has no schema prefix, unlike servers_ip, so
        /// it resolves against the schema e2 currently uses. A reader2 error is logged under
        /// ser_empresa and leaves servers unchanged.
        /// </summary>
        public static void servidores(lib_ss.ss e2, string tipo2, List<string> servers)
        {
            string sql = "select * from servers where  " + tipo2;
            sql = e2.reader2(sql);
            if (sql != "")
            {
                log3("ser_empresa", "Error Servidores reader2 " + sql);
                return;
            }
            while (true)
            {
                if (!e2.fetch2())
                {
                    break;
                }
                string num = e2.asign2("svr_num");
                string nombre = e2.asign2("svr_nom");
                string ip = e2.asign2("svr_ip");
                string tipo = e2.asign2("svr_tipo");
                servers.Add(ip);
            }
            e2.close2();
        }
        /// <summary>
        /// Runs the full servers_ip query on every call and returns the Address of the first entry
        /// whose num equals svr exactly, so "1" does not match "01"; "" when none does. On a read
        /// error the built-in list is searched and e2 is left disposed.
        /// </summary>
        public static string server_ip(lib_ss.ss e2, string svr)
        {
            foreach (serv3 x in servers_ip(e2))
            {
                if (x.num == svr) return x.Address;
            }
            return "";
        }
        /// <summary>
        /// Returns a fixed address without consulting servers_ip or the servers table.
        /// </summary>
        public static string server_cancelar()
        {
            return "10.1.1.108";
        }
        #endregion
    }
}
