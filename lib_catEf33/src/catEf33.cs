/*
 * Holds fixed code catalogs as static string arrays and looks codes up in them. Each entry is
 * pipe-separated, with the code first and its description second. Each catalog has a pair of
 * wrappers, one returning "code-description" through the private Desc and one returning whether
 * the code exists through Valida. Both scan the whole array in order. The arrays are public and
 * writable, so any change a caller makes to one affects every later lookup on it.
 */
using System;

namespace lib_catEf33 {
  public class catEf33   {

    /// <summary>
    /// Entries follow the "code|description" layout, and codes are matched by exact, case-sensitive
    /// string equality, so "i" does not match "I".
    /// </summary>
    public static string[] TipoDeComprobante = new string []{"I|Ingreso","E|Egreso","N|Nomina","T|Traslado","P|Pago"};
      //Tipo de comprobante - I Ingreso, E Egreso, N Nomina, T traslado, P pago 
    public static string[] Impuesto  = new string []{"001|ISR","002|IVA","003|IEPS"};

    /// <summary>
    /// These entries have four fields, but Desc and Valida read only the first two. The order is
    /// not numeric (607 comes after 628), which does not matter because lookup is a linear scan
    /// where the first match wins.
    /// </summary>
    public static string[] RegimenFiscal  = new string[] { // c_RegimenFiscal
      "601|General de Ley Personas Morales|No|Si"
      ,"603|Personas Morales con Fines no Lucrativos|No|Si"
      ,"605|Sueldos y Salarios e Ingresos Asimilados a Salarios|Si|No"
      ,"606|Arrendamiento|Si|No"
      ,"608|Demás ingresos|Si|No"
      ,"609|Consolidación|No|Si"
      ,"610|Residentes en el Extranjero sin Establecimiento Permanente en México|Si|Si"
      ,"611|Ingresos por Dividendos (socios y accionistas)|Si|No"
      ,"612|Personas Físicas con Actividades Empresariales y Profesionales|Si|No"
      ,"614|Ingresos por intereses|Si|No"
      ,"615|Régimen de los ingresos por obtención de premios|Si|No"
      ,"616|Sin obligaciones fiscales|Si|No"
      ,"620|Sociedades Cooperativas de Producción que optan por diferir sus ingresos|No|Si"
      ,"621|Incorporación Fiscal|Si|No"
      ,"622|Actividades Agrícolas, Ganaderas, Silvícolas y Pesqueras|Si|Si"
      ,"623|Opcional para Grupos de Sociedades|No|Si"
      ,"624|Coordinados|No|Si"
      ,"628|Hidrocarburos|No|Si"
      ,"607|Régimen de Enajenación o Adquisición de Bienes|No|Si"
      ,"629|De los Regímenes Fiscales Preferentes y de las Empresas Multinacionales|Si|No"
      ,"630|Enajenación de acciones en bolsa de valores|Si|No"
      };

    /// <summary>
    /// Codes are two-digit strings with leading zeros, so a caller passing "3" gets no match where
    /// "03" would.
    /// </summary>
    public static string[] FormaPago  = new string[]{
      "01|Efectivo"
      ,"02|Cheque nominativo"
      ,"03|Transferencia electrónica de fondos"
      ,"04|Tarjeta de crédito"
      ,"05|Monedero electrónico"
      ,"06|Dinero electrónico"
      ,"08|Vales de despensa"
      ,"12|Dación en pago"
      ,"13|Pago por subrogación"
      ,"14|Pago por consignación"
      ,"15|Condonación"
      ,"17|Compensación"
      ,"23|Novación"
      ,"24|Confusión"
      ,"25|Remisión de deuda"
      ,"26|Prescripción o caducidad"
      ,"27|A satisfacción del acreedor"
      ,"28|Tarjeta de débito"
      ,"29|Tarjeta de servicios"
      ,"30|Aplicación de anticipos"
      ,"99|Por definir"
    };

    public static string[] MetodoPago  = new string[]{"PUE|Pago en una sola exhibición","PPD|Pago en parcialidades o diferido"};

    public static string[] TipoRelacion  = new string[]{
      "01|Nota de crédito de los documentos relacionados"
      ,"02|Nota de débito de los documentos relacionados"
      ,"03|Devolución de mercancía sobre facturas o traslados previos"
      ,"04|Sustitución de los CFDI previos"
      ,"05|Traslados de mercancias facturados previamente"
      ,"06|Factura generada por los traslados previos"
      ,"07|CFDI por aplicación de anticipo"
    };

