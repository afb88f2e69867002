/*
 * Stores fixed code catalogs, each a string array of "key|description" entries, and gives each
 * catalog a pair of lookups: one reports whether a key exists, the other returns its description
 * or an empty string. Every lookup walks its array in order, splits each entry on '|' and compares
 * the caller's key with the part before it as an exact string, so leading zeros, letter case and
 * spaces must match the table. The arrays are public, static and writable, and the lookups read
 * whatever they hold at call time, with no index or cache in between. One extra rule,
 * bancos_vigencia, rejects a few bank keys for dates after a fixed cutoff and does not consult the
 * tables at all.
 */
using lib_q;
using System;
using System.Data.SqlClient;

namespace lib_nomina12
{
    /// <summary>
    /// Holds no instance state: every catalog and lookup is static, so all callers share the same
    /// arrays and call the methods through the class name.
    /// </summary>
    public class Nomina12
    {

        //**************************************
        //     BANCOS
        //**************************************

        public static String[] bancos = {
            "002|BANAMEX",
            "006|BANCOMEXT",
            "009|BANOBRAS",
            "012|BBVA BANCOMER",
            "014|SANTANDER",
            "019|BANJERCITO",
            "021|HSBC",
            "030|BAJIO",
            "032|IXE", //Baja vigencia 13-agosto-2017
            "036|INBURSA",
            "037|INTERACCIONES",
            "042|MIFEL",
            "044|SCOTIABANK",
            "058|BANREGIO",
            "059|INVEX",
            "060|BANSI",
            "062|AFIRME",
            "072|BANORTE/IXE",
            "102|THE ROYAL BANK",
            "103|AMERICAN EXPRESS",
            "106|BAMSA",
            "108|TOKYO",
            "110|JP MORGAN",
            "112|BMONEX",
            "113|VE POR MAS",
            "116|ING",
            "124|DEUTSCHE",
            "126|CREDIT SUISSE",
            "127|AZTECA",
            "128|AUTOFIN",
            "129|BARCLAYS",
            "130|COMPARTAMOS",
            "131|BANCO FAMSA",
            "132|BMULTIVA",
            "133|ACTINVER",
            "134|WAL-MART",
            "135|NAFIN",
            "136|INTERCAM",
            "137|BANCOPPEL",
            "138|ABC CAPITAL",
            "139|UBS BANK",
            "140|CONSUBANCO",
            "141|VOLKSWAGEN",
            "143|CIBANCO",
            "145|BBASE",
            "147|BANKAOOL",
            "148|PAGATODO",
            "149|FORJADORES",
            "150|INMOBILIARIO",
            "151|DONDÉ",
            "152|BANCREA",
            "153|PROGRESO",
            "154|FINTERRA",
            "155|ICBC",
            "156|SABADELL",
            "157|SHINHAN",
            "158|MIZUHO BANK",
            "159|BANK OF CHINA",
            "160|BANCO S3",
            "166|BANSEFI",
            "168|HIPOTECARIA FEDERAL",
            "600|MONEXCB",
            "601|GBM",
            "602|MASARI",
            "605|VALUE",
            "606|ESTRUCTURADORES",
            "607|TIBER",
            "608|VECTOR",
            "610|B&B",
            "614|ACCIVAL",
            "615|MERRILL LYNCH",
            "616|FINAMEX",
            "617|VALMEX",
            "618|UNICA",
            "619|MAPFRE",
            "620|PROFUTURO",
            "621|CB ACTINVER",
            "622|OACTIN",
            "623|SKANDIA",
            "626|CBDEUTSCHE",
            "627|ZURICH",
            "628|ZURICHVI",
            "629|SU CASITA",
            "630|CB INTERCAM",
            "631|CI BOLSA",
            "632|BULLTICK CB",
            "633|STERLING",
            "634|FINCOMUN",
            "636|HDI SEGUROS",
            "637|ORDER",
            "638|AKALA",
            "640|CB JPMORGAN",
            "642|REFORMA",
            "646|STP",
            "647|TELECOMM",
            "648|EVERCORE",
            "649|SKANDIA",
            "651|SEGMTY",
            "652|ASEA",
            "653|KUSPIT",
            "655|SOFIEXPRESS",
            "656|UNAGRA",
            "659|OPCIONES EMPRESARIALES DEL NOROESTE",
            "670|LIBERTAD",
            "901|CLS",
            "902|INDEVAL"
        };

