/*
 * RC turns each tax-retention complement record (eDividendo, ePagoExtranjero, eFideicomiso and the
 * rest) into text in two forms. The genXML overloads build a namespaced XML fragment, and the txt
 * overloads build a labeled plain-text listing of the same fields. Every method takes one record
 * and returns a new string, and a null record yields "". The only shared state is the static lf
 * and masc fields, which the txt overloads read. No call order is needed, since nothing is cached
 * between calls.
 */
using System;
using System.Text;
using System.Security;
namespace lib_rtComple {
	/// <summary>
	/// Only static members, so it is used without instances. Overloads are chosen by the record's
	/// static type, so a null passed through a variable of a specific record type still reaches its
	/// own overload and returns "".
	/// </summary>
	public class RC {
		
		/// <summary>
		/// Line terminator after every txt line. It is a public mutable static, so setting it to
		/// "\r\n" changes the output of all txt overloads at once. genXML keeps its own hard-coded
		/// "\n".
		/// </summary>
		public static string lf = "\n";
		
		/// <summary>
		/// Edit mask that txt(eDividendo) passes with each amount to lib_q.Q.editn. The other txt
		/// overloads ignore it and print numbers with their default string form.
		/// </summary>
		public static string masc = "zzz,zzz,zzz.999999";
		
		/// <summary>
		/// Converts any value into attribute text. Null becomes "", and anything else goes through
		/// ToString and SecurityElement.Escape, which replaces &lt;, &gt;, &amp;, " and ' with
		/// entities. For example, A&amp;B "X" becomes A&amp;amp;B &amp;quot;X&amp;quot;. Numeric
		/// fields are appended without it, because their ToString text holds none of those
		/// characters.
		/// </summary>
		private static string attr(object v) {
			if (v == null) return "";
			return SecurityElement.Escape(v.ToString());
		}
		
		/// <summary>
		/// Writes a Dividendos root holding one DividOUtil element with both code strings and six
		/// amounts. All of these are always present, even when zero. A null record gives "", so a
		/// caller can append the result without checking.
		/// </summary>
		public static string genXML(eDividendo d1) {
			if (d1 == null) return "";
			StringBuilder sb = new StringBuilder();
			// The fragment binds its own dividendos prefix but uses xsi:schemaLocation without
			// binding xsi. It therefore parses only after being placed inside an element that
			// declares the xsi namespace. The same holds for every genXML overload.
			sb.Append("<dividendos:Dividendos xmlns:dividendos=\"http://www.sat.gob.mx/esquemas/retencionpago/1/dividendos\"  xsi:schemaLocation=\"http://www.sat.gob.mx/esquemas/retencionpago/1/dividendos http://www.sat.gob.mx/esquemas/retencionpago/1/dividendos/dividendos.xsd\" Version=\"1.0\">\n");
			sb.Append("<dividendos:DividOUtil CveTipDivOUtil=\"");
			sb.Append(attr(d1.clave));
			sb.Append("\" MontISRAcredRetMexico=\"");
			// Amounts use plain ToString, so the current culture picks the decimal separator. A
			// culture using commas would write 1234,5 instead of 1234.5.
			sb.Append(d1.importe_mexico.ToString());
			sb.Append("\" MontISRAcredRetExtranjero=\"");
			sb.Append(d1.importe_ext.ToString());
			sb.Append("\" MontRetExtDivExt=\"");
			sb.Append(d1.ret_ext.ToString());
			sb.Append("\" TipoSocDistrDiv=\"");
			sb.Append(attr(d1.tipo_doc));
			sb.Append("\" MontISRAcredNal=\"");
			sb.Append(d1.isr.ToString());
			sb.Append("\" MontDivAcumNal=\"");
			sb.Append(d1.div_acum_nacional.ToString());
			sb.Append("\" MontDivAcumExt=\"");
			sb.Append(d1.div_acum_ext.ToString());
			sb.Append("\"/>\n");
			// Remanente is written only when porc_participa is positive, so zero and negative
			// values both omit it. A value of 0.25 emits ProporcionRem="0.25" under a culture with
			// a dot separator.
			if (d1.porc_participa > 0) {
				sb.Append("<dividendos:Remanente ProporcionRem=\"");
				sb.Append(d1.porc_participa.ToString());
				sb.Append("\"/>\n");
			}
			sb.Append("</dividendos:Dividendos>\n");
			return sb.ToString(); 
		}
		
