/*
 * Overloaded static genXML methods turn complement objects into XML fragment strings by appending
 * text to a StringBuilder in a fixed attribute order. Each overload is independent and shares no
 * state, so the calls can happen in any order. A null argument gives an empty string instead of an
 * exception. Most optional attributes are left out when their string is "" or their number is 0,
 * and required attributes are written even when empty. The fragments use prefixes such as ine: or
 * cce: without declaring them, so they are only namespace-valid inside a document that declares
 * those prefixes.
 */
using System;
using lib_q;
using System.Collections.Generic;
using System.Text;
using System.Security.Cryptography;
using lib_r;

using lib_nomina12;

namespace lib_complemento {
	public partial class CC {
		/// <summary>
		/// Builds the ine:INE element with one ine:Entidad child per entry in ine.entidades.
		/// Lowercase codes are mapped to their display text, and any unrecognised code is copied
		/// through unchanged. For example, proceso "campana" gives TipoProceso="Campaña", while
		/// "extraordinario" is written as is.
		/// </summary>
		public static string genXML(Ine ine) {
			if (ine==null) return "";
			System.Text.StringBuilder sb=new System.Text.StringBuilder();
			string s="";
			sb.Append("<ine:INE  Version=\"");
			sb.Append(ine.version);
			sb.Append("\" ");
			sb.Append("TipoProceso=\"");
			s="";
			// TipoProceso is always written, so an empty proceso falls to the default branch and
			// produces TipoProceso="".
			switch (ine.proceso) {
				case "ordinario": s="Ordinario"; break;
				case "precampana": s="Precampaña"; break;
				case "campana": s="Campaña"; break;
				default: s=ine.proceso; break;
			}
			sb.Append(s);
			sb.Append("\" ");
			// TipoComite is optional: an empty comite leaves the attribute out entirely instead of
			// writing an empty value.
			if (ine.comite!="") {
				s="";
				switch (ine.comite) {
					case "nacional": s="Ejecutivo Nacional"; break;
					case "estatal": s="Ejecutivo Estatal"; break;
					case "directivo": s="Directivo Estatal"; break;
					default: s=ine.comite; break;
				}
				sb.Append("TipoComite=\"");
				sb.Append(s);
				sb.Append("\" ");
			}
			// A contaOrd of 0 counts as absent, so IdContabilidad="0" can never appear on the root
			// element.
			if (ine.contaOrd!=0) {
				sb.Append("IdContabilidad=\"");
				sb.Append(ine.contaOrd.ToString());
				sb.Append("\" ");
			}
			sb.Append(">\n");

			// ine.entidades must not be null, because foreach over a null list throws. An empty
			// list gives an INE element with no children.
			foreach (IneEntidad ie in ine.entidades) {
				sb.Append("<ine:Entidad ClaveEntidad=\"");
				sb.Append(ie.estado);
				sb.Append("\" ");
				if (ie.ambito!="") {
					s="";
					switch (ie.ambito) {
						case "local": s="Local"; break;
						case "federal": s="Federal"; break;
						default: s=ie.ambito; break;
					}
					sb.Append("Ambito=\"");
					sb.Append(s);
					sb.Append("\" ");
				}
				// The Entidad start tag is always closed with ">" and later matched by an end tag,
				// even when no Contabilidad child follows.
				sb.Append(" >\n");
				// Up to three Contabilidad children come from the fixed fields conta1..conta3, and
				// each one is skipped when it is 0. With conta1=5, conta2=0 and conta3=7, only
				// IdContabilidad="5" and IdContabilidad="7" are written, in that order.
				if (ie.conta1!=0) {
					sb.Append("<ine:Contabilidad IdContabilidad=\"");
					sb.Append(ie.conta1.ToString());
					sb.Append("\" />\n");
				}
				if (ie.conta2!=0) {
					sb.Append("<ine:Contabilidad IdContabilidad=\"");
					sb.Append(ie.conta2.ToString());
					sb.Append("\" />\n");
				}
				if (ie.conta3!=0) {
					sb.Append("<ine:Contabilidad IdContabilidad=\"");
					sb.Append(ie.conta3.ToString());
					sb.Append("\" />\n");
				}
				sb.Append("</ine:Entidad>\n");
			}
			sb.Append("</ine:INE>\n");
			return sb.ToString();
		}