        /// <summary>
        /// Returns true at the first entry whose key equals cve and false once every entry has been
        /// checked without a match. The test is ordinal, case-sensitive string equality, so "002"
        /// matches the first entry but "2", "02" or " 002" do not; a null cve equals no key and
        /// yields false instead of throwing.
        /// </summary>
        public static bool bancos_valida(String cve)
        {
            // Reused on every pass; after the split it holds the key at index 0 and the name at
            // index 1.
            String[] par = null;
            foreach (var item in bancos)
            {
                // The split is redone for every entry on every call, and an entry without a '|'
                // would be compared by its whole text.
                par = item.Split('|');
                // First match wins, so a repeated key would make the later entry unreachable;
                // repeated names, such as SKANDIA under 623 and 649, do not matter because only
                // keys are compared.
                if (cve == par[0]) return true;
            }
            // Reached for any key not in the table, including null.
            return false;
        }

        /// <summary>
        /// Answers only the date question, not whether cve exists: any key for which the Q.dentro
        /// test fails, including keys absent from bancos, returns true. For keys that pass that
        /// test, f must not be later than the cutoff built below.
        /// </summary>
        public static bool bancos_vigencia(String cve, DateTime f)
        {
            // Passes cve together with a comma-separated list of three keys that all appear in
            // bancos; the date check below runs only when this call returns true.
            if (Q.dentro(cve, "032,116,134"))
            {
                // Strict comparison against midnight of the cutoff day: f exactly at that midnight
                // still returns true, but a later time on the same day, such as 10:00, is already
                // greater and returns false.
                if (f > new DateTime(2017, 08, 13)) return false;
            }
            // Reached for keys outside the branch and for dates on or before the cutoff.
            return true;
        }

        /// <summary>
        /// Returns the text after the '|' of the first entry whose key equals cve; for example
        /// "072" gives "BANORTE/IXE", with the '/' kept because only '|' splits. An unknown or null
        /// key gives an empty string, so use bancos_valida when a missing key must be told apart
        /// from a result.
        /// </summary>
        public static String bancos_desc(String cve)
        {
            String[] par = null;
            foreach (var item in bancos)
            {
                // Same split as in bancos_valida; a name containing a second '|' would be cut at
                // it, since only par[1] is returned.
                par = item.Split('|');
                if (cve == par[0]) return par[1];
            }
            // Empty string, not null, so callers can concatenate or display the result without a
            // null check.
            return "";
        }

        //**************************************
        //     ORIGEN_RECURSO
        //**************************************

        public static String[] origen_recurso = {
            "IP|Ingresos propios",
            "IF|Ingreso federales",
            "IM|Ingresos mixtos"
        };

        /// <summary>
        /// Same exact scan over the three resource-origin entries; keys are two upper-case letters,
        /// so "IP" is accepted while "ip" or "Ip" returns false.
        /// </summary>
        public static bool origen_recurso_valida(String cve)
        {
            String[] par = null;
            foreach (var item in origen_recurso)
            {
                par = item.Split('|');
                // Returns on the first hit, so a valid key never causes the rest of the array to
                // be split.
                if (cve == par[0]) return true;
            }
            return false;
        }

        /// <summary>
        /// Maps "IF" to "Ingreso federales" the same way bancos_desc maps bank keys, returning an
        /// empty string for any unmatched or null key.
        /// </summary>
        public static String origen_recurso_desc(String cve)
        {
            String[] par = null;
            foreach (var item in origen_recurso)
            {
                par = item.Split('|');
                if (cve == par[0]) return par[1];
            }
            return "";
        }


        //**************************************
        //     PERIODICIDAD
        //**************************************

        public static String[] periodicidad = {
            "01|Diario",
            "02|Semanal",
            "03|Catorcenal",
            "04|Quincenal",
            "05|Mensual",
            "06|Bimestral",
            "07|Unidad_obra",
            "08|Comisión",
            "09|Precio_alzado",
            "10|Decenal",
            "99|OtraPeriodicidad"
        };