		/// <summary>
		/// Builds Pagosaextranjeros with the EsBenefEfectDelCobro flag on the root. A
		/// NoBeneficiario element is always written, and a Beneficiario element follows when rfc is
		/// not "". ConceptoPago and DescripcionConcepto are copied into both elements.
		/// </summary>
		public static string genXML(ePagoExtranjero r1) {
			if (r1 == null) return "";			
			StringBuilder sb = new StringBuilder();
			sb.Append("<pagosaextranjeros:Pagosaextranjeros xmlns:pagosaextranjeros=\"http://www.sat.gob.mx/esquemas/retencionpago/1/pagosaextranjeros\" xsi:schemaLocation=\"http://www.sat.gob.mx/esquemas/retencionpago/1/pagosaextranjeros http://www.sat.gob.mx/esquemas/retencionpago/1/pagosaextranjeros/pagosaextranjeros.xsd\" Version=\"1.0\" EsBenefEfectDelCobro=\"");
			sb.Append(attr(r1.mismo_benef));
			sb.Append("\">\n");
			sb.Append("<pagosaextranjeros:NoBeneficiario PaisDeResidParaEfecFisc=\"");
			sb.Append(attr(r1.PaisDeResidParaEfecFisc));
			sb.Append("\" ConceptoPago=\"");
			sb.Append(attr(r1.ConceptoPago));
			sb.Append("\" DescripcionConcepto=\"");
			sb.Append(attr(r1.DescripcionConcepto));			
			sb.Append("\"/>\n");
			// Only an exact "" suppresses Beneficiario. A value of " " still writes the element,
			// with each attribute taken from the record.
			if (r1.rfc != "") {
				sb.Append("<pagosaextranjeros:Beneficiario RFC=\"");
				sb.Append(attr(r1.rfc));
				sb.Append("\" NomDenRazSocB=\"");
				sb.Append(attr(r1.nombre));
				sb.Append("\" ");
				sb.Append("CURP=\"");
				sb.Append(attr(r1.curp));
				sb.Append("\" ");
				sb.Append("ConceptoPago=\"");
				sb.Append(attr(r1.ConceptoPago));
				sb.Append("\" ");
				sb.Append("DescripcionConcepto=\"");
				sb.Append(attr(r1.DescripcionConcepto));
				sb.Append("\" ");
				sb.Append("/>\n");
			}
			sb.Append("</pagosaextranjeros:Pagosaextranjeros>\n");
			return sb.ToString();
		}
		
		/// <summary>
		/// Builds a fixed tree: IngresosOEntradas wrapping IntegracIngresos, DeduccOSalidas
		/// wrapping IntegracEgresos, then RetEfectFideicomiso. Nothing is optional, so every amount
		/// is written even at zero.
		/// </summary>
		public static string genXML(eFideicomiso r1) {
			if (r1 == null) return "";
			StringBuilder sb = new StringBuilder();
			sb.Append("<fideicomisonoempresarial:Fideicomisonoempresarial Version=\"1.0\"  xmlns:fideicomisonoempresarial=\"http://www.sat.gob.mx/esquemas/retencionpago/1/fideicomisonoempresarial\" ");
			sb.Append("xsi:schemaLocation=\"http://www.sat.gob.mx/esquemas/retencionpago/1/fideicomisonoempresarial http://www.sat.gob.mx/esquemas/retencionpago/1/fideicomisonoempresarial/fideicomisonoempresarial.xsd\" >\n");
			sb.Append("<fideicomisonoempresarial:IngresosOEntradas MontTotEntradasPeriodo=\"");
			sb.Append(r1.MontTotEntradasPeriodo.ToString());
			sb.Append("\" ");
			sb.Append("PartPropAcumDelFideicom=\"");
			sb.Append(r1.PartPropAcumDelFideicom.ToString());
			sb.Append("\" ");
			sb.Append("PropDelMontTot=\"");
			sb.Append(r1.PropDelMontTot.ToString());
			sb.Append("\" >\n");
			sb.Append("<fideicomisonoempresarial:IntegracIngresos Concepto=\"");
			sb.Append(attr(r1.Concepto));
			sb.Append("\" />\n");
			sb.Append("</fideicomisonoempresarial:IngresosOEntradas>\n");
			sb.Append("<fideicomisonoempresarial:DeduccOSalidas MontTotEgresPeriodo=\"");
			sb.Append(r1.MontTotEgresPeriodo.ToString());
			sb.Append("\" PartPropDelFideicom=\"");
			sb.Append(r1.PartPropDelFideicom.ToString());
			sb.Append("\" PropDelMontTot=\"");
			// The expense side writes PropDelMontTot2 under the same attribute name PropDelMontTot
			// that the income side fills from PropDelMontTot.
			sb.Append(r1.PropDelMontTot2.ToString());
			sb.Append("\" >\n");
			sb.Append("<fideicomisonoempresarial:IntegracEgresos ConceptoS=\"");
			sb.Append(attr(r1.Concepto2));
			sb.Append("\" />\n");
			sb.Append("</fideicomisonoempresarial:DeduccOSalidas>\n");
			sb.Append("<fideicomisonoempresarial:RetEfectFideicomiso MontRetRelPagFideic=\"");
			sb.Append(r1.MontRetRelPagFideic.ToString());
			sb.Append("\" DescRetRelPagFideic=\"");
			sb.Append(attr(r1.DescRetRelPagFideic));
			sb.Append("\" />\n");
			sb.Append("</fideicomisonoempresarial:Fideicomisonoempresarial>\n");
			return sb.ToString();
		}
		
