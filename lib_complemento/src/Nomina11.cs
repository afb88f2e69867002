/*
 * Plain data holders for payroll receipt records in two shapes: a 1.1 record (Nomina11) with flat
 * line-item classes, and a 1.2 record (Nomina12) whose line items can nest further lists. No type
 * here has behavior: every constructor is empty and every field is public, so other code sets and
 * reads the values directly. Numbers start at zero, strings at empty text and dates at a fixed
 * early default. An unset field can be told apart from a set one only by comparing it with those
 * defaults. Nomina11 creates its four lists up front, while Nomina12 and its nested classes leave
 * every list null, so a caller must assign a new list before adding to one.
 */
using System;
using System.Collections.Generic;
using lib_q;
using lib_nomina12;

namespace lib_complemento {
    /// <summary>
    /// One income line of a 1.1 record, with its taxable and exempt amounts in separate fields.
    /// Nothing here adds them up or checks them against the record's totals.
    /// </summary>
    public class ePercepcion {
        /// <summary>
        /// This is an int, while the matching ePercepcion12 field is a string, so moving data
        /// between the two shapes needs an explicit conversion.
        /// </summary>
        public int TipoPercepcion = 0;
        public string Clave = "";
        public string Concepto = "";
        public decimal ImporteGravado = 0;
        public decimal ImporteExento = 0;
        public ePercepcion() {
        }
    }
    
    /// <summary>
    /// One deduction line of a 1.1 record. It keeps the same gravado/exento split as ePercepcion,
    /// whereas eDeduccion12 carries a single Importe.
    /// </summary>
    public class eDeduccion {
        public int TipoDeduccion = 0;
        public string Clave = "";
        public string Concepto = "";
        public decimal ImporteGravado = 0;
        public decimal ImporteExento = 0;
        public eDeduccion() {
        }
    }
    
    public class eIncapacidad {
        /// <summary>
        /// Decimal, so partial days such as 1.5 can be stored. The 1.2 class keeps decimal days but
        /// turns the type into a string.
        /// </summary>
        public decimal DiasIncapacidad = 0;
        public int TipoIncapacidad = 0;
        public decimal Descuento = 0;
        public eIncapacidad() {
        }
    }
    
    public class eHorasExtra {
        public int Dias = 0;
        public string TipoHoras = "";
        /// <summary>
        /// Whole hours only here; eHorasExtra12 stores HorasExtra as a decimal, so 2.5 hours fits
        /// only the 1.2 shape.
        /// </summary>
        public int HorasExtra = 0;
        public decimal ImportePagado = 0;
        public eHorasExtra() {
        }
    }
    