        /// <summary>
        /// Accepts the two-digit keys "01" through "10" and "99"; "11", or "1" without its leading
        /// zero, returns false because the key is never parsed as a number.
        /// </summary>
        public static bool periodicidad_valida(String cve)
        {
            String[] par = null;
            foreach (var item in periodicidad)
            {
                par = item.Split('|');
                if (cve == par[0]) return true;
            }
            return false;
        }

        /// <summary>
        /// For "99" the loop passes ten non-matching entries and returns "OtraPeriodicidad";
        /// descriptions come back exactly as stored, underscores in entries like "Unidad_obra"
        /// included.
        /// </summary>
        public static String periodicidad_desc(String cve)
        {
            String[] par = null;
            foreach (var item in periodicidad)
            {
                par = item.Split('|');
                // par[1] is the stored description itself; no trimming or case change is applied
                // on the way out.
                if (cve == par[0]) return par[1];
            }
            return "";
        }

        //**************************************
        //     TIPO CONTRATO
        //**************************************

        public static String[] tipoContrato = {
            "01|Contrato de trabajo por tiempo indeterminado",
            "02|Contrato de trabajo para obra determinada",
            "03|Contrato de trabajo por tiempo determinado",
            "04|Contrato de trabajo por temporada",
            "05|Contrato de trabajo sujeto a prueba",
            "06|Contrato de trabajo con capacitación inicial",
            "07|Modalidad de contratación por pago de hora laborada",
            "08|Modalidad de trabajo por comisión laboral",
            "09|Modalidades de contratación donde no existe relación de trabajo",
            "10|Jubilación, pensión, retiro",
            "99|Otro contrato"
        };

        /// <summary>
        /// True for "01" to "10" and "99", false otherwise; "010" or "9" fail even though they read
        /// as the same numbers, since only whole strings are compared.
        /// </summary>
        public static bool tipoContrato_valida(String cve)
        {
            String[] par = null;
            foreach (var item in tipoContrato)
            {
                par = item.Split('|');
                if (cve == par[0]) return true;
            }
            return false;
        }

        /// <summary>
        /// Commas inside a description are kept because Split breaks only on '|': "10" returns
        /// "Jubilación, pensión, retiro" in one piece.
        /// </summary>
        public static String tipoContrato_desc(String cve)
        {
            String[] par = null;
            foreach (var item in tipoContrato)
            {
                par = item.Split('|');
                if (cve == par[0]) return par[1];
            }
            return "";
        }
        //**************************************
        //     TIPO DEDUCCION
        //**************************************