		/// <summary>
		/// Produces a single self-closing element with three required amounts and up to four
		/// optional attributes. Each optional attribute has its own test.
		/// </summary>
		public static string genXML(eArrenda r1) {
			if (r1 == null) return "";
			// This check runs before any XML is built. If any required amount is zero or negative,
			// the method returns the message "Datos Requeridos faltantes" in place of a fragment.
			// Callers that must detect this compare the result with that text, because it is
			// neither null nor "". For example, DeduccCorresp = 0 returns the message even when
			// the other two amounts are positive.
			if (r1.PagProvEfecPorFiduc <= 0 || r1.RendimFideicom <= 0 || r1.DeduccCorresp <= 0)
				return "Datos Requeridos faltantes";
			StringBuilder sb = new StringBuilder();
			sb.Append("<arrendamientoenfideicomiso:Arrendamientoenfideicomiso Version=\"1.0\" xmlns:arrendamientoenfideicomiso=\"http://www.sat.gob.mx/esquemas/retencionpago/1/arrendamientoenfideicomiso\" xsi:schemaLocation=\"http://www.sat.gob.mx/esquemas/retencionpago/1/arrendamientoenfideicomiso http://www.sat.gob.mx/esquemas/retencionpago/1/arrendamientoenfideicomiso/arrendamientoenfideicomiso.xsd\" ");
			sb.Append("PagProvEfecPorFiduc=\"");
			sb.Append(r1.PagProvEfecPorFiduc.ToString());
			sb.Append("\" RendimFideicom=\"");
			sb.Append(r1.RendimFideicom.ToString());
			sb.Append("\" DeduccCorresp=\"");
			sb.Append(r1.DeduccCorresp.ToString());
			sb.Append("\" ");
			// Optional amounts appear only when positive, so a zero and an unset amount produce
			// identical output.
			if (r1.MontTotRet > 0) {
				sb.Append("MontTotRet=\"");
				sb.Append(r1.MontTotRet.ToString());
				sb.Append("\" ");
			}
			if (r1.MontResFiscDistFibras > 0) {
				sb.Append("MontResFiscDistFibras=\"");
				sb.Append(r1.MontResFiscDistFibras.ToString());
				sb.Append("\" ");
			}
			if (r1.MontOtrosConceptDistr > 0) {
				sb.Append("MontOtrosConceptDistr=\"");
				sb.Append(r1.MontOtrosConceptDistr.ToString());
				sb.Append("\" ");
			}
			// The description is optional under the same exact-"" test that the other string
			// fields use.
			if (r1.DescrMontOtrosConceptDistr != "") {
				sb.Append("DescrMontOtrosConceptDistr=\"");
				sb.Append(attr(r1.DescrMontOtrosConceptDistr));
				sb.Append("\" ");
			}
			sb.Append("/>\n");
			return sb.ToString();
		}
		
