/*
 * Renders invoice complement data as labelled plain text for display. Each public txt overload
 * handles one complement kind: local taxes, airline charges, fiscal legends, INE data, donee
 * authorizations, and payroll in its 1.1 and 1.2 layouts. txtDom does the same for an address. A
 * null argument, or an empty list, gives back "", so callers can concatenate the results of every
 * overload without checking. Otherwise the text is a heading followed by lines built by repeated
 * string concatenation, each line ending with the class's lf value. No state is shared, so the
 * methods can be called in any order.
 */
using System;
using System.Collections.Generic;
using System.Text;				//  Encoding
using lib_q;					// Q
using lib_r;					// R
using lib_nomina12;				// nomina 1.2


namespace lib_complemento  // 27-09-19
    {
     public partial class CC
        {
		 /// <summary>
		 /// An address prints only when its street is set: a null address or a street equal to ""
		 /// yields "", even if colonia or cp hold values.
		 /// </summary>
		 private static string txtDom( eDomicilio d1)
			 {
				string sal;

				if( d1==null) return "";
				if( d1.calle=="") return "";

                sal ="";
				sal= sal + "Calle= " + d1.calle + "  noExt=" + d1.noExterior;

				// Interior number, colonia, localidad and referencia are optional pieces, appended
				// only when they differ from "". The exterior number and the municipality line are
				// always written.
				if( d1.noInterior!="") sal=sal + "  noInt=" + d1.noInterior;
				sal = sal + lf;
				if( d1.colonia!="") sal = sal + "  Colonia=" + d1.colonia + lf;
				if( d1.localidad!="") sal = sal + "  Localidad=" + d1.localidad + lf;
				if( d1.referencia!="") sal = sal + "  Referencia=" + d1.referencia + lf;
				
				// Municipality, state, postal code and country always share one line, even when
				// some of them are empty, so the address never ends without this line.
				sal = sal + "  Municipio=" + d1.municipio + ", " + d1.estado + "  C.P.=" + d1.cp + "  " + d1.pais + lf;
				return sal;
			 }  // 27-09-19

		/// <summary>
		/// Writes one line per local tax after a fixed heading, then one extra lf.
		/// </summary>
		public static string txt( List<eIMPLocal> imp)
			 {
				string sal, txtTipo;

				if( imp==null) return "";
				if( imp.Count<= 0) return "";
				sal ="";
				txtTipo = "";

				sal = sal + "Complemento de Impuestos Locales" + lf;
				foreach( eIMPLocal uno in imp)
				  {
					txtTipo="Traslado";
					// Only a tipo of exactly "R" is labelled Retencion. Any other value, including
					// "T", lowercase "r" or null, falls back to Traslado.
					if( uno.tipo=="R") txtTipo="Retencion";

					sal =sal + txtTipo + "   " + uno.clave + "    tasa=" + uno.tasa + "   importe=" + uno.importe + lf;
					}
         		sal = sal + lf;
				return sal;
			}  // 27-09-19

		/// <summary>
		/// Writes the TUA line even when OtrosCargos has no entries. After it comes one line per
		/// extra charge, with its code and amount.
		/// </summary>
		public static string txt( Aerolineas a1)
			 {
				string sal;

				if( a1==null) return "";
				sal ="";
				sal= sal + "Complemento de Aerolineas" + lf;
				sal= sal + "TUA= " + a1.TUA + lf;

				// OtrosCargos is walked without the null check that the payroll 1.2 collections
				// get.
				foreach( Aerolineas2 a2 in a1.OtrosCargos)
				  {
					sal =sal + "CodigoCargo=" + a2.CodigoCargo + "    importe=" + a2.Importe +lf;
					}
         		sal = sal + lf;
				return sal;
			}  // 27-09-19

		/// <summary>
		/// Each legend takes three lines: disposition, norm and text. Each block ends with a blank
		/// lf, and the list gets one more lf at the end.
		/// </summary>
		public static string txt( List<LeyendasF> ley)
			 {
				string sal;

				if( ley==null) return "";
				if( ley.Count<= 0) return "";
				sal ="";
				sal= sal + "Complemento de Leyendas" + lf;
				foreach( LeyendasF l in ley)
					 {
					sal= sal + "Leyenda   DisposicipnFiscal=" + l.disposicionFiscal + lf;
					sal= sal + "          Norma= " + l.norma + lf;
					sal= sal + "          texto= " + l.textoLeyenda + lf;
         			sal = sal + lf;
					}
				sal = sal + lf;

				return sal;
			}  // 27-09-19

		/// <summary>
		/// Only ine itself is checked for null; the entidades list is walked as given. The output
		/// is a version header, a process line, then one line per entity with its three conta
		/// values.
		/// </summary>
		public static string txt( Ine ine)
			 {
				string sal;

				if( ine==null) return "";
				sal ="";
				sal= sal + "Complemento INE  version= " + ine.version + lf;
				sal= sal + "Proceso= " + ine.proceso + "   comite=" + ine.comite + "   Conta=" + ine.contaOrd + lf;
				foreach( IneEntidad e in ine.entidades)
					 {
					sal= sal + "Estado=" + e.estado + "  ambito=" + e.ambito + "  conta1=" + e.conta1 + "   conta2=" + e.conta2 + "   conta3=" + e.conta3 + lf;
					}
				sal = sal + lf;
				return sal;
			}  // 27-09-19

		/// <summary>
		/// Every authorization block ends with its own blank lf, and no further terminator is added
		/// after the loop.
		/// </summary>
		public static string txt( List<Donatarias> donat)
			 {
				string sal;

				if( donat==null) return "";
				if( donat.Count<= 0) return "";
				sal ="";
				sal= sal + "Complemento Donatarias" + lf;
				foreach( Donatarias d in donat)
					 {
					sal= sal + "Numero Autorizacion=" + d.noAutorizacion + lf;
					// The authorization date goes through Q.editf with a date-and-time pattern.
					// The other dates in this class use the date-only pattern.
					sal= sal + "Fecha  Autorizacion= " + Q.editf( d.fechaAutorizacion, "aaaa-mm-dd hh:mm:ss") + lf;
					sal= sal + "Leyenda = " + d.leyenda + lf;
         			sal = sal + lf;
					}

				return sal;
			}  // 30-09-19

		/// <summary>
		/// Payroll 1.1 layout: the fixed employee fields are printed unconditionally. They are
		/// followed by all perceptions, deductions, disabilities and overtime entries, then a blank
		/// lf per payroll.
		/// </summary>
		public static string txt( List<Nomina11> nominas)
			 {
				string sal;

				if( nominas==null) return "";
				if( nominas.Count<= 0) return "";
				sal ="";
				sal= sal + "Complemento de Nomina" + lf;
				foreach( Nomina11 n in nominas)
					 {
					sal= sal + "Num Empleado=" + n.NumEmpleado + ", Nombre=" + n.nombre + ",  CURP=" + n.CURP + ",  IMSS=" + n.NumSeguridadSocial + lf;
					sal= sal + "Banco=" + n.Banco + " " + n.CLABE + ",  Depto=" + n.Departamento + ",  Puesto=" + n.Puesto + ", Riesgo=" + n.RiesgoPuesto + lf;
					sal= sal + "Reg.Patronal=" + n.RegistroPatronal + ",  tipoRegimen=" + n.TipoRegimen + ",  TipoContrato=" + n.TipoContrato;
					sal= sal + ",  TipoJornada=" + n.TipoJornada + lf;
					// The start of the labour relation is printed with the value's own ToString,
					// so its format can differ from the Q.editf dates on the next lines.
					sal= sal + "Fecha Inicio Relacion=" + n.FechaInicioRelLaboral.ToString() + ", Antiguedad=" + n.Antiguedad + lf;
					sal= sal + "Salario base=" + n.SalarioBaseCotApor + ", Salario Diario Integrado=" + n.SalarioDiarioIntegrado + lf;
					sal= sal + "FechaPago=" + Q.editf( n.FechaPago, "aaaa-mm-dd") + ",  Periodicidad=" + n.PeriodicidadPago + lf;
					sal= sal + "Fecha Inicio Pago=" + Q.editf( n.FechaInicialPago, "aaaa-mm-dd") + ", Fecha Final=" + Q.editf( n.FechaFinalPago, "aaaa-mm-dd") + ",  diasPagados=" + n.NumDiasPagados + lf;

					// These four child lists are iterated directly, with none of the null checks
					// used in the 1.2 overload.
					foreach( ePercepcion p in n.percepciones)
						sal= sal + "Percepcion " + p.TipoPercepcion + "    " + p.Clave + "    " + p.Concepto + "   grav=" + p.ImporteGravado + "   exento=" + p.ImporteExento + lf;
					foreach( eDeduccion d in n.deducciones)
						sal= sal + "Deduccion " + d.TipoDeduccion + "    " + d.Clave + "    " + d.Concepto + "   grav=" + d.ImporteGravado + "   exento=" + d.ImporteExento + lf;
					foreach( eIncapacidad i in n.incapacidades)
 						sal= sal + "Incapacidad " + i.TipoIncapacidad + "   dias=" + i.DiasIncapacidad + "    Descuento=" + i.Descuento  + lf;
					foreach( eHorasExtra he in n.horas_extra)
						sal= sal + "Horas Extra " + he.TipoHoras + "   dias=" + he.Dias + "   Horas=" + he.HorasExtra + "    Improte=" + he.ImportePagado  + lf;
         			sal = sal + lf;

					}

				return sal;
			}  // 30-09-19

		/// <summary>
		/// Payroll 1.2 layout: many fields print only when present. Strings are compared against
		/// "", child collections are skipped when null, and total_a_pagar must be positive. This
		/// keeps the text short for payrolls that do not use those sections.
		/// </summary>
		public static string txt( List<Nomina12> nominas)
			 {
				string sal;

				if( nominas==null) return "";
				if( nominas.Count<= 0) return "";
				sal ="";
				sal= sal + "Complemento de Nomina 1.2" + lf;
				foreach( Nomina12 n in nominas)
					 {
					if( n.clave_nomina != "")sal= sal + "Clave_Nomina= " + n.clave_nomina + lf;
					sal= sal + "TipoNomina= " + n.TipoNomina + "  FechaPago= " + Q.editf( n.FechaPago, "aaaa-mm-dd") + " NumDiasPagados= " + n.NumDiasPagados + lf;
					if( n.EmisorCurp != "") sal= sal + "EmisorCurp= " + n.EmisorCurp + lf;
					sal= sal + "RegistroPatronal= " + n.RegistroPatronal + "  EntidadFederativa= " + n.ClaveEntFed ;
					sal= sal + "  RfcPatronOrigen= " + n.RfcPatronOrigen + lf;
					// The SNCF resource amount is shown only together with its origin; if the
					// origin is "", both are left out.
					if( n.SNCF_OrigenRecurso != "") sal= sal + "SNCF: OrigenRecurso=" + n.SNCF_OrigenRecurso + "  MontoRecursoPropio= " + n.SNCF_MontoRecursoPropio + lf;

					sal= sal + "FechaInicioPago= " + Q.editf( n.FechaInicialPago, "aaaa-mm-dd") + "  FechaFinalPago= " + Q.editf( n.FechaFinalPago, "aaaa-mm-dd") + lf;
					sal= sal + "TotalPercepciones= " + n.TotalPercepciones +  "  TotalDeducciones= " + n.TotalDeducciones +  "  TotalOtrosPagos= " + n.TotalOtrosPagos + lf;

					sal= sal + "NumEmpleado=" + n.NumEmpleado + ", Nombre=" + n.nombre + ",  CURP=" + n.CURP + ",  IMSS=" + n.NumSeguridadSocial + lf;
					sal= sal + "Depto=" + n.Departamento + ",  Puesto=" + n.Puesto + ", Riesgo=" + n.RiesgoPuesto + lf;
					// The bank line appears if either part is non-empty. For example, Banco ""
					// with account "0123" prints "Banco= 0123".
					if( n.Banco!="" || n.CuentaBancaria != "") sal= sal + "Banco=" + n.Banco + " " + n.CuentaBancaria + lf;
					sal= sal + "Fecha Inicio Relacion=" + Q.editf( n.FechaInicioRelLaboral, "aaaa-mm-dd") + "   Antiguedad=" + n.Antiguedad + lf;
                    sal= sal + "TipoRegimen=" + n.TipoRegimen  + ",  TipoContrato=" + n.TipoContrato + ",  TipoJornada=" + n.TipoJornada + " Sindicalizado= " + n.Sindicalizado + lf;

					sal= sal + "Periodicidad=" + n.PeriodicidadPago + " SalarioBase= " + n.SalarioBaseCotApor + ", SalarioDiarioIntegrado= " + n.SalarioDiarioIntegrado + lf;
					if( n.subcontratacion != null)
					   {
						foreach( eSubContratacion12 sub in n.subcontratacion)
					    { sal= sal + "SubContratacion:  RfcLabora= " + sub.RfcLabora + "PorcTiempo= " + sub.PorcentajeTiempo + lf; }
				 	    }
					// The perception totals header is always written, with a leading lf, even when
					// the percepcion list is null.
					sal= sal + lf + "Percepciones:  TotalSueldos= " + n.TotalSueldos + "  TotalSeparacionIndemnizacion= " + n.TotalSeparacionIndemnizacion + "  TotalJubiliacionPensionRetiro= " + n.TotalJubiliacionPensionRetiro + lf;
					if( n.percepcion != null)
					   {
						foreach( ePercepcion12 p in n.percepcion)
						   {
							sal= sal + "Percepcion " + p.TipoPercepcion + "    " + p.Clave + "    " + p.Concepto + "   gravado=" + p.ImporteGravado + "   exento=" + p.ImporteExento + lf;
							// Stock-option and overtime details belong to a single perception, so
							// they are indented three spaces beneath it.
							if( p.acciones != null)   
							foreach( eAccionesOTitulos12 acc in p.acciones)
							 { sal= sal + "   AccionesOTitulos  ValorMercado= " + acc.ValorMercado + "  PrecioAlOtorgarse= " + acc.PrecioAlOtorgarse + lf; }
							if( p.horasExtra != null)
							foreach( eHorasExtra12 he in p.horasExtra)
							 { sal= sal + "   Horas Extra " + he.TipoHoras + "   dias=" + he.Dias + "   Horas=" + he.HorasExtra + "    Importe=" + he.ImportePagado  + lf; }
							}
					   }
					if( n.jubilacion != null)
					   foreach( eJubilacionPensionRetiro12 j in n.jubilacion)
						 { sal= sal + "JubilacionPensionRetiro:  TotalUnaExhibicion= " + j.TotalUnaExhibicion + "  TotalParcialidad= " + j.TotalParcialidad + "  MontoDiario= " + j.MontoDiario + "  IngresoAcumulable= " + j.IngresoAcumulable + "  IngresoNoAcumulable= " + j.IngresoNoAcumulable + lf; }
					if( n.separacion != null)
					   foreach( eSeparacionIndemnizacion12 s in n.separacion)
						 { sal= sal + "SeparacionIndemnizacion:  TotalPagado= " + s.TotalPagado + " NumAñosServicio= " + s.NumAnosServicio + " UltimoSueldoMensOrd= " + s.UltimoSueldoMensOrd + " IngresoAcumulable= " + s.IngresoAcumulable + " IngresoNoAcumulable= " + s.IngresoNoAcumulable + lf; }
					// The deduction totals header is always written, like the perception header,
					// no matter whether any deductions follow.
					sal= sal + lf + "Deducciones:   TotalOtrasDeducciones= " + n.Deduc_TotalOtrasDeducciones  + "   TotalImpuestosRetenidos= " + n.Deduc_TotalImpuestosRetenidos  + lf;
					if( n.deduccion != null)
					   {
						foreach( eDeduccion12 d in n.deduccion)
							 {sal= sal + "Deduccion " + d.TipoDeduccion + "    " + d.Clave + "    " + d.Concepto + "   Importe=" + d.Importe + lf; }
						}

					// This blank line always follows the deductions, so the other-payments block
					// starts apart from them.
					sal= sal + lf;
                    if( n.otrosPagos != null)
					   {
						foreach( eOtrosPagos12 o in n.otrosPagos)
							{ sal=sal + "OtroPago: " + o.TipoOtroPago + "    " + o.Clave + "     " + o.Concepto + "    Importe=" + o.Importe + lf; 
							  // Employment subsidy and balance-compensation entries are nested
							  // under their OtroPago and indented to show they belong to it.
							  if( o.subsidio != null)
								  foreach( eSubsidioAlEmpleo12 sub in o.subsidio)
								     { sal= sal + "   SubsidioCausado:  " + sub.SubsidioCausado + lf; }
							  if( o.saldoFavor != null)
								  foreach( eCompensacionSaldosAFavor12 saldo in o.saldoFavor)
								     { sal= sal + "   SaldoFavor:  Anio=" + saldo.Ano + "  SaldoAFavor=" + saldo.SaldoAFavor + "  RemanenteSalFav=" + saldo.RemanenteSalFav + lf; }
							 }
							 // This separator is added only when otrosPagos is non-null; with no
							 // other payments, the disability lines follow at once.
							 sal= sal + lf;
					    }

					if( n.incapacidades != null)
					   {
						foreach( eIncapacidad12 i in n.incapacidades)
						  { sal= sal + "Incapacidad " + i.TipoIncapacidad + "   dias=" + i.DiasIncapacidad + "    ImporteMonetario=" + i.ImporteMonetario  + lf; }
					     }
					// A total of zero or less is left out. A total of 1500.50 prints "Total a
					// Pagar= 1500.50".
					if( n.total_a_pagar > 0)
					    sal= sal + "Total a Pagar= " + n.total_a_pagar + lf;
					if( n.email != "") sal=sal + "Email= " + n.email + lf;
					// obs and let_recibo are written as-is, without a label, each on its own line.
					if( n.obs != "")sal=sal + n.obs + lf;
					if( n.let_recibo != "") sal= sal + n.let_recibo + lf;
         			sal = sal + lf;
					}
				return sal;
			}  // 30-09-19


		 }	// fin de clase CC

	} // fin de namespace