        public static String[] deduccion = {
            "001|Seguridad social",
            "002|ISR",
            "003|Aportaciones a retiro, cesantía en edad avanzada y vejez",
            "004|Otros",
            "005|Aportaciones a Fondo de vivienda",
            "006|Descuento por incapacidad",
            "007|Pensión alimenticia",
            "008|Renta",
            "009|Préstamos provenientes del Fondo Nacional de la Vivienda para los Trabajadores",
            "010|Pago por crédito de vivienda",
            "011|Pago de abonos INFONACOT",
            "012|Anticipo de salarios",
            "013|Pagos hechos con exceso al trabajador",
            "014|Errores",
            "015|Pérdidas",
            "016|Averías",
            "017|Adquisición de artículos producidos por la empresa o establecimiento",
            "018|Cuotas para la constitución y fomento de sociedades cooperativas y de cajas de ahorro",
            "019|Cuotas sindicales",
            "020|Ausencia (Ausentismo)",
            "021|Cuotas obrero patronales",
            "022|Impuestos Locales",
            "023|Aportaciones voluntarias",
            "024|Ajuste en Gratificación Anual (Aguinaldo) Exento",
            "025|Ajuste en Gratificación Anual (Aguinaldo) Gravado",
            "026|Ajuste en Participación de los Trabajadores en las Utilidades PTU Exento",
            "027|Ajuste en Participación de los Trabajadores en las Utilidades PTU Gravado",
            "028|Ajuste en Reembolso de Gastos Médicos Dentales y Hospitalarios Exento",
            "029|Ajuste en Fondo de ahorro Exento",
            "030|Ajuste en Caja de ahorro Exento",
            "031|Ajuste en Contribuciones a Cargo del Trabajador Pagadas por el Patrón Exento",
            "032|Ajuste en Premios por puntualidad Gravado",
            "033|Ajuste en Prima de Seguro de vida Exento",
            "034|Ajuste en Seguro de Gastos Médicos Mayores Exento",
            "035|Ajuste en Cuotas Sindicales Pagadas por el Patrón Exento",
            "036|Ajuste en Subsidios por incapacidad Exento",
            "037|Ajuste en Becas para trabajadores y/o hijos Exento",
            "038|Ajuste en Horas extra Exento",
            "039|Ajuste en Horas extra Gravado",
            "040|Ajuste en Prima dominical Exento",
            "041|Ajuste en Prima dominical Gravado",
            "042|Ajuste en Prima vacacional Exento",
            "043|Ajuste en Prima vacacional Gravado",
            "044|Ajuste en Prima por antigüedad Exento",
            "045|Ajuste en Prima por antigüedad Gravado",
            "046|Ajuste en Pagos por separación Exento",
            "047|Ajuste en Pagos por separación Gravado",
            "048|Ajuste en Seguro de retiro Exento",
            "049|Ajuste en Indemnizaciones Exento",
            "050|Ajuste en Indemnizaciones Gravado",
            "051|Ajuste en Reembolso por funeral Exento",
            "052|Ajuste en Cuotas de seguridad social pagadas por el patrón Exento",
            "053|Ajuste en Comisiones Gravado",
            "054|Ajuste en Vales de despensa Exento",
            "055|Ajuste en Vales de restaurante Exento",
            "056|Ajuste en Vales de gasolina Exento",
            "057|Ajuste en Vales de ropa Exento",
            "058|Ajuste en Ayuda para renta Exento",
            "059|Ajuste en Ayuda para artículos escolares Exento",
            "060|Ajuste en Ayuda para anteojos Exento",
            "061|Ajuste en Ayuda para transporte Exento",
            "062|Ajuste en Ayuda para gastos de funeral Exento",
            "063|Ajuste en Otros ingresos por salarios Exento",
            "064|Ajuste en Otros ingresos por salarios Gravado",
            "065|Ajuste en Jubilaciones, pensiones o haberes de retiro Exento",
            "066|Ajuste en Jubilaciones, pensiones o haberes de retiro Gravado",
            "067|Ajuste en Pagos por separación Acumulable",
            "068|Ajuste en Pagos por separación No acumulable",
            "069|Ajuste en Jubilaciones, pensiones o haberes de retiro Acumulable",
            "070|Ajuste en Jubilaciones, pensiones o haberes de retiro No acumulable",
            "071|Ajuste en Subsidio para el empleo (efectivamente entregado al trabajador)",
            "072|Ajuste en Ingresos en acciones o títulos valor que representan bienes Exento",
            "073|Ajuste en Ingresos en acciones o títulos valor que representan bienes Gravado",
            "074|Ajuste en Alimentación Exento",
            "075|Ajuste en Alimentación Gravado",
            "076|Ajuste en Habitación Exento",
            "077|Ajuste en Habitación Gravado",
            "078|Ajuste en Premios por asistencia",
            "079|Ajuste en Pagos distintos a los listados y que no deben considerarse como ingreso por sueldos, salarios o ingresos asimilados.",
            "080|Ajuste en Viáticos no comprobados",
            "081|Ajuste en Viáticos anticipados",
            "082|Ajuste en Fondo de ahorro Gravado",
            "083|Ajuste en Caja de ahorro Gravado",
            "084|Ajuste en Prima de Seguro de vida Gravado",
            "085|Ajuste en Seguro de Gastos Médicos Mayores Gravado",
            "086|Ajuste en Subsidios por incapacidad Gravado",
            "087|Ajuste en Becas para trabajadores y/o hijos Gravado",
            "088|Ajuste en Seguro de retiro Gravado",
            "089|Ajuste en Vales de despensa Gravado",
            "090|Ajuste en Vales de restaurante Gravado",
            "091|Ajuste en Vales de gasolina Gravado",
            "092|Ajuste en Vales de ropa Gravado",
            "093|Ajuste en Ayuda para renta Gravado",
            "094|Ajuste en Ayuda para artículos escolares Gravado",
            "095|Ajuste en Ayuda para anteojos Gravado",
            "096|Ajuste en Ayuda para transporte Gravado",
            "097|Ajuste en Ayuda para gastos de funeral Gravado",
            "098|Ajuste a ingresos asimilados a salarios gravados",
            "099|Ajuste a ingresos por sueldos y salarios gravados",
            "100|Ajuste en Viáticos exentos"
        };