		/// <summary>
		/// Writes one EnajenaciondeAcciones element with the contract text and the two amounts. The
		/// amounts are always written, whatever their sign.
		/// </summary>
		public static string genXML(eAcciones r1) {
			if (r1 == null) return "";			
			// The contract text must be 1 to 300 characters, measured before escaping. A
			// 300-character text passes, while 301 characters returns "descripcion invalida" in
			// place of XML. A text containing "&" counts it as one character, although it is
			// written as five.
			if (r1.descContrato == "" || r1.descContrato.Length > 300)
				return "descripcion invalida";
			StringBuilder sb = new StringBuilder();
			sb.Append("<enajenaciondeacciones:EnajenaciondeAcciones xmlns:enajenaciondeacciones=\"http://www.sat.gob.mx/esquemas/retencionpago/1/enajenaciondeacciones\" ");
			sb.Append("xsi:schemaLocation=\"http://www.sat.gob.mx/esquemas/retencionpago/1/enajenaciondeacciones http://www.sat.gob.mx/esquemas/retencionpago/1/enajenaciondeacciones/enajenaciondeacciones.xsd\" ");
			sb.Append("Version=\"1.0\" ContratoIntermediacion=\"");
			sb.Append(attr(r1.descContrato));
			sb.Append("\" ");
			sb.Append("Ganancia=\"");
			sb.Append(r1.ganancia.ToString());
			sb.Append("\" ");
			sb.Append("Perdida=\"");
			sb.Append(r1.perdida.ToString());
			sb.Append("\" ");
			sb.Append(" />\n");
			return sb.ToString();
		}
		
		/// <summary>
		/// Writes every attribute unconditionally. The three flag strings are escaped, and the
		/// three amounts are written as raw ToString text.
		/// </summary>
		public static string genXML(eIntereses r1) {
			if (r1 == null) return "";
			StringBuilder sb = new StringBuilder();
			sb.Append("<intereses:Intereses xmlns:intereses=\"http://www.sat.gob.mx/esquemas/retencionpago/1/intereses\" ");
			sb.Append("xsi:schemaLocation=\"http://www.sat.gob.mx/esquemas/retencionpago/1/intereses  http://www.sat.gob.mx/esquemas/retencionpago/1/intereses/intereses.xsd\" ");
			sb.Append("Version=\"1.0\" ");
			sb.Append("SistFinanciero=\"");
			sb.Append(attr(r1.SistFinanciero));
			sb.Append("\" RetiroAORESRetInt=\"");
			sb.Append(attr(r1.RetiroAORESRetInt));
			sb.Append("\" OperFinancDerivad=\"");
			sb.Append(attr(r1.OperFinancDerivad));
			sb.Append("\" MontIntNominal=\"");
			sb.Append(r1.MontIntNominal.ToString());
			sb.Append("\" MontIntReal=\"");
			sb.Append(r1.MontIntReal.ToString());
			sb.Append("\" Perdida=\"");
			sb.Append(r1.Perdida.ToString());
			sb.Append("\" />\n");
			return sb.ToString();
		}
		/// <summary>
		/// Always writes CreditoDeInstFinanc and SaldoInsoluto. The three amounts appear only when
		/// positive, and NumContrato only when it is not "".
		/// </summary>
		public static string genXML(eInteresHipotecario r1) {
			if (r1 == null) return "";
			StringBuilder sb = new StringBuilder();
			sb.Append("<intereseshipotecarios:Intereseshipotecarios  xmlns:intereseshipotecarios=\"http://www.sat.gob.mx/esquemas/retencionpago/1/intereseshipotecarios\" ");
			sb.Append("xsi:schemaLocation=\"http://www.sat.gob.mx/esquemas/retencionpago/1/intereseshipotecarios  http://www.sat.gob.mx/esquemas/retencionpago/1/intereseshipotecarios/intereseshipotecarios.xsd\" ");
			sb.Append("Version=\"1.0\" ");
			sb.Append("CreditoDeInstFinanc=\"");
			sb.Append(attr(r1.CreditoDeInstFinanc));
			sb.Append("\" ");
			sb.Append("SaldoInsoluto=\"");
			sb.Append(r1.SaldoInsoluto.ToString());
			sb.Append("\" ");
			if (r1.PropDeducDelCredit > 0) {
				sb.Append("PropDeducDelCredit=\"");
				sb.Append(r1.PropDeducDelCredit.ToString());
				sb.Append("\" ");
			}
			if (r1.MontTotIntNominalesDev > 0) {
				sb.Append("MontTotIntNominalesDev=\"");
				sb.Append(r1.MontTotIntNominalesDev.ToString());
				sb.Append("\" ");
			}
			if (r1.MontTotIntRealPagDeduc > 0) {
				sb.Append("MontTotIntRealPagDeduc=\"");
				sb.Append(r1.MontTotIntRealPagDeduc.ToString());
				sb.Append("\" ");
			}
			if (r1.NumContrato != "") {
				sb.Append("NumContrato=\"");
				sb.Append(attr(r1.NumContrato));
				sb.Append("\" ");
			}
			sb.Append("/>\n");
			return sb.ToString();
		}
		