    /// <summary>
    /// Codes combine a letter prefix with digits and are case-sensitive, so "g01" is rejected.
    /// </summary>
    public static string[] UsoCfdi  = new string[]{ // Tabla c_UsoCFDI
      "G01|Adquisición de mercancias"
      ,"G02|Devoluciones, descuentos o bonificaciones"
      ,"G03|Gastos en general"
      ,"I01|Construcciones"
      ,"I02|Mobilario y equipo de oficina por inversiones"
      ,"I03|Equipo de transporte"
      ,"I04|Equipo de computo y accesorios"
      ,"I05|Dados, troqueles, moldes, matrices y herramental"
      ,"I06|Comunicaciones telefónicas"
      ,"I07|Comunicaciones satelitales"
      ,"I08|Otra maquinaria y equipo"
      ,"D01|Honorarios médicos, dentales y gastos hospitalarios."
      ,"D02|Gastos médicos por incapacidad o discapacidad"
      ,"D03|Gastos funerales."
      ,"D04|Donativos."
      ,"D05|Intereses reales efectivamente pagados por créditos hipotecarios (casa habitación)."
      ,"D06|Aportaciones voluntarias al SAR."
      ,"D07|Primas por seguros de gastos médicos."
      ,"D08|Gastos de transportación escolar obligatoria."
      ,"D09|Depósitos en cuentas para el ahorro, primas que tengan como base planes de pensiones."
      ,"D10|Pagos por servicios educativos (colegiaturas)"
      ,"P01|Por definir"
    };

    /// <summary>
    /// Splits each entry on '|' and returns the first whose code equals cve, joined to its
    /// description with a hyphen. For example, Desc(FormaPago, "03") gives "03-Transferencia
    /// electrónica de fondos". With no match it echoes cve plus a fixed suffix. A null cve yields
    /// just the suffix, because C# concatenation treats null as empty.
    /// </summary>
    private static string Desc (string[] lista, string cve) {
      foreach (string  dd in  lista ) {
        string [] dl = dd.Split('|');
        // Skipping entries without a separator keeps dl[1] in range on the next line.
        if (dl.Length < 2) continue;
        if (dl[0]==cve)  return  dl[0] + "-" + dl[1] ;
      }
      return cve + "-no hay descripcion" ;
    }

    /// <summary>
    /// Runs the same scan as Desc but only reports whether a match exists. Null or empty cve
    /// returns false, since every shown entry has a non-empty code.
    /// </summary>
    public static bool Valida (string[] lista, string cve) {
      foreach (string  dd in  lista ) {
        string [] dl = dd.Split('|');
        if (dl.Length < 2) continue;
        if (dl[0]==cve)  return  true;
      }
      return false;
    }    

    /// <summary>
    /// Each wrapper pair binds one array to the shared helpers, so behaviour is identical across
    /// catalogs.
    /// </summary>
    public static string    TipoDeComprobanteDesc   (string cve) {return Desc(TipoDeComprobante   ,cve); }
    public static bool      TipoDeComprobanteValida (string cve) {return Valida(TipoDeComprobante ,cve); }

    public static string    ImpuestoDesc   (string cve) {return Desc(Impuesto   ,cve); }
    public static bool      ImpuestoValida (string cve) {return Valida(Impuesto ,cve); }

    /// <summary>
    /// Trailing fields are dropped from the result, so "601" gives "601-General de Ley Personas
    /// Morales".
    /// </summary>
    public static string    RegimenFiscalDesc   (string cve) {return Desc(RegimenFiscal   ,cve); }
    public static bool      RegimenFiscalValida (string cve) {return Valida(RegimenFiscal ,cve); }

    public static string    FormaPagoDesc   (string cve) {return Desc(FormaPago   ,cve); }
    public static bool      FormaPagoValida (string cve) {return Valida(FormaPago ,cve); }

    public static string    MetodoPagoDesc   (string cve) {return Desc(MetodoPago   ,cve); }
    public static bool      MetodoPagoValida (string cve) {return Valida(MetodoPago ,cve); }

    public static string    TipoRelacionDesc   (string cve) {return Desc(TipoRelacion   ,cve); }
    public static bool      TipoRelacionValida (string cve) {return Valida(TipoRelacion ,cve); }

    /// <summary>
    /// An unknown code such as "X99" gives "X99-no hay descripcion" rather than an exception.
    /// Callers wanting to reject it should use UsoCfdiValida.
    /// </summary>
    public static string    UsoCfdiDesc   (string cve) {return Desc(UsoCfdi   ,cve); }
    public static bool      UsoCfdiValida (string cve) {return Valida(UsoCfdi ,cve); }

  }
}