        /// <summary>
        /// Scans the largest catalog, whose keys run from "001" to "100" in order; a key near the
        /// end such as "100" is found only after every earlier entry has been split, so cost grows
        /// with the key's position.
        /// </summary>
        public static bool deduccion_valida(String cve)
        {
            String[] par = null;
            foreach (var item in deduccion)
            {
                par = item.Split('|');
                // Three-digit keys are required: "2" or "02" never equals "002".
                if (cve == par[0]) return true;
            }
            return false;
        }

        /// <summary>
        /// Returns the full description of a deduction key, however long, such as the sentence
        /// stored under "079"; an unmatched key gives an empty string.
        /// </summary>
        public static String deduccion_desc(String cve)
        {
            String[] par = null;
            foreach (var item in deduccion)
            {
                par = item.Split('|');
                // Only the first '|' matters here, because no description in this table contains
                // another one.
                if (cve == par[0]) return par[1];
            }
            return "";
        }

        //**************************************
        //     TIPO HORAS
        //**************************************

        public static String[] tipoHoras = {
            "01|Dobles",
            "02|Triples",
            "03|Simples"
        };

        /// <summary>
        /// Three entries with keys "01" to "03"; any other string, including "1" or "3", returns
        /// false.
        /// </summary>
        public static bool tipoHoras_valida(String cve)
        {
            String[] par = null;
            foreach (var item in tipoHoras)
            {
                par = item.Split('|');
                if (cve == par[0]) return true;
            }
            return false;
        }

        /// <summary>
        /// For "02" the first entry fails, the second splits to "02" and "Triples", and "Triples"
        /// is returned without looking at the third.
        /// </summary>
        public static String tipoHoras_desc(String cve)
        {
            String[] par = null;
            foreach (var item in tipoHoras)
            {
                par = item.Split('|');
                if (cve == par[0]) return par[1];
            }
            return "";
        }

        //**************************************
        //     TIPO INCAPACIDAD
        //**************************************

        public static String[] tipoIncapacidad = {
            "01|Riesgo de trabajo",
            "02|Enfermedad en general",
            "03|Maternidad"
        };

        /// <summary>
        /// Keys "01" to "03" only; the check is the same exact, case-sensitive comparison used by
        /// every other catalog here.
        /// </summary>
        public static bool tipoIncapacidad_valida(String cve)
        {
            String[] par = null;
            foreach (var item in tipoIncapacidad)
            {
                par = item.Split('|');
                if (cve == par[0]) return true;
            }
            return false;
        }

        /// <summary>
        /// For "03" the loop passes two entries and returns "Maternidad"; anything else, such as
        /// "04", returns an empty string.
        /// </summary>
        public static String tipoIncapacidad_desc(String cve)
        {
            String[] par = null;
            foreach (var item in tipoIncapacidad)
            {
                par = item.Split('|');
                if (cve == par[0]) return par[1];
            }
            return "";
        }

        //**************************************
        //     TIPO JORNADA
        //**************************************

        public static String[] tipoJornada = {
            "01|Diurna",
            "02|Nocturna",
            "03|Mixta",
            "04|Por hora",
            "05|Reducida",
            "06|Continuada",
            "07|Partida",
            "08|Por turnos",
            "99|OtraJornada"
        };