		/// <summary>
		/// Writes both amounts unconditionally, so a zero gain or loss still appears as an
		/// attribute.
		/// </summary>
		public static string genXML(eDerivados r1) {
			if (r1 == null) return "";
			StringBuilder sb = new StringBuilder();
			sb.Append("<operacionesconderivados:Operacionesconderivados xmlns:operacionesconderivados=\"http://www.sat.gob.mx/esquemas/retencionpago/1/operacionesconderivados\" ");
			sb.Append("xsi:schemaLocation=\"http://www.sat.gob.mx/esquemas/retencionpago/1/operacionesconderivados http://www.sat.gob.mx/esquemas/retencionpago/1/operacionesconderivados/operacionesconderivados.xsd\" ");
			sb.Append("Version=\"1.0\" ");
			sb.Append("MontGanAcum=\"");
			sb.Append(r1.MontGanAcum.ToString());
			sb.Append("\" ");
			sb.Append("MontPerdDed=\"");
			sb.Append(r1.MontPerdDed.ToString());
			sb.Append("\" ");
			sb.Append("/>\n");
			return sb.ToString();
		}
		
		/// <summary>
		/// Interleaves required and optional attributes in a fixed order. SistemaFinanc,
		/// MontIntRealesDevengAniooInmAnt and both HuboRetiros flags are always written, while the
		/// five other amounts appear only when positive. Each optional amount is tested on its own
		/// value, not on the flag before it, so a positive MontTotRetiradoAnioInmAnt is written
		/// whatever HuboRetirosAnioInmAnt holds.
		/// </summary>
		public static string genXML(eRetiro r1) {
			if (r1 == null) return "";
			StringBuilder sb = new StringBuilder();
			sb.Append("<planesderetiro:Planesderetiro xmlns:planesderetiro=\"http://www.sat.gob.mx/esquemas/retencionpago/1/planesderetiro\" ");
			sb.Append("xsi:schemaLocation=\"http://www.sat.gob.mx/esquemas/retencionpago/1/planesderetiro http://www.sat.gob.mx/esquemas/retencionpago/1/planesderetiro/planesderetiro.xsd\" ");
			sb.Append("Version=\"1.0\" ");
			sb.Append("SistemaFinanc=\"");
			sb.Append(attr(r1.SistemaFinanc));
			sb.Append("\" ");
			if (r1.MontTotAportAnioInmAnterior > 0) {
				sb.Append("MontTotAportAnioInmAnterior=\"");
				sb.Append(r1.MontTotAportAnioInmAnterior.ToString());
				sb.Append("\" ");
			}
			sb.Append("MontIntRealesDevengAniooInmAnt=\"");
			sb.Append(r1.MontIntRealesDevengAniooInmAnt.ToString());
			sb.Append("\" ");
			sb.Append("HuboRetirosAnioInmAntPer=\"");
			sb.Append(attr(r1.HuboRetirosAnioInmAntPer));
			sb.Append("\" ");
			if (r1.MontTotRetiradoAnioInmAntPer > 0) {
				sb.Append("MontTotRetiradoAnioInmAntPer=\"");
				sb.Append(r1.MontTotRetiradoAnioInmAntPer.ToString());
				sb.Append("\" ");
			}
			if (r1.MontTotExentRetiradoAnioInmAnt > 0) {
				sb.Append("MontTotExentRetiradoAnioInmAnt=\"");
				sb.Append(r1.MontTotExentRetiradoAnioInmAnt.ToString());
				sb.Append("\" ");
			}
			if (r1.MontTotExedenteAnioInmAnt > 0) {
				sb.Append("MontTotExedenteAnioInmAnt=\"");
				sb.Append(r1.MontTotExedenteAnioInmAnt.ToString());
				sb.Append("\" ");
			}
			sb.Append("HuboRetirosAnioInmAnt=\"");
			sb.Append(attr(r1.HuboRetirosAnioInmAnt));
			sb.Append("\" ");
			if (r1.MontTotRetiradoAnioInmAnt > 0) {
				sb.Append("MontTotRetiradoAnioInmAnt=\"");
				sb.Append(r1.MontTotRetiradoAnioInmAnt.ToString());
				sb.Append("\" ");
			}
			sb.Append("/>\n");
			return sb.ToString();
		}
		