		/// <summary>
		/// Writes a single self-closing element with a fixed version of 1.0 and tipoOperacion
		/// copied without conversion.
		/// </summary>
		public static string genXML(Divisas divisas) {
			if (divisas==null) return "";
			System.Text.StringBuilder sb=new System.Text.StringBuilder();
			sb.Append("<divisas:Divisas  version=\"1.0\" ");
			sb.Append("tipoOperacion=\"");
			sb.Append(divisas.tipoOperacion);
			sb.Append("\" ");
			sb.Append("/>\n");
			return sb.ToString();
		}
		/// <summary>
		/// Walks OtrosCargos twice. The first pass sums every Importe because TotalCargos is an
		/// attribute and has to be written before the Cargo children. For example, charges of
		/// 120.50 and 30 give TotalCargos="150.50", since decimal addition keeps the larger scale.
		/// </summary>
		public static string genXML(Aerolineas aerolineas) {
			if (aerolineas==null) return "";
			System.Text.StringBuilder sb=new System.Text.StringBuilder();
			sb.Append("<aerolineas:Aerolineas Version=\"1.0\" ");
			sb.Append("TUA=\"");
			sb.Append(aerolineas.TUA.ToString());
			sb.Append("\" ");
			sb.Append(">\n");

			decimal suma=0;
			foreach (Aerolineas2 ae in aerolineas.OtrosCargos) {
				suma+=ae.Importe;
			}
			// OtrosCargos is written even when the list is empty, and then it shows
			// TotalCargos="0" with no Cargo children. A null list would throw in the summing loop
			// above.
			sb.Append("<aerolineas:OtrosCargos  TotalCargos=\"");
			sb.Append(suma.ToString());
			sb.Append("\" >\n");
			foreach (Aerolineas2 ae in aerolineas.OtrosCargos) {
				sb.Append("<aerolineas:Cargo  CodigoCargo=\"");
				sb.Append(ae.CodigoCargo);
				sb.Append("\" Importe=\"");
				sb.Append(ae.Importe.ToString());
				sb.Append("\" />\n");
			}
			sb.Append("</aerolineas:OtrosCargos>\n");

			sb.Append("</aerolineas:Aerolineas>\n");
			return sb.ToString();
		}
		/// <summary>
		/// A null or empty list gives "", so an empty LeyendasFiscales container is never produced.
		/// </summary>
		public static string genXML(List<LeyendasF> leyendas) {
			if (leyendas==null) return "";
			if (leyendas.Count==0) return "";
			System.Text.StringBuilder sb=new System.Text.StringBuilder();
			sb.Append("<leyendasFisc:LeyendasFiscales version=\"1.0\" >\n");
			// All three attributes are written for every legend, including empty ones; none of
			// them is optional here.
			foreach (LeyendasF ley in leyendas) {
				sb.Append("<leyendasFisc:Leyenda  disposicionFiscal=\"");
				sb.Append(ley.disposicionFiscal);
				sb.Append("\" norma=\"");
				sb.Append(ley.norma);
				sb.Append("\" textoLeyenda=\"");
				sb.Append(ley.textoLeyenda);
				sb.Append("\" />\n");
			}
			sb.Append("</leyendasFisc:LeyendasFiscales>\n");
			return sb.ToString();
		}
		/// <summary>
		/// ClaveVehicular and Placa are always written. RFCPF is added only when it is not "".
		/// </summary>
		public static string genXML(PFintegranteCoordinado pfic) {
			if (pfic==null) return "";
			System.Text.StringBuilder sb=new System.Text.StringBuilder();
			sb.Append("<pfic:PFintegranteCoordinado ");
			sb.Append("version=\"1.0\" ");
			sb.Append("ClaveVehicular=\"");
			sb.Append(pfic.ClaveVehicular);
			sb.Append("\" ");
			sb.Append("Placa=\"");
			sb.Append(pfic.Placa);
			sb.Append("\" ");
			if (pfic.RFCPF!="") {
				sb.Append("RFCPF=\"");
				sb.Append(pfic.RFCPF);
				sb.Append("\" ");
			}
			sb.Append("/>\n");
			return sb.ToString();
		}
		/// <summary>
		/// Only the Folio attribute is written, next to the fixed version.
		/// </summary>
		public static string genXML(CFDIRegistroFiscal registrofiscal) {
			if (registrofiscal==null) return "";
			System.Text.StringBuilder sb=new System.Text.StringBuilder();
			sb.Append("<registrofiscal:CFDIRegistroFiscal ");
			sb.Append("Version=\"1.0\" ");
			sb.Append("Folio=\"");
			sb.Append(registrofiscal.Folio);
			sb.Append("\" />\n");
			return sb.ToString();
		}
		/// <summary>
		/// Only CvePIC and PzaArtNombre go through R.b. The other four values are appended exactly
		/// as stored, and every attribute is written even when empty.
		/// </summary>
		public static string genXML(PagoEnEspecie pagoenespecie) {
			if (pagoenespecie==null) return "";
			System.Text.StringBuilder sb=new System.Text.StringBuilder();
			sb.Append("<pagoenespecie:PagoEnEspecie ");
			sb.Append("Version=\"1.0\" ");
			sb.Append("CvePIC=\"");
			sb.Append(R.b(pagoenespecie.CvePIC));
			sb.Append("\" ");
			sb.Append("FolioSolDon=\"");
			sb.Append(pagoenespecie.FolioSolDon);
			sb.Append("\" ");
			sb.Append("PzaArtNombre=\"");
			sb.Append(R.b(pagoenespecie.PzaArtNombre));
			sb.Append("\" ");
			sb.Append("PzaArtTecn=\"");
			sb.Append(pagoenespecie.PzaArtTecn);
			sb.Append("\" ");
			sb.Append("PzaArtAProd=\"");
			sb.Append(pagoenespecie.PzaArtAProd);
			sb.Append("\" ");
			sb.Append("PzaArtDim=\"");
			sb.Append(pagoenespecie.PzaArtDim);
			sb.Append("\" ");
			sb.Append(" />\n");
			return sb.ToString();
		}
		/// <summary>
		/// total is copied from the object and not computed from the conceptos, unlike TotalCargos
		/// in the Aerolineas overload. Keeping it consistent with the sum of the importe values is
		/// up to the caller.
		/// </summary>
		public static string genXML(ValesDeDespensa valesdedespensa) {
			if (valesdedespensa==null) return "";
			System.Text.StringBuilder sb=new System.Text.StringBuilder();
			sb.Append("<valesdedespensa:ValesDeDespensa ");
			sb.Append("version=\"1.0\" ");
			sb.Append("tipoOperacion=\"");
			sb.Append(valesdedespensa.tipoOperacion);
			sb.Append("\" ");
			// registroPatronal is the only optional root attribute. numeroDeCuenta and total are
			// always present.
			if (valesdedespensa.registroPatronal!="") {
				sb.Append("registroPatronal=\"");
				sb.Append(valesdedespensa.registroPatronal);
				sb.Append("\" ");
			}
			sb.Append("numeroDeCuenta=\"");
			sb.Append(valesdedespensa.numeroDeCuenta);
			sb.Append("\" ");
			sb.Append("total=\"");
			sb.Append(valesdedespensa.total.ToString());
			sb.Append("\" ");
			sb.Append(" >\n");
			// The Conceptos container is always written, so an empty conceptos list yields an
			// empty Conceptos element. A null list throws.
			sb.Append("<valesdedespensa:Conceptos>\n");
			foreach (ValesDeDespensa2 v2 in valesdedespensa.conceptos) {
				sb.Append("<valesdedespensa:Concepto  ");
				sb.Append("identificador=\"");
				sb.Append(v2.identificador);
				sb.Append("\" ");
				sb.Append("fecha=\"");
				// Each fecha goes through R.fecha_xml, and nombre goes through R.b. The other
				// identifiers are appended as is, and numSeguridadSocial is dropped when it is "".
				sb.Append(R.fecha_xml(v2.fecha));
				sb.Append("\" ");
				sb.Append("rfc=\"");
				sb.Append(v2.rfc);
				sb.Append("\" ");
				sb.Append("curp=\"");
				sb.Append(v2.curp);
				sb.Append("\" ");
				sb.Append("nombre=\"");
				sb.Append(R.b(v2.nombre));
				sb.Append("\" ");
				if (v2.numSeguridadSocial!="") {
					sb.Append("numSeguridadSocial=\"");
					sb.Append(v2.numSeguridadSocial);
					sb.Append("\" ");
				}
				sb.Append("importe=\"");
				sb.Append(v2.importe.ToString());
				sb.Append("\" ");
				sb.Append(" />\n");
			}
			sb.Append("</valesdedespensa:Conceptos>\n");
			sb.Append("</valesdedespensa:ValesDeDespensa>\n");
			return sb.ToString();
		}
		/// <summary>
		/// The root attributes and the single datosTransito child all come from the same flat
		/// object. The child is always written, and IdTransporte is added only when it is not "".
		/// </summary>
		public static string genXML(TuristaPasajeroExtranjero tpe) {
			if (tpe==null) return "";
			System.Text.StringBuilder sb=new System.Text.StringBuilder();
			sb.Append("<tpe:TuristaPasajeroExtranjero  ");
			sb.Append("version=\"1.0\" ");
			sb.Append("fechadeTransito=\"");
			sb.Append(R.fecha_xml(tpe.fechadeTransito));
			sb.Append("\" ");
			sb.Append("tipoTransito=\"");
			sb.Append(tpe.tipoTransito);
			sb.Append("\" ");
			sb.Append(" >\n");
			sb.Append("<tpe:datosTransito  ");
			sb.Append("Via=\"");
			sb.Append(tpe.Via);
			sb.Append("\" ");
			sb.Append("TipoId=\"");
			sb.Append(tpe.TipoId);
			sb.Append("\" ");
			sb.Append("NumeroId=\"");
			sb.Append(tpe.NumeroId);
			sb.Append("\" ");
			sb.Append("Nacionalidad=\"");
			sb.Append(tpe.Nacionalidad);
			sb.Append("\" ");
			sb.Append("EmpresaTransporte=\"");
			sb.Append(tpe.EmpresaTransporte);
			sb.Append("\" ");
			if (tpe.IdTransporte!="") {
				sb.Append("IdTransporte=\"");
				sb.Append(tpe.IdTransporte);
				sb.Append("\" ");
			}
			sb.Append(" />\n");
			sb.Append("</tpe:TuristaPasajeroExtranjero>\n");
			return sb.ToString();
		}
		/// <summary>
		/// The text attributes OtrosTipoBien and OtrosTituloAdquirido are dropped when "". The
		/// amounts Subtotal and IVA are dropped when 0, so a real zero amount cannot be written.
		/// </summary>
		public static string genXML(ObrasArteAntiguedades arte) {
			if (arte==null) return "";
			System.Text.StringBuilder sb=new System.Text.StringBuilder();
			sb.Append("<obrasarte:obrasarteantiguedades  ");
			sb.Append("Version=\"1.0\" ");
			sb.Append("TipoBien=\"");
			sb.Append(arte.TipoBien);
			sb.Append("\" ");
			if (arte.OtrosTipoBien!="") {
				sb.Append("OtrosTipoBien=\"");
				sb.Append(arte.OtrosTipoBien);
				sb.Append("\" ");
			}
			sb.Append("TituloAdquirido=\"");
			sb.Append(arte.TituloAdquirido);
			sb.Append("\" ");
			if (arte.OtrosTituloAdquirido!="") {
				sb.Append("OtrosTituloAdquirido=\"");
				sb.Append(arte.OtrosTituloAdquirido);
				sb.Append("\" ");
			}
			if (arte.Subtotal!=0) {
				sb.Append("Subtotal=\"");
				sb.Append(arte.Subtotal.ToString());
				sb.Append("\" ");
			}
			if (arte.IVA!=0) {
				sb.Append("IVA=\"");
				sb.Append(arte.IVA.ToString());
				sb.Append("\" ");
			}
			sb.Append("FechaAdquisicion=\"");
			// FechaAdquisicion is always written, formatted by lib_q.Q.editf with the pattern
			// "aaaa-mm-dd". CaracterísticasDeObraoPieza follows with its accented attribute name
			// written literally.
			sb.Append(lib_q.Q.editf(arte.FechaAdquisicion,"aaaa-mm-dd"));
			sb.Append("\" ");
			sb.Append("CaracterísticasDeObraoPieza=\"");
			sb.Append(arte.CaracterísticasDeObraoPieza);
			sb.Append("\" ");
			sb.Append(" />\n");
			return sb.ToString();
		}
		/// <summary>
		/// Builds the destruction certificate from one flat object. Fields with the veh_ prefix
		/// feed the VehiculoDestruido child, and fields with the ia_ prefix feed the optional
		/// InformacionAduanera child.
		/// </summary>
		public static string genXML(CertificadoDestruccion destruccion) {
			if (destruccion==null) return "";


			System.Text.StringBuilder sb=new System.Text.StringBuilder();
			sb.Append("<destruccion:certificadodedestruccion  ");
			sb.Append("Version=\"1.0\" ");
			sb.Append("Serie=\"");
			sb.Append(destruccion.Serie);
			sb.Append("\" ");
			sb.Append("NumFolDesVeh=\"");
			sb.Append(destruccion.NumFolDesVeh);
			sb.Append("\" ");
			sb.Append(">\n");


			// VehiculoDestruido is always written. Marca, TipooClase, Año, NumPlacas and
			// NumFolTarjCir are unconditional, and Modelo, NIV, NumSerie and NumMotor are added
			// only when not "".
			sb.Append("<destruccion:VehiculoDestruido ");
			sb.Append("Marca=\"");
			sb.Append(destruccion.veh_Marca);
			sb.Append("\" ");
			sb.Append("TipooClase=\"");
			sb.Append(destruccion.veh_TipooClase);
			sb.Append("\" ");
			sb.Append("Año=\"");
			sb.Append(destruccion.veh_Anio);
			sb.Append("\" ");
			if (destruccion.veh_Modelo!="") {
				sb.Append("Modelo=\"");
				sb.Append(destruccion.veh_Modelo);
				sb.Append("\" ");
			}
			if (destruccion.veh_NIV!="") {
				sb.Append("NIV=\"");
				sb.Append(destruccion.veh_NIV);
				sb.Append("\" ");
			}
			if (destruccion.veh_NumSerie!="") {
				sb.Append("NumSerie=\"");
				sb.Append(destruccion.veh_NumSerie);
				sb.Append("\" ");
			}
			sb.Append("NumPlacas=\"");
			sb.Append(destruccion.veh_NumPlacas);
			sb.Append("\" ");
			if (destruccion.veh_NumMotor!="") {
				sb.Append("NumMotor=\"");
				sb.Append(destruccion.veh_NumMotor);
				sb.Append("\" ");
			}
			sb.Append("NumFolTarjCir=\"");
			sb.Append(destruccion.veh_NumFolTarjCir);
			sb.Append("\" ");
			sb.Append("/>\n");


			// ia_NumPedImp alone decides whether the customs child appears. Once it does, Fecha
			// and Aduana are written even if ia_Aduana is "".
			if (destruccion.ia_NumPedImp!="") {
				sb.Append("<destruccion:InformacionAduanera ");
				sb.Append("NumPedImp=\"");
				sb.Append(destruccion.ia_NumPedImp);
				sb.Append("\" ");
				sb.Append("Fecha=\"");
				sb.Append(lib_q.Q.editf(destruccion.ia_Fecha,"aaaa-mm-dd"));
				sb.Append("\" ");
				sb.Append("Aduana=\"");
				sb.Append(destruccion.ia_Aduana);
				sb.Append("\" ");
				sb.Append(" />\n");
			}

			sb.Append("</destruccion:certificadodedestruccion>\n");
			return sb.ToString();
		}
		/* serviciosparciales */
		public static string genXML(ParcialesConstruccion parciales) {
			if (parciales==null) return "";
			// Writes the root with NumPerLicoAut and one Inmueble child taken from the inm_
			// fields. Calle, Municipio, Estado and CodigoPostal are always present; the other
			// address parts appear only when not "".
			System.Text.StringBuilder sb=new System.Text.StringBuilder();
			sb.Append("<servicioparcial:parcialesconstruccion ");
			sb.Append("Version=\"1.0\" ");
			sb.Append("NumPerLicoAut=\"");
			sb.Append(parciales.NumPerLicoAut);
			sb.Append("\" ");
			sb.Append(">\n");
			sb.Append("<servicioparcial:Inmueble ");
			sb.Append("Calle=\"");
			sb.Append(parciales.inm_Calle);
			sb.Append("\" ");
			if (parciales.inm_NoExterior!="") {
				sb.Append("NoExterior=\"");
				sb.Append(parciales.inm_NoExterior);
				sb.Append("\" ");
			}
			if (parciales.inm_NoInterior!="") {
				sb.Append("NoInterior=\"");
				sb.Append(parciales.inm_NoInterior);
				sb.Append("\" ");
			}
			if (parciales.inm_Colonia!="") {
				sb.Append("Colonia=\"");
				sb.Append(parciales.inm_Colonia);
				sb.Append("\" ");
			}
			if (parciales.inm_Localidad!="") {
				sb.Append("Localidad=\"");
				sb.Append(parciales.inm_Localidad);
				sb.Append("\" ");
			}
			if (parciales.inm_Referencia!="") {
				sb.Append("Referencia=\"");
				sb.Append(parciales.inm_Referencia);
				sb.Append("\" ");
			}
			sb.Append("Municipio=\"");
			sb.Append(parciales.inm_Municipio);
			sb.Append("\" ");
			sb.Append("Estado=\"");
			sb.Append(parciales.inm_Estado);
			sb.Append("\" ");
			sb.Append("CodigoPostal=\"");
			sb.Append(parciales.inm_CodigoPostal);
			sb.Append("\" ");
			sb.Append("/>\n");
			sb.Append("</servicioparcial:parcialesconstruccion>\n");
			return sb.ToString();
		}
		/// <summary>
		/// Builds the cce:ComercioExterior element. TipoOperacion decides which parts are written:
		/// "2" adds the block of export attributes, "A" suppresses the Mercancias section, and
		/// Observaciones, Emisor, Receptor and Destinatario are handled the same way for every
		/// value.
		/// </summary>
		public static string genXML(ComercioExterior cce) {
			if (cce==null) return "";
			System.Text.StringBuilder sb=new System.Text.StringBuilder();
			sb.Append("<cce:ComercioExterior  ");
			sb.Append("Version=\"1.0\" ");
			sb.Append("TipoOperacion=\"");
			sb.Append(cce.TipoOperacion);
			sb.Append("\" ");

			// The pedimento, Incoterm, exchange-rate and total attributes are written only for
			// TipoOperacion "2". For any other value they are skipped even when filled in.
			if (cce.TipoOperacion=="2") {
				sb.Append("ClaveDePedimento=\"");
				sb.Append(cce.ClaveDePedimento);
				sb.Append("\" ");
				sb.Append("CertificadoOrigen=\"");
				sb.Append(cce.CertificadoOrigen);
				sb.Append("\" ");
				sb.Append("Incoterm=\"");
				sb.Append(cce.Incoterm);
				sb.Append("\" ");
				sb.Append("Subdivision=\"");
				sb.Append(cce.Subdivision);
				sb.Append("\" ");
				sb.Append("TipoCambioUSD=\"");
				sb.Append(cce.TipoCambioUSD.ToString());
				sb.Append("\" ");
				sb.Append("TotalUSD=\"");
				// TotalUSD is formatted by lib_q.Q.editn with the pattern "z(10).99", and Trim
				// then strips any spaces around the formatted text before it goes into the
				// attribute.
				sb.Append(lib_q.Q.editn(cce.TotalUSD,"z(10).99").Trim());
				sb.Append("\" ");
				if (cce.NumCertificadoOrigen!="") {
					sb.Append("NumCertificadoOrigen=\"");
					sb.Append(cce.NumCertificadoOrigen);
					sb.Append("\" ");
				}
				if (cce.NumeroExportadorConfiable!="") {
					sb.Append("NumeroExportadorConfiable=\"");
					sb.Append(cce.NumeroExportadorConfiable);
					sb.Append("\" ");
				}
			}
			if (cce.Observaciones!="") {
				sb.Append("Observaciones=\"");
				sb.Append(R.b(cce.Observaciones));
				sb.Append("\" ");
			}
			sb.Append(">\n");

			// Emisor is written only when Emisor_Curp is set, since Curp is the only attribute it
			// carries here.
			if (cce.Emisor_Curp!="") {
				sb.Append("<cce:Emisor  Curp=\"");
				sb.Append(cce.Emisor_Curp);
				sb.Append("\" ");
				sb.Append(" />\n");
			}
			// Receptor is always written. With both fields empty it becomes a bare "<cce:Receptor
			// />".
			sb.Append("<cce:Receptor ");
			if (cce.Recep_Curp!="") {
				sb.Append("Curp=\"");
				sb.Append(cce.Recep_Curp);
				sb.Append("\" ");
			}
			if (cce.Recep_NumRegIdTrib!="") {
				sb.Append("NumRegIdTrib=\"");
				sb.Append(cce.Recep_NumRegIdTrib);
				sb.Append("\" ");
			}
			sb.Append("/>\n");
			// Destinatario appears only when NumRegIdTrib, Rfc or Nombre is set. A Dest_Curp on
			// its own does not trigger it, and in that case it is not written at all.
			if (cce.Dest_NumRegIdTrib!="" || cce.Dest_Rfc!="" || cce.Dest_Nombre!="" ) {
				sb.Append("<cce:Destinatario ");
				if (cce.Dest_NumRegIdTrib!="") {
					sb.Append("NumRegIdTrib=\"");
					sb.Append(cce.Dest_NumRegIdTrib);
					sb.Append("\" ");
				}
				if (cce.Dest_Rfc!="") {
					sb.Append("Rfc=\"");
					sb.Append(cce.Dest_Rfc);
					sb.Append("\" ");
				}
				if (cce.Dest_Nombre!="") {
					sb.Append("Nombre=\"");
					sb.Append(R.b(cce.Dest_Nombre));
					sb.Append("\" ");
				}
				if (cce.Dest_Curp!="") {
					sb.Append("Curp=\"");
					sb.Append(cce.Dest_Curp);
					sb.Append("\" ");
				}
				sb.Append(">\n");
				// Once Destinatario is written, Domicilio is always included. Calle, Estado, Pais
				// and CodigoPostal are unconditional, and the rest are dropped when "".
				sb.Append("<cce:Domicilio ");
				sb.Append("Calle=\"");
				sb.Append(cce.Dest_Calle);
				sb.Append("\" ");
				if (cce.Dest_NumeroExterior!="") {
					sb.Append("NumeroExterior=\"");
					sb.Append(cce.Dest_NumeroExterior);
					sb.Append("\" ");
				}
				if (cce.Dest_NumeroInterior!="") {
					sb.Append("NumeroInterior=\"");
					sb.Append(cce.Dest_NumeroInterior);
					sb.Append("\" ");
				}
				if (cce.Dest_Colonia!="") {
					sb.Append("Colonia=\"");
					sb.Append(cce.Dest_Colonia);
					sb.Append("\" ");
				}
				if (cce.Dest_Localidad!="") {
					sb.Append("Localidad=\"");
					sb.Append(cce.Dest_Localidad);
					sb.Append("\" ");
				}
				if (cce.Dest_Referencia!="") {
					sb.Append("Referencia=\"");
					sb.Append(cce.Dest_Referencia);
					sb.Append("\" ");
				}
				if (cce.Dest_Municipio!="") {
					sb.Append("Municipio=\"");
					sb.Append(cce.Dest_Municipio);
					sb.Append("\" ");
				}
				sb.Append("Estado=\"");
				sb.Append(cce.Dest_Estado);
				sb.Append("\" ");
				sb.Append("Pais=\"");
				sb.Append(cce.Dest_Pais);
				sb.Append("\" ");
				sb.Append("CodigoPostal=\"");
				sb.Append(cce.Dest_CodigoPostal);
				sb.Append("\" ");

				sb.Append("/>\n");

				sb.Append("</cce:Destinatario>\n");
			}
			// TipoOperacion "A" writes no Mercancias element. Every other value, including "",
			// writes the container and iterates cce.merc, which must then not be null.
			if (cce.TipoOperacion=="A") {
			} else {
				sb.Append("<cce:Mercancias>\n");
				foreach (ComercioExteriorMerc mer in cce.merc) {
					sb.Append("<cce:Mercancia ");
					sb.Append("NoIdentificacion=\"");
					sb.Append(mer.NoIdentificacion);
					sb.Append("\" ");

					// NoIdentificacion and ValorDolares are written for every item. ValorDolares
					// uses the same "z(10).99" pattern and Trim as TotalUSD.
					sb.Append("ValorDolares=\"");
					sb.Append(lib_q.Q.editn(mer.ValorDolares,"z(10).99").Trim());
					sb.Append("\" ");

					if (mer.FraccionArancelaria!="") {
						sb.Append("FraccionArancelaria=\"");
						sb.Append(mer.FraccionArancelaria);
						sb.Append("\" ");
					}
					// CantidadAduana and ValorUnitarioAduana count as absent when 0.
					// CantidadAduana is formatted with "z(10).999", while the money values use
					// "z(10).99".
					if (mer.CantidadAduana!=0) {
						sb.Append("CantidadAduana=\"");
						sb.Append(lib_q.Q.editn(mer.CantidadAduana,"z(10).999").Trim());
						sb.Append("\" ");
					}
					if (mer.UnidadAduana!="") {
						sb.Append("UnidadAduana=\"");
						sb.Append(mer.UnidadAduana);
						sb.Append("\" ");
					}
					if (mer.ValorUnitarioAduana!=0) {
						sb.Append("ValorUnitarioAduana=\"");
						sb.Append(lib_q.Q.editn(mer.ValorUnitarioAduana,"z(10).99").Trim());
						sb.Append("\" ");
					}
					sb.Append(">\n");
					// DescripcionesEspecificas is written only when Marca is set, so Modelo,
					// SubModelo and NumeroSerie are ignored for an item with no Marca. The
					// Mercancia start and end tags are written either way.
					if (mer.Marca=="") {
					} else {
						sb.Append("<cce:DescripcionesEspecificas ");
						sb.Append("Marca=\"");
						sb.Append(mer.Marca);
						sb.Append("\" ");
						if (mer.Modelo!="") {
							sb.Append("Modelo=\"");
							sb.Append(mer.Modelo);
							sb.Append("\" ");
						}
						if (mer.SubModelo!="") {
							sb.Append("SubModelo=\"");
							sb.Append(mer.SubModelo);
							sb.Append("\" ");
						}
						if (mer.NumeroSerie!="") {
							sb.Append("NumeroSerie=\"");
							sb.Append(mer.NumeroSerie);
							sb.Append("\" ");
						}
						sb.Append("/>\n");
					}
					sb.Append("</cce:Mercancia>\n");
				}
				sb.Append("</cce:Mercancias>\n");
			}
			sb.Append("</cce:ComercioExterior>\n");
			return sb.ToString();
		}		
	}
}