        /// <summary>
        /// Accepts "01" to "08" and "99"; the gap between them means "09" up to "98" return false.
        /// </summary>
        public static bool tipoJornada_valida(String cve)
        {
            String[] par = null;
            foreach (var item in tipoJornada)
            {
                par = item.Split('|');
                if (cve == par[0]) return true;
            }
            return false;
        }

        /// <summary>
        /// "99" is the last entry, so it is matched only after the eight numbered entries have all
        /// been split and rejected.
        /// </summary>
        public static String tipoJornada_desc(String cve)
        {
            String[] par = null;
            foreach (var item in tipoJornada)
            {
                par = item.Split('|');
                if (cve == par[0]) return par[1];
            }
            return "";
        }


        //**************************************
        //     TIPO NOMINA
        //**************************************

        public static String[] tipoNomina = {
            "O|Nómina ordinaria",
            "E|Nómina extraordinaria",
        };

        /// <summary>
        /// Keys are single letters: the letter "O" matches the first entry and "E" the second,
        /// while the digit "0" and lower-case "o" both fail. The trailing comma in the initializer
        /// adds no element, so the loop sees exactly two entries.
        /// </summary>
        public static bool tipoNomina_valida(String cve)
        {
            String[] par = null;
            foreach (var item in tipoNomina)
            {
                par = item.Split('|');
                if (cve == par[0]) return true;
            }
            return false;
        }

        /// <summary>
        /// "E" returns "Nómina extraordinaria" with the accent intact; no accent or case
        /// normalisation is done on either side.
        /// </summary>
        public static String tipoNomina_desc(String cve)
        {
            String[] par = null;
            foreach (var item in tipoNomina)
            {
                par = item.Split('|');
                if (cve == par[0]) return par[1];
            }
            return "";
        }

        //**************************************
        //     TIPO OTRO PAGO
        //**************************************

        public static String[] tipoOtroPago = {
            "001|Devolución de ISR",
            "002|Subsidio efectivamente entregado al trabajador",
            "003|Viáticos",
            "004|Aplicación de saldo a favor por compensación anual",
            "999|Pagos distintos a los listados y que no deben considerarse como ingreso por sueldos, salarios o ingresos asimilados"
        };

        /// <summary>
        /// Accepts three-digit keys "001" to "004" plus "999"; every key from "005" through "998"
        /// returns false.
        /// </summary>
        public static bool tipoOtroPago_valida(String cve)
        {
            String[] par = null;
            foreach (var item in tipoOtroPago)
            {
                par = item.Split('|');
                if (cve == par[0]) return true;
            }
            return false;
        }

        /// <summary>
        /// For "999" the loop rejects the four numbered entries first and then returns the long
        /// description stored under that key.
        /// </summary>
        public static String tipoOtroPago_desc(String cve)
        {
            String[] par = null;
            foreach (var item in tipoOtroPago)
            {
                par = item.Split('|');
                if (cve == par[0]) return par[1];
            }
            return "";
        }


        //**************************************
        //     TIPO PERCEPCION
        //**************************************

        public static String[] tipoPercepcion = {
            "001|Sueldos, Salarios  Rayas y Jornales",
            "002|Gratificación Anual (Aguinaldo)",
            "003|Participación de los Trabajadores en las Utilidades PTU",
            "004|Reembolso de Gastos Médicos Dentales y Hospitalarios",
            "005|Fondo de Ahorro",
            "006|Caja de ahorro",
            "009|Contribuciones a Cargo del Trabajador Pagadas por el Patrón",
            "010|Premios por puntualidad",
            "011|Prima de Seguro de vida",
            "012|Seguro de Gastos Médicos Mayores",
            "013|Cuotas Sindicales Pagadas por el Patrón",
            "014|Subsidios por incapacidad",
            "015|Becas para trabajadores y/o hijos",
            "019|Horas extra",
            "020|Prima dominical",
            "021|Prima vacacional",
            "022|Prima por antigüedad",
            "023|Pagos por separación",
            "024|Seguro de retiro",
            "025|Indemnizaciones",
            "026|Reembolso por funeral",
            "027|Cuotas de seguridad social pagadas por el patrón",
            "028|Comisiones",
            "029|Vales de despensa",
            "030|Vales de restaurante",
            "031|Vales de gasolina",
            "032|Vales de ropa",
            "033|Ayuda para renta",
            "034|Ayuda para artículos escolares",
            "035|Ayuda para anteojos",
            "036|Ayuda para transporte",
            "037|Ayuda para gastos de funeral",
            "038|Otros ingresos por salarios",
            "039|Jubilaciones, pensiones o haberes de retiro",
            "044|Jubilaciones, pensiones o haberes de retiro en parcialidades",
            "045|Ingresos en acciones o títulos valor que representan bienes",
            "046|Ingresos asimilados a salarios",
            "047|Alimentacion",
            "048|habitacion",
            "049|Premios por asistencia",
            "050|Viáticos no comprobados"
        };