		/// <summary>
		/// Writes one Premios element with the federal-entity text and all three amounts, none of
		/// them optional.
		/// </summary>
		public static string genXML(ePremios r1) {
			if (r1 == null) return "";						
			StringBuilder sb = new StringBuilder();
			sb.Append("<premios:Premios xmlns:premios=\"http://www.sat.gob.mx/esquemas/retencionpago/1/premios\" ");
			sb.Append("xsi:schemaLocation=\"http://www.sat.gob.mx/esquemas/retencionpago/1/premios http://www.sat.gob.mx/esquemas/retencionpago/1/premios/premios.xsd\" ");
			sb.Append("Version=\"1.0\" ");
			sb.Append("EntidadFederativa=\"");
			sb.Append(attr(r1.EntidadFederativa));
			sb.Append("\" ");
			sb.Append("MontTotPago=\"");
			sb.Append(r1.MontTotPago.ToString());
			sb.Append("\" ");
			sb.Append("MontTotPagoGrav=\"");
			sb.Append(r1.MontTotPagoGrav.ToString());
			sb.Append("\" ");
			sb.Append("MontTotPagoExent=\"");
			sb.Append(r1.MontTotPagoExent.ToString());
			sb.Append("\" ");
			sb.Append("/>\n");
			return sb.ToString();
		}
		
		/// <summary>
		/// Always writes IdFideicom and DescripFideicom. NomFideicom sits between them and appears
		/// only when it is not "".
		/// </summary>
		public static string genXML(eSectorFin r1) {
			if (r1 == null) return "";			
			StringBuilder sb = new StringBuilder();
			sb.Append("<sectorfinanciero:SectorFinanciero xmlns:sectorfinanciero=\"http://www.sat.gob.mx/esquemas/retencionpago/1/sectorfinanciero\" ");
			sb.Append("xsi:schemaLocation=\"http://www.sat.gob.mx/esquemas/retencionpago/1/sectorfinanciero http://www.sat.gob.mx/esquemas/retencionpago/1/sectorfinanciero/sectorfinanciero.xsd\" ");
			sb.Append("Version=\"1.0\" ");
			sb.Append("IdFideicom=\"");
			sb.Append(attr(r1.IdFideicom));
			sb.Append("\" ");
			if (r1.NomFideicom != "") {
				sb.Append("NomFideicom=\"");
				sb.Append(attr(r1.NomFideicom));
				sb.Append("\" ");
			}
			sb.Append("DescripFideicom=\"");
			sb.Append(attr(r1.DescripFideicom));
			sb.Append("\" ");
			sb.Append("/>\n");
			return sb.ToString(); 
		}
		
		//
		// texto
		//
		