    /// <summary>
    /// A whole 1.1 payroll record: worker and employment data, per-record totals, four line-item
    /// lists, and fields that other code fills with results.
    /// </summary>
    public class Nomina11 {
        /// <summary>
        /// An ordinary public field with a default, so a caller can overwrite it; nothing here ties
        /// it to the class's shape.
        /// </summary>
        public string version = "1.1";
        public string clave_nomina = "";
        //campos simplificados en v1.1
        public string RegistroPatronal = "";
        public string NumEmpleado = "";
        public string CURP = "";
        public string TipoRegimen = "";
        public string NumSeguridadSocial = "";
        /// <summary>
        /// The three pay-period dates and FechaInicioRelLaboral all start at the same fixed early
        /// value, because the empty constructor never assigns them.
        /// </summary>
        public DateTime FechaPago = new System.DateTime(1900, 1, 1);
        public DateTime FechaInicialPago = new System.DateTime(1900, 1, 1);
        public DateTime FechaFinalPago = new System.DateTime(1900, 1, 1);
        public decimal NumDiasPagados = 0;
        public string Departamento = "";
        public string CLABE = "";
        public string Banco = "";
        public DateTime FechaInicioRelLaboral = new System.DateTime(1900, 1, 1);
        /// <summary>
        /// An int in this shape but a string in Nomina12, so the value cannot be copied across
        /// directly.
        /// </summary>
        public int Antiguedad = 0;
        public string Puesto = "";
        public string TipoContrato = "";
        public string TipoJornada = "";
        public string PeriodicidadPago = "";
        public decimal SalarioBaseCotApor = 0;
        public string RiesgoPuesto = "";
        public decimal SalarioDiarioIntegrado = 0;
        //fin campos simplificados en v1.1
        public decimal Perc_TotalGravado = 0;
        public decimal Perc_TotalExento = 0;
        public decimal Deduc_TotalGravado = 0;
        public decimal Deduc_TotalExento = 0;
        /// <summary>
        /// Each instance gets its own empty list, so a caller can Add right away without a null
        /// check, unlike the Nomina12 lists.
        /// </summary>
        public List<ePercepcion> percepciones = new List<ePercepcion>();
        public List<eDeduccion> deducciones = new List<eDeduccion>();
        public List<eIncapacidad> incapacidades = new List<eIncapacidad>();
        public List<eHorasExtra> horas_extra = new List<eHorasExtra>();
        //valores de salida
        public string nombre = "";
        public string rfc = "";
        /// <summary>
        /// Stored independently of each other; total_a_pagar is not derived here from total_perc
        /// minus total_deduc.
        /// </summary>
        public decimal total_perc = 0;
        public decimal total_deduc = 0;
        public decimal total_a_pagar = 0;
        public string xml = "";
        public string email = "";
        public string arch_xml = "";
        public string arch_pdf = "";
        public string let_recibo = "";
        /// <summary>
        /// metodo_pago exists only in this shape; Nomina12 has an addenda field instead.
        /// </summary>
        public string metodo_pago = "";
        public string obs = "";
        public Nomina11() {
        }
    }

/*
nomina 1.2 - complemento recibo de nomina 1.2
*/

public class eSubContratacion12 {
    /// <summary>
    /// One subcontracting entry: the RFC worked for and the share of time spent there, stored as a
    /// decimal with no range check.
    /// </summary>
    public string RfcLabora = "";
    public decimal PorcentajeTiempo = 0;
    public eSubContratacion12() {
    }
}

public class eAccionesOTitulos12 {
    public decimal ValorMercado = 0;
    public decimal PrecioAlOtorgarse = 0;
    public eAccionesOTitulos12() {
    }
}

public class eHorasExtra12 {
    public int Dias = 0;
    public string TipoHoras = "";
    public decimal HorasExtra = 0;
    public decimal ImportePagado = 0;
    public eHorasExtra12() {
    }
}

public class ePercepcion12 {
    public string TipoPercepcion = "";
    public string Clave = "";
    public string Concepto = "";
    public decimal ImporteGravado = 0;
    public decimal ImporteExento = 0;
    /// <summary>
    /// Both nested lists start null rather than empty, so code that reads an ePercepcion12 must
    /// null-check them before iterating.
    /// </summary>
    public List<eAccionesOTitulos12> acciones = null;
    public List<eHorasExtra12> horasExtra = null;
    public ePercepcion12() {
    }
}

public class eJubilacionPensionRetiro12 {
    public decimal TotalUnaExhibicion = 0;
    public decimal TotalParcialidad = 0;
    public decimal MontoDiario = 0;
    public decimal IngresoAcumulable = 0;
    public decimal IngresoNoAcumulable = 0;
    public eJubilacionPensionRetiro12() {
    }
}

public class eSeparacionIndemnizacion12 {
    public decimal TotalPagado = 0;
    public int NumAnosServicio = 0;
    public decimal UltimoSueldoMensOrd = 0;
    public decimal IngresoAcumulable = 0;
    public decimal IngresoNoAcumulable = 0;
    public eSeparacionIndemnizacion12() {
    }
}

/// <summary>
/// Only one amount is kept here, with no gravado/exento split as in the 1.1 eDeduccion.
/// </summary>
public class eDeduccion12 {
    public string TipoDeduccion = "";
    public string Clave = "";
    public string Concepto = "";
    public decimal Importe = 0;
    public eDeduccion12() {
    }
}

public class eSubsidioAlEmpleo12 {
    public decimal SubsidioCausado = 0;
    public eSubsidioAlEmpleo12() {
    }
}

public class eCompensacionSaldosAFavor12 {
    public decimal SaldoAFavor = 0;
    public int Ano = 0;
    public decimal RemanenteSalFav = 0;
    public eCompensacionSaldosAFavor12() {
    }
}

public class eOtrosPagos12 {
    public string TipoOtroPago = "";
    public string Clave = "";
    public string Concepto = "";
    public decimal Importe = 0;
    /// <summary>
    /// Both nested lists start null; a caller fills only the one that applies to this payment and
    /// must create it first.
    /// </summary>
    public List<eSubsidioAlEmpleo12> subsidio = null;
    public List<eCompensacionSaldosAFavor12> saldoFavor = null;
    public eOtrosPagos12() {
    }
}

public class eIncapacidad12 {
    public decimal DiasIncapacidad = 0;
    public string TipoIncapacidad = "";
    public decimal ImporteMonetario = 0;
    public eIncapacidad12() {
    }
}

/// <summary>
/// A whole 1.2 payroll record with more employer and contract detail than Nomina11. Every list is
/// null until a caller assigns one.
/// </summary>
public class Nomina12 {
	public string version = "1.2";
    public string clave_nomina = "";
	/// <summary>
	/// Defaults to the text "O" rather than empty, so a record that never sets it still carries
	/// that value.
	/// </summary>
	public string TipoNomina = "O";
    public DateTime FechaPago = new System.DateTime(1900, 1, 1);
    public DateTime FechaInicialPago = new System.DateTime(1900, 1, 1);
    public DateTime FechaFinalPago = new System.DateTime(1900, 1, 1);
    public decimal NumDiasPagados = 0;
	/// <summary>
	/// Like the 1.1 totals, these three and the sub-totals below are plain stored values; nothing
	/// recomputes them from the lists.
	/// </summary>
	public decimal TotalPercepciones = 0;
	public decimal TotalDeducciones = 0;
	public decimal TotalOtrosPagos = 0;
	public string EmisorCurp = "";
	public string RegistroPatronal = "";
	public string RfcPatronOrigen = "";
	public string SNCF_OrigenRecurso = "";
	public decimal SNCF_MontoRecursoPropio = 0;
	public string CURP = "";
	public string NumSeguridadSocial = "";
	public DateTime FechaInicioRelLaboral = new System.DateTime(1900, 1, 1);
	/// <summary>
	/// A string here, while Nomina11 keeps an int, so any formatting of this value is left to the
	/// caller.
	/// </summary>
	public string Antiguedad = "";
	public string TipoContrato = "";
	/// <summary>
	/// Defaults to "No" rather than empty text.
	/// </summary>
	public string Sindicalizado = "No";
	public string TipoJornada = "";
	public string TipoRegimen = "";
	public string NumEmpleado = "";
	public string Departamento = "";
	public string Puesto = "";
	public string RiesgoPuesto = "";
	public string PeriodicidadPago = "";
	public string Banco = "";
	public string CuentaBancaria = "";
	public decimal SalarioBaseCotApor = 0;
	public decimal SalarioDiarioIntegrado = 0;
	public string ClaveEntFed = "";
	/// <summary>
	/// Null by default; code that reads it must treat null as "no entries", not as an empty list.
	/// </summary>
	public List<eSubContratacion12> subcontratacion = null;
	public decimal TotalSueldos = 0;
	public decimal TotalSeparacionIndemnizacion = 0;
	public decimal TotalJubiliacionPensionRetiro = 0;
	public decimal Perc_TotalGravado = 0;
	public decimal Perc_TotalExento = 0;
	/// <summary>
	/// All six line-item lists here and below start null, so adding the first entry needs a new
	/// list first, for example percepcion = new List&lt;ePercepcion12&gt;().
	/// </summary>
	public List<ePercepcion12> percepcion = null;
	public List<eJubilacionPensionRetiro12> jubilacion = null;
	public List<eSeparacionIndemnizacion12> separacion = null;
	public decimal Deduc_TotalOtrasDeducciones = 0;
	public decimal Deduc_TotalImpuestosRetenidos = 0;
	public List<eDeduccion12> deduccion = null;
	public List<eOtrosPagos12> otrosPagos = null;
	public List<eIncapacidad12> incapacidades = null;
	//valores de salida
	public string nombre = "";
	public string rfc = "";
	public decimal total_a_pagar = 0;
	public string xml = "";
	public string email = "";
	public string arch_xml = "";
	public string arch_pdf = "";
	public string let_recibo = "";
	public string obs = "";
	public string addenda = "";
	public Nomina12() {
	}
}
}