        /// <summary>
        /// Keys are not contiguous: "007", "008", "016" to "018" and "040" to "043" are absent and
        /// return false even though the keys around them pass.
        /// </summary>
        public static bool tipoPercepcion_valida(String cve)
        {
            String[] par = null;
            foreach (var item in tipoPercepcion)
            {
                par = item.Split('|');
                // Membership depends only on the table contents, so a code that is not listed is
                // rejected even if it falls inside a listed range.
                if (cve == par[0]) return true;
            }
            return false;
        }

        /// <summary>
        /// Returns the text as stored; "001" gives its description with the double space kept, and
        /// "047" and "048" come back without accents exactly as written.
        /// </summary>
        public static String tipoPercepcion_desc(String cve)
        {
            String[] par = null;
            foreach (var item in tipoPercepcion)
            {
                par = item.Split('|');
                if (cve == par[0]) return par[1];
            }
            return "";
        }
        //**************************************
        //     TIPO REGIMEN
        //**************************************

        public static String[] tipoRegimen = {
            "02|Sueldos",
            "03|Jubilados",
            "04|Pensionados",
            "05|Asimilados Miembros Sociedades Cooperativas Produccion",
            "06|Asimilados Integrantes Sociedades Asociaciones Civiles",
            "07|Asimilados Miembros consejos",
            "08|Asimilados comisionistas",
            "09|Asimilados Honorarios",
            "10|Asimilados acciones",
            "11|Asimilados otros",
            "12|Jubilaciones",
            "99|Otro Regimen"
        };

        /// <summary>
        /// The list starts at "02", so "01" is rejected; "02" to "12" and "99" pass.
        /// </summary>
        public static bool tipoRegimen_valida(String cve)
        {
            String[] par = null;
            foreach (var item in tipoRegimen)
            {
                par = item.Split('|');
                if (cve == par[0]) return true;
            }
            return false;
        }

        /// <summary>
        /// For "12" the loop passes ten entries and returns "Jubilaciones"; an unlisted key such as
        /// "13" gives an empty string.
        /// </summary>
        public static String tipoRegimen_desc(String cve)
        {
            String[] par = null;
            foreach (var item in tipoRegimen)
            {
                par = item.Split('|');
                if (cve == par[0]) return par[1];
            }
            return "";
        }

        //**************************************
        //     RIESGO PUESTO
        //**************************************

        public static String[] riesgoPuesto = {
            "1|Clase I",
            "2|Clase II",
            "3|Clase III",
            "4|Clase IV",
            "5|Clase V",
            "99|No Aplica"
        };

        /// <summary>
        /// Unlike most catalogs here, the class keys have no leading zero: "1" to "5" pass while
        /// "01" fails, and "99" is the only two-digit key.
        /// </summary>
        public static bool riesgoPuesto_valida(String cve)
        {
            String[] par = null;
            foreach (var item in riesgoPuesto)
            {
                par = item.Split('|');
                if (cve == par[0]) return true;
            }
            return false;
        }

        /// <summary>
        /// "3" returns "Clase III" and "99" returns "No Aplica"; a padded key like "03" falls
        /// through to the empty string.
        /// </summary>
        public static String riesgoPuesto_desc(String cve)
        {
            String[] par = null;
            foreach (var item in riesgoPuesto)
            {
                par = item.Split('|');
                if (cve == par[0]) return par[1];
            }
            return "";
        }

    }
}