		public static string txt(eDividendo d) {
			// The txt overloads never validate or omit fields, unlike genXML. Zero amounts and
			// empty strings still get a line, so a record for which genXML returns a message can
			// still be listed here. Only this overload formats amounts through lib_q.Q.editn with
			// masc.
			if (d == null) return "";
			string s = "";
			s += "Complemento de Dividendo" + lf;
			s += "Clave Dividendo:  " + d.clave + lf;
			s += "Tipo Sociedad:    " + d.tipo_doc + lf;
			s += "Importe Mexico:   " + lib_q.Q.editn(d.importe_mexico,masc) + lf;
			s += "Importe Extranjero:   " + lib_q.Q.editn(d.importe_ext,masc) + lf;
			s += "Retenido en Extranjero: " + lib_q.Q.editn(d.ret_ext,masc) + lf;
			s += "ISR Extranjero: " + lib_q.Q.editn(d.isr,masc) + lf;
			s += "Acumulado Nacional: " + lib_q.Q.editn(d.div_acum_nacional,masc) + lf;
			s += "Acumulado Extranjero: " + lib_q.Q.editn(d.div_acum_ext,masc) + lf;
			// The participation percentage bypasses masc and prints with plain ToString, so it can
			// look different from the edited amounts above it.
			s += "Porc. de Participacion: " + d.porc_participa.ToString() + lf;
			// An extra empty line ends the dividend block. The other txt overloads stop right
			// after their last field's lf.
			s += lf;
			return s;
		}
		public static string txt(ePagoExtranjero p) {
			if (p == null) return "";
			string s = "";
			s += "Complemento de Pagos a Extranjeros" + lf;
			// Values are concatenated unescaped. In C# a null string field concatenates as
			// nothing, leaving just the label.
			s += "Mismo Beneficiario:  " + p.mismo_benef + lf;
			s += "Pais Residencia:     " + p.PaisDeResidParaEfecFisc + lf;
			s += "Concepto de pago:    " + p.ConceptoPago + lf;
			s += "Descripcion Concepto:" + p.DescripcionConcepto + lf;
			s += "RFC Representante:   " + p.rfc + lf;
			s += "Nombre Representante:" + p.nombre + lf;
			s += "CURP Representante:  " + p.curp + lf; 
			return s;
		}
		/// <summary>
		/// Labels reuse the XML attribute names, and amounts are printed with plain ToString, which
		/// follows the current culture.
		/// </summary>
		public static string txt(eFideicomiso f) {
			if (f == null) return "";
			string s = "";
			s += "Complemento de Fideicomiso No Empresarial" + lf;
			s += "MontTotEntradasPeriodo= " + f.MontTotEntradasPeriodo.ToString() + lf;
			s += "PartPropAcumDelFideicom= " + f.PartPropAcumDelFideicom.ToString() + lf;
			s += "PartPropAcumDelFideicom= " + f.PartPropAcumDelFideicom.ToString() + lf;
			s += "Concepto Ingresos= " + f.Concepto + lf;
			s += "MontTotEgresPeriodo=" + f.MontTotEgresPeriodo.ToString() + lf;
			s += "PartPropDelFideicom=" + f.PartPropDelFideicom.ToString() + lf;
			s += "PropDelMontTot Egresos= " + f.PropDelMontTot.ToString() + lf;
			s += "Concepto Egresos= " + f.Concepto2 + lf;
			s += "MontRetRelPagFideic= " + f.MontRetRelPagFideic.ToString() + lf;
			s += "DescRetRelPagFideic= " + f.DescRetRelPagFideic + lf;
			return s;
		}
		
		public static string txt(eArrenda a1) {
			if (a1 == null) return "";
			string s = "";
			s += "Complemento de Arrendamiento" + lf;
			// String concatenation calls each amount's ToString implicitly, giving the same text
			// that genXML writes. Zero amounts are listed here, whereas genXML leaves the optional
			// ones out.
			s += "PagProvEfecPorFiduc=" + a1.PagProvEfecPorFiduc + lf;
			s += "RendimFideicom= " + a1.RendimFideicom + lf;
			s += "DeduccCorresp= " + a1.DeduccCorresp + lf;
			s += "MontTotRet= " + a1.MontTotRet + lf;
			s += "MontResFiscDistFibras= " + a1.MontResFiscDistFibras + lf;
			s += "MontOtrosConceptDistr= " + a1.MontOtrosConceptDistr + lf;
			s += "DescrMontOtrosConceptDistr= " + a1.DescrMontOtrosConceptDistr + lf;
			return s;
		}
		/// <summary>
		/// Lists the contract text without the 1 to 300 character check that genXML applies, so an
		/// empty or long description is printed as is.
		/// </summary>
		public static string txt(eAcciones a1) {
			if (a1 == null) return "";
			string s = "";
			s += "Complemento de Enajenacion de Acciones" + lf;
			s += "ContratoIntermediacion= " + a1.descContrato + lf;
			s += "Ganancia= " + a1.ganancia + lf;
			s += "Perdida= " + a1.perdida + lf;
			return s;
		}
		
		/// <summary>
		/// Prints both amounts on one labeled line each, concatenated with their default string
		/// form.
		/// </summary>
		public static string txt(eDerivados d1) {
			if (d1 == null) return "";
			string s = "";
			s += "Complemento de OperacionesConDerivados" + lf;
			s += "MontGanAcum= " + d1.MontGanAcum + lf;
			s += "MontPerdDed= " + d1.MontPerdDed + lf;
			return s;
		}
		/// <summary>
		/// Prints the three flag strings exactly as stored, with no escaping, followed by the three
		/// amounts.
		/// </summary>
		public static string txt(eIntereses i1) {
			if (i1 == null) return "";
			string s = "";
			s += "Complemento de Intereses" + lf;
			s += "SistFinanciero= " + i1.SistFinanciero + lf;
			s += "RetiroAORESRetInt= " + i1.RetiroAORESRetInt + lf;
			s += "OperFinancDerivad= " + i1.OperFinancDerivad + lf;
			s += "MontIntNominal= " + i1.MontIntNominal + lf;
			s += "MontIntReal= " + i1.MontIntReal + lf;
			s += "Perdida= " + i1.Perdida + lf;
			return s;
		}
		
		/// <summary>
		/// Prints every field, including the amounts and NumContrato that genXML omits when they
		/// are zero or "".
		/// </summary>
		public static string txt(eInteresHipotecario inth) {
			if (inth == null) return "";
			string s = "";
			s += "Complemento de Interes Hipotecario" + lf;
			s += "CreditoDeInstFinanc= " + inth.CreditoDeInstFinanc + lf;
			s += "SaldoInsoluto= " + inth.SaldoInsoluto + lf;
			s += "PropDeducDelCredit= " + inth.PropDeducDelCredit + lf;
			s += "MontTotIntNominalesDev= " + inth.MontTotIntNominalesDev + lf;
			s += "MontTotIntRealPagDeduc= " + inth.MontTotIntRealPagDeduc + lf;
			s += "NumContrato= " + inth.NumContrato + lf;
			return s;
		}
		/// <summary>
		/// Lists all nine fields in the same order genXML uses, whether or not genXML would write
		/// them.
		/// </summary>
		public static string txt(eRetiro ret) {
			if (ret == null) return "";
			string s = "";
			s += "Complemento de Planes de Retiros" + lf;
			s += "SistemaFinanc= " + ret.SistemaFinanc + lf;
			s += "MontTotAportAnioInmAnterior= " + ret.MontTotAportAnioInmAnterior + lf;
			s += "MontIntRealesDevengAniooInmAnt= " + ret.MontIntRealesDevengAniooInmAnt + lf;
			s += "HuboRetirosAnioInmAntPer= " + ret.HuboRetirosAnioInmAntPer + lf;
			s += "MontTotRetiradoAnioInmAntPer= " + ret.MontTotRetiradoAnioInmAntPer + lf;
			s += "MontTotExentRetiradoAnioInmAnt= " + ret.MontTotExentRetiradoAnioInmAnt + lf;
			s += "MontTotExedenteAnioInmAnt= " + ret.MontTotExedenteAnioInmAnt + lf;
			s += "HuboRetirosAnioInmAnt= " + ret.HuboRetirosAnioInmAnt + lf;
			s += "MontTotRetiradoAnioInmAnt= " + ret.MontTotRetiradoAnioInmAnt + lf;
			return s;
		}
		/// <summary>
		/// Prints the entity text and the three amounts, one labeled line each.
		/// </summary>
		public static string txt(ePremios p) {
			if (p == null) return "";
			string s = "";
			s += "Complemento de Premios" + lf;
			s += "EntidadFederativa= " + p.EntidadFederativa + lf;
			s += "MontTotPago= " + p.MontTotPago + lf;
			s += "MontTotPagoGrav= " + p.MontTotPagoGrav + lf;
			s += "MontTotPagoExent= " + p.MontTotPagoExent + lf;
			return s;
		}
		/// <summary>
		/// NomFideicom gets a line even when it is "", leaving only its label.
		/// </summary>
		public static string txt(eSectorFin sf) {
			if (sf == null) return "";
			string s = "";
			s += "Complemento de Sector Financiero" + lf;
			s += "IdFideicom= " + sf.IdFideicom + lf;
			s += "NomFideicom= " + sf.NomFideicom + lf;
			s += "DescripFideicom= " + sf.DescripFideicom + lf;			
			return s;
		}
		
	}
}
