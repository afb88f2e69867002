/*
 * Builds two kinds of complement XML fragments as plain strings by appending text to a local
 * StringBuilder: payroll Nomina elements from a list of Nomina12 records, and one NotariosPublicos
 * element from a NotariosPublicos record. The two genXML overloads share no state and can be
 * called in any order. Neither writes an XML declaration or xmlns bindings, so the caller must
 * place the output where the nomina12 and notariospublicos prefixes are declared. Optional
 * attributes are left out when their string is empty or their number is not positive. Free-text
 * values pass through R.b, while catalog codes and amounts are written as they are.
 */
using System.Collections.Generic;
using lib_nomina12;
using lib_r;
using lib_q;

using System;
using System.Text;
using System.Security.Cryptography.X509Certificates;
using System.Xml.Serialization;



namespace lib_complemento
{
// complemento  nomina 12  -- 2018
public partial class CC     
{
    /// <summary>
    /// Writes one Nomina element per list entry, one after another with no wrapping root, so two
    /// records give two sibling Nomina elements. Children come in a fixed order: Emisor, Receptor,
    /// Percepciones, Deducciones, OtrosPagos, Incapacidades.
    /// </summary>
    static public string genXML(List<Nomina12> nominas)
    {
        // A null list and an empty list both give the empty string, so the caller cannot tell them
        // apart by the result.
        if (nominas == null) return "";
        if (nominas.Count <= 0) return "";

        StringBuilder b = new StringBuilder();

        foreach (Nomina12 n in nominas)
        {
            b.Append("<nomina12:Nomina ");
            // The version is fixed in the code and does not come from the record.
            b.Append(" Version=\"1.2\" ");

            b.Append(" TipoNomina=\""); b.Append(n.TipoNomina); b.Append("\" ");

            // All payroll dates go through Q.editf with the same "aaaa-mm-dd" mask. The
            // relationship start date below uses it too.
            b.Append(" FechaPago=\""); b.Append(Q.editf(n.FechaPago, "aaaa-mm-dd")); b.Append("\" ");
            b.Append(" FechaInicialPago=\""); b.Append(Q.editf(n.FechaInicialPago, "aaaa-mm-dd")); b.Append("\" ");
            b.Append(" FechaFinalPago=\""); b.Append(Q.editf(n.FechaFinalPago, "aaaa-mm-dd")); b.Append("\" ");

            b.Append(" NumDiasPagados=\""); b.Append(n.NumDiasPagados.ToString()); b.Append("\" ");

            // Each total is written only when it is greater than zero. A total of 0 or less leaves
            // the attribute out entirely; it is never written as "0".
            if(n.TotalPercepciones>0){b.Append(" TotalPercepciones=\"");b.Append(n.TotalPercepciones.ToString());b.Append("\" ");}
            if(n.TotalDeducciones>0){b.Append(" TotalDeducciones=\"");b.Append(n.TotalDeducciones.ToString()); b.Append("\" ");}
            if(n.TotalOtrosPagos>0){b.Append(" TotalOtrosPagos=\"");b.Append(n.TotalOtrosPagos.ToString());	b.Append("\" ");}

            // The opening tag is closed here, and Emisor is always written, even when all three of
            // its attributes are empty.
            b.Append(" >\n");

            b.Append("<nomina12:Emisor ");


			// Only an exact empty string removes an attribute. Any other value, including
			// whitespace, is passed to R.b and written.
			if (n.EmisorCurp != "") { b.Append(" Curp=\""); b.Append(R.b(n.EmisorCurp)); b.Append("\" "); }
			if (n.RegistroPatronal != "") { b.Append(" RegistroPatronal=\""); b.Append(R.b(n.RegistroPatronal)); b.Append("\" "); }
			if (n.RfcPatronOrigen != "") { b.Append(" RfcPatronOrigen=\""); b.Append(R.b(n.RfcPatronOrigen)); b.Append("\" "); }


            b.Append(" >\n");

            // EntidadSNCF is written when there is an origin or a positive own-resource amount.
            // MontoRecursoPropio is added only when the origin is exactly "IM". For example,
            // origin "" with amount 500 writes OrigenRecurso="" and no amount.
            if(n.SNCF_OrigenRecurso!="" || n.SNCF_MontoRecursoPropio >0)
            {
                b.Append("<nomina12:EntidadSNCF ");
                b.Append(" OrigenRecurso=\""); b.Append(n.SNCF_OrigenRecurso); b.Append("\" ");
                if (n.SNCF_OrigenRecurso == "IM") { b.Append(" MontoRecursoPropio=\""); b.Append(n.SNCF_MontoRecursoPropio); b.Append("\" "); }
				
                // EntidadSNCF is self-closing and sits inside Emisor, which is why Emisor's
                // closing tag comes after this block.
                b.Append("/>\n");
            }

            b.Append("</nomina12:Emisor>\n");
            b.Append("<nomina12:Receptor ");

            // Curp, TipoContrato, TipoRegimen, NumEmpleado, PeriodicidadPago and ClaveEntFed are
            // always written on Receptor. The other attributes depend on empty-string or
            // greater-than-zero checks.
            b.Append(" Curp=\""); b.Append(R.b(n.CURP)); b.Append("\" ");
            if (n.NumSeguridadSocial != "") { b.Append(" NumSeguridadSocial=\""); b.Append(R.b(n.NumSeguridadSocial)); b.Append("\" "); }
            // The date 1900-01-01 means no start date. Any other value, including
            // DateTime.MinValue, is formatted and written.
            if (n.FechaInicioRelLaboral != new DateTime(1900,1,1) ) { b.Append(" FechaInicioRelLaboral=\""); b.Append(Q.editf(n.FechaInicioRelLaboral, "aaaa-mm-dd")); b.Append("\" "); }
            // Antigüedad here and NumAñosServicio and Año further down contain non-ASCII letters,
            // so the result must be written out in an encoding that can hold them.
            if (n.Antiguedad != "") { b.Append(" Antigüedad=\""); b.Append(n.Antiguedad); b.Append("\" "); }
            b.Append(" TipoContrato=\""); b.Append(n.TipoContrato); b.Append("\" ");
            if (n.Sindicalizado != "") { b.Append(" Sindicalizado=\""); b.Append(n.Sindicalizado); b.Append("\" "); }
            if (n.TipoJornada != "") { b.Append(" TipoJornada=\""); b.Append(n.TipoJornada); b.Append("\" "); }
            b.Append(" TipoRegimen=\""); b.Append(n.TipoRegimen); b.Append("\" ");
            b.Append(" NumEmpleado=\""); b.Append(R.b(n.NumEmpleado)); b.Append("\" ");
            if (n.Departamento != "") { b.Append(" Departamento=\""); b.Append(R.b(n.Departamento)); b.Append("\" "); }
            if (n.Puesto != "") { b.Append(" Puesto=\""); b.Append(R.b(n.Puesto)); b.Append("\" "); }
            if (n.RiesgoPuesto != "") { b.Append(" RiesgoPuesto=\""); b.Append(n.RiesgoPuesto); b.Append("\" "); }
            b.Append(" PeriodicidadPago=\""); b.Append(n.PeriodicidadPago); b.Append("\" ");
            if (n.Banco != "") { b.Append(" Banco=\""); b.Append(n.Banco); b.Append("\" "); }
            if (n.CuentaBancaria != "") { b.Append(" CuentaBancaria=\""); b.Append(n.CuentaBancaria); b.Append("\" "); }
            if (n.SalarioBaseCotApor > 0) { b.Append(" SalarioBaseCotApor=\""); b.Append(n.SalarioBaseCotApor.ToString()); b.Append("\" "); }
            if (n.SalarioDiarioIntegrado > 0) { b.Append(" SalarioDiarioIntegrado=\""); b.Append(n.SalarioDiarioIntegrado.ToString()); b.Append("\" "); }
            b.Append(" ClaveEntFed=\""); b.Append(n.ClaveEntFed); b.Append("\" ");

            b.Append(" >\n");

            // A null subcontracting list and an empty one both leave Receptor with no
            // SubContratacion children.
            if (n.subcontratacion != null)
            {
                foreach (eSubContratacion12 s in n.subcontratacion)
                {
                    b.Append(" <nomina12:SubContratacion RfcLabora=\""); b.Append(R.b(s.RfcLabora)); b.Append("\" ");
                    // The mask output is trimmed before it is written, so any padding added to
                    // fill "zz9.999" does not end up in the attribute.
                    b.Append(" PorcentajeTiempo=\""); b.Append(Q.editn(s.PorcentajeTiempo, "zz9.999").Trim()); b.Append("\" />\n");
                }
            }

            b.Append("</nomina12:Receptor>\n");

            // Records whether Percepciones was opened, so the closing tag further down is written
            // only when the opening tag was.
            bool percEtiqueta = false;
            // The wrapper opens if any of the three totals is positive or any of the three lists
            // is non-null. A non-null but empty list still opens and closes an empty Percepciones
            // element.
            if (n.TotalSueldos > 0 ||
                n.TotalSeparacionIndemnizacion > 0 ||
                n.TotalJubiliacionPensionRetiro > 0 ||
                n.percepcion != null ||
                n.jubilacion != null ||
                n.separacion != null)
            {
                percEtiqueta = true;
                b.Append("<nomina12:Percepciones ");
                if (n.TotalSueldos > 0) { b.Append(" TotalSueldos=\""); b.Append(n.TotalSueldos.ToString()); b.Append("\" "); }
                if (n.TotalSeparacionIndemnizacion > 0) { b.Append(" TotalSeparacionIndemnizacion=\""); b.Append(n.TotalSeparacionIndemnizacion.ToString()); b.Append("\" "); }
                if (n.TotalJubiliacionPensionRetiro > 0) { b.Append(" TotalJubilacionPensionRetiro=\""); b.Append(n.TotalJubiliacionPensionRetiro.ToString()); b.Append("\" "); }
                // TotalGravado and TotalExento are always written once the wrapper opens, even
                // when they are zero.
                b.Append(" TotalGravado=\""); b.Append(n.Perc_TotalGravado.ToString()); b.Append("\" ");
                b.Append(" TotalExento=\""); b.Append(n.Perc_TotalExento.ToString()); b.Append("\" ");
                b.Append(">\n");
            }


            if (n.percepcion != null && n.percepcion.Count>0)
            {
                foreach (ePercepcion12 p in n.percepcion)
                {
                    b.Append("<nomina12:Percepcion TipoPercepcion=\""); b.Append(p.TipoPercepcion); b.Append("\" Clave=\""); b.Append(R.b(p.Clave));
                    b.Append("\" Concepto=\""); b.Append(R.b(p.Concepto)); b.Append("\" ImporteGravado=\""); b.Append(p.ImporteGravado.ToString());
                    b.Append("\" ImporteExento=\""); b.Append(p.ImporteExento.ToString()); b.Append("\" ");

                    // A Percepcion is self-closing only when both child lists are null. A non-null
                    // empty list gives an open and close pair with no children.
                    if (p.acciones==null && p.horasExtra==null)
                    {
                        b.Append("/>\n");
                    }
                    else
                    {
                        b.Append(">\n");

                        if (p.acciones != null)
                        {
                            foreach (eAccionesOTitulos12 a in p.acciones)
                            {
                                b.Append("<nomina12:AccionesOTitulos  ValorMercado=\"");b.Append(a.ValorMercado.ToString());
                                b.Append("\" PrecioAlOtorgarse=\"");b.Append(a.PrecioAlOtorgarse.ToString());b.Append("\" />\n");
                            }
                        }

                        if (p.horasExtra != null)
                        {
                            foreach (eHorasExtra12 h in p.horasExtra)
                            {
                                b.Append("<nomina12:HorasExtra Dias=\""); b.Append(h.Dias.ToString());
                                b.Append("\" TipoHoras=\""); b.Append(h.TipoHoras);
                                b.Append("\" HorasExtra=\""); b.Append(h.HorasExtra.ToString());
                                b.Append("\" ImportePagado=\"");b.Append(h.ImportePagado.ToString());
                                b.Append("\" />\n");

                            }
                        }

                        b.Append("</nomina12:Percepcion>\n");

                    }
                }
            }

            // JubilacionPensionRetiro entries are written after all Percepcion entries. They still
            // fall inside Percepciones, because a non-null jubilacion list also sets percEtiqueta
            // and the wrapper is closed only afterwards.
            if(n.jubilacion != null && n.jubilacion.Count > 0)
            {
                foreach (eJubilacionPensionRetiro12 h in n.jubilacion)
                {
                    b.Append("<nomina12:JubilacionPensionRetiro ");
                    // Each of the three amounts is written only when positive. For example, 0,
                    // 1000 and 50 give TotalParcialidad="1000" and MontoDiario="50", while both
                    // Ingreso attributes are always written.
                    if (h.TotalUnaExhibicion > 0) { b.Append(" TotalUnaExhibicion=\""); b.Append(h.TotalUnaExhibicion.ToString()); b.Append("\" "); }
                    if (h.TotalParcialidad > 0) { b.Append(" TotalParcialidad=\""); b.Append(h.TotalParcialidad.ToString()); b.Append("\" "); }
                    if (h.MontoDiario > 0) { b.Append(" MontoDiario=\""); b.Append(h.MontoDiario.ToString()); b.Append("\" "); }
                    b.Append(" IngresoAcumulable=\""); b.Append(h.IngresoAcumulable.ToString()); b.Append("\" ");
                    b.Append(" IngresoNoAcumulable=\""); b.Append(h.IngresoNoAcumulable.ToString()); b.Append("\" ");
                    b.Append(" />\n");
                }
            }


            // SeparacionIndemnizacion entries also fall inside Percepciones and come after any
            // JubilacionPensionRetiro entries. All five of their attributes are always written.
            if (n.separacion != null && n.separacion.Count > 0)
            {
                foreach (eSeparacionIndemnizacion12 i in n.separacion)
                {
                    b.Append("<nomina12:SeparacionIndemnizacion ");
                    b.Append(" TotalPagado=\""); b.Append(i.TotalPagado.ToString()); b.Append("\" ");
                    b.Append(" NumAñosServicio=\""); b.Append(i.NumAnosServicio.ToString()); b.Append("\" ");
                    b.Append(" UltimoSueldoMensOrd=\""); b.Append(i.UltimoSueldoMensOrd.ToString()); b.Append("\" ");
                    b.Append(" IngresoAcumulable=\""); b.Append(i.IngresoAcumulable.ToString()); b.Append("\" ");
                    b.Append(" IngresoNoAcumulable=\""); b.Append(i.IngresoNoAcumulable.ToString()); b.Append("\" ");
                    b.Append(" />\n");
                }
            }

            // Closing only here keeps Percepcion, JubilacionPensionRetiro and
            // SeparacionIndemnizacion together under one Percepciones element.
            if (percEtiqueta) b.Append("</nomina12:Percepciones>\n");


            // Deducciones is written only when at least one deduction exists. Its totals depend on
            // being positive and not on the list, so a list with entries but zero totals gives a
            // Deducciones tag with no attributes.
            if (n.deduccion != null && n.deduccion.Count> 0)
            {
                b.Append("<nomina12:Deducciones ");
                if (n.Deduc_TotalOtrasDeducciones>0) { b.Append(" TotalOtrasDeducciones=\""); b.Append(n.Deduc_TotalOtrasDeducciones.ToString()); b.Append("\" "); }
                if (n.Deduc_TotalImpuestosRetenidos>0) { b.Append(" TotalImpuestosRetenidos=\""); b.Append(n.Deduc_TotalImpuestosRetenidos.ToString()); b.Append("\" "); }
                b.Append(" >\n");
                
                foreach (eDeduccion12 d in n.deduccion)
                {
                    b.Append("<nomina12:Deduccion TipoDeduccion=\""); b.Append(d.TipoDeduccion);
                    b.Append("\" Clave=\""); b.Append(R.b(d.Clave));
                    b.Append("\" Concepto=\""); b.Append(R.b(d.Concepto));
                    b.Append("\" Importe=\""); b.Append(d.Importe.ToString());
                    b.Append("\" />\n");
                }
                b.Append("</nomina12:Deducciones>\n");
            }

            // OtrosPagos is written only for a non-empty list, and every OtroPago inside is an
            // open and close pair whether or not it has children.
            if (n.otrosPagos != null && n.otrosPagos.Count > 0)
            {
                b.Append("<nomina12:OtrosPagos>\n");

                foreach (eOtrosPagos12 opagos in n.otrosPagos)
                {
                    b.Append("<nomina12:OtroPago ");
                    b.Append(" TipoOtroPago=\"" );b.Append(opagos.TipoOtroPago);
                    b.Append("\" Clave=\"");b.Append(R.b(opagos.Clave));
                    b.Append("\" Concepto=\"");b.Append(R.b(opagos.Concepto));
                    b.Append("\" Importe=\"");b.Append(opagos.Importe.ToString());
                    b.Append("\" >\n");

                    // SubsidioAlEmpleo and CompensacionSaldosAFavor children are written in that
                    // order, and each is left out when its list is null or empty.
                    if(opagos.subsidio != null && opagos.subsidio.Count > 0)
                    {
                        foreach (eSubsidioAlEmpleo12 sa in opagos.subsidio)
                        {
                            b.Append("<nomina12:SubsidioAlEmpleo  SubsidioCausado=\"");b.Append(sa.SubsidioCausado.ToString());b.Append("\" />\n");
                        }
                    }

                    if(opagos.saldoFavor != null && opagos.saldoFavor.Count > 0)
                    {
                        foreach (eCompensacionSaldosAFavor12 saldo in opagos.saldoFavor)
                        {
                            b.Append("<nomina12:CompensacionSaldosAFavor ");

                            b.Append(" SaldoAFavor=\"");b.Append(saldo.SaldoAFavor.ToString());b.Append("\" ");
                            b.Append(" Año=\"");b.Append(saldo.Ano.ToString());b.Append("\" ");
                            b.Append(" RemanenteSalFav=\"");b.Append(saldo.RemanenteSalFav.ToString());b.Append("\" ");
        
                            b.Append(" />\n");
                        }
                    }

                    b.Append("</nomina12:OtroPago>\n");
                }

                b.Append("</nomina12:OtrosPagos>\n");
            }


			// Incapacidades follows the same pattern: the wrapper appears only for a non-empty
			// list, and each entry is self-closing with all three attributes.
			if (n.incapacidades != null && n.incapacidades.Count > 0)
			{
				b.Append("<nomina12:Incapacidades>\n");
				foreach(eIncapacidad12 i in n.incapacidades)
				{
					b.Append("<nomina12:Incapacidad DiasIncapacidad=\"");b.Append(i.DiasIncapacidad.ToString());
					b.Append("\" TipoIncapacidad=\"");b.Append(i.TipoIncapacidad);
					b.Append("\" ImporteMonetario=\"");b.Append(i.ImporteMonetario.ToString());
					b.Append("\" />\n");
				}
				
				b.Append("</nomina12:Incapacidades>\n");
			}
			
            // Closes this record's Nomina before the loop moves on to the next record.
            b.Append("</nomina12:Nomina>\n");
        }
        return b.ToString();
    }

  /// <summary>
  /// Writes one NotariosPublicos element in a fixed order: properties, operation data, notary data,
  /// the transferring party and the acquiring party. A null record gives the empty string, and the
  /// version is fixed at "1.0".
  /// </summary>
  static public string genXML(NotariosPublicos notario)
  {
    if (notario == null) return "";

    StringBuilder b = new StringBuilder();

    b.Append("<notariospublicos:NotariosPublicos ");
    b.Append(" Version=\"1.0\" >\n");
    b.Append("<notariospublicos:DescInmuebles>\n");
    // Each property becomes one DescInmueble. TipoInmueble, Calle, Municipio, Estado, Pais and
    // CodigoPostal are always written, and the other address parts are left out when empty.
    foreach (eDescInmueble inm in notario.lista_inmuebles) {
      b.Append("<notariospublicos:DescInmueble ");
      b.Append("TipoInmueble=\"" + inm.TipoInmueble + "\" ");
      b.Append("Calle=\"" + R.b(inm.Calle) + "\" ");
      if (inm.NoExterior!="")
      b.Append("NoExterior=\"" + R.b(inm.NoExterior) + "\" ");
      if (inm.NoInterior!="")
      b.Append("NoInterior=\"" + R.b(inm.NoInterior) + "\" ");
      if (inm.Colonia!="")
      b.Append("Colonia=\"" + R.b(inm.Colonia) + "\" ");
      if (inm.Localidad!="")
      b.Append("Localidad=\"" + R.b(inm.Localidad) + "\" ");
      if (inm.Referencia!="")
      b.Append("Referencia=\"" + R.b(inm.Referencia) + "\" ");
      b.Append("Municipio=\"" + R.b(inm.Municipio) + "\" ");
      b.Append("Estado=\"" + R.b(inm.Estado) + "\" ");
      b.Append("Pais=\"" + R.b(inm.Pais) + "\" ");
      b.Append("CodigoPostal=\"" + R.b(inm.CodigoPostal) + "\" ");
      b.Append("/>\n");
    }
    b.Append("</notariospublicos:DescInmuebles>\n");
    b.Append("<notariospublicos:DatosOperacion ");
    // Only NumInstrumentoNotarial goes through R.b. The date and the three amounts are joined in
    // using their default string conversion, with no Q.editf mask.
    b.Append("NumInstrumentoNotarial=\"" + R.b(notario.do_NumInstrumentoNotarial) + "\" ");
    b.Append("FechaInstNotarial=\"" + notario.do_FechaInstNotarial + "\" ");
    b.Append("MontoOperacion=\"" + notario.do_MontoOperacion + "\" ");
    b.Append("Subtotal=\"" + notario.do_Subtotal + "\" ");
    b.Append("IVA=\"" + notario.do_IVA + "\" ");
    b.Append("/>\n");
    b.Append("<notariospublicos:DatosNotario ");
    // CURP, NumNotaria and EntidadFederativa are written without R.b. Only Adscripcion is
    // optional.
    b.Append("CURP=\"" + notario.dn_CURP + "\" ");
    b.Append("NumNotaria=\"" + notario.dn_NumNotaria + "\" ");
    b.Append("EntidadFederativa=\"" + notario.dn_EntidadFederativa + "\" ");
    if (notario.dn_Adscripcion!="")
    b.Append("Adscripcion=\"" + R.b(notario.dn_Adscripcion) + "\" ");
    b.Append("/>\n");

    b.Append("<notariospublicos:DatosEnajenante ");
    b.Append("CoproSocConyugalE=\"" + notario.de_CoproSocConyugalE + "\" ");
    b.Append(">\n");
    // This one variable holds the single transferring party and is later reused for the single
    // acquiring party.
    eAdquiriente a;
    // Only the exact text "No" chooses the single-party form. Any other value, such as "no" or "",
    // takes the co-ownership form, which also writes a Porcentaje on each entry.
    if (notario.de_CoproSocConyugalE == "No") {
      // When the list holds anything other than exactly one entry, zero included, the method
      // returns this message text in place of XML and drops what it has built so far. For example,
      // "No" with two parties returns the message.
      if (notario.lista_enajenantes.Count != 1) return "Error mas de un Enajenante con NO ";
      a = notario.lista_enajenantes[0];
      b.Append("<notariospublicos:DatosUnEnajenante ");
      b.Append("Nombre=\"" + R.b(a.Nombre) + "\" ");
      if (a.ApellidoPaterno!="")
      b.Append("ApellidoPaterno=\"" + R.b(a.ApellidoPaterno) + "\" ");
      if (a.ApellidoMaterno!="")
      b.Append("ApellidoMaterno=\"" + R.b(a.ApellidoMaterno) + "\" ");
      b.Append("RFC=\"" + R.b(a.RFC) + "\" ");
      if (a.CURP!="")
      b.Append("CURP=\"" + R.b(a.CURP) + "\" ");
      b.Append("/>\n");
    } else {
      b.Append("<notariospublicos:DatosEnajenantesCopSC>\n");
      foreach (eAdquiriente a2 in notario.lista_enajenantes) {
        b.Append("<notariospublicos:DatosEnajenanteCopSC ");
        b.Append("Nombre=\"" + R.b(a2.Nombre) + "\" ");
        if (a2.ApellidoPaterno!="")
        b.Append("ApellidoPaterno=\"" + R.b(a2.ApellidoPaterno) + "\" ");
        if (a2.ApellidoMaterno!="")
        b.Append("ApellidoMaterno=\"" + R.b(a2.ApellidoMaterno) + "\" ");
        b.Append("RFC=\"" + R.b(a2.RFC) + "\" ");
        if (a2.CURP!="")
        b.Append("CURP=\"" + R.b(a2.CURP) + "\" ");
        b.Append("Porcentaje=\"" + a2.Porcentaje + "\" ");
        b.Append("/>\n");
      }
      b.Append("</notariospublicos:DatosEnajenantesCopSC>\n");
    }
    b.Append("</notariospublicos:DatosEnajenante>\n");
    b.Append("<notariospublicos:DatosAdquiriente ");
    b.Append("CoproSocConyugalE=\"" + notario.da_CoproSocConyugalE + "\" ");
    b.Append(">\n");
    // The acquiring side repeats the transferring-side logic: the same exact "No" test, the same
    // exactly-one rule and the same attribute rules.
    if (notario.da_CoproSocConyugalE == "No") {
      // As on the transferring side, zero or several acquirers with "No" return the message text
      // in place of the XML.
      if (notario.lista_adquirientes.Count != 1) return "Error mas de un Adquiriente con NO ";
      a = notario.lista_adquirientes[0];
      b.Append("<notariospublicos:DatosUnAdquiriente ");
      b.Append("Nombre=\"" + R.b(a.Nombre) + "\" ");
      if (a.ApellidoPaterno!="")
      b.Append("ApellidoPaterno=\"" + R.b(a.ApellidoPaterno) + "\" ");
      if (a.ApellidoMaterno!="")
      b.Append("ApellidoMaterno=\"" + R.b(a.ApellidoMaterno) + "\" ");
      b.Append("RFC=\"" + R.b(a.RFC) + "\" ");
      if (a.CURP!="")
      b.Append("CURP=\"" + R.b(a.CURP) + "\" ");
      b.Append("/>\n");
    } else {
      b.Append("<notariospublicos:DatosAdquirientesCopSC>\n");
      foreach (eAdquiriente a2 in notario.lista_adquirientes) {
        b.Append("<notariospublicos:DatosAdquirienteCopSC ");
        b.Append("Nombre=\"" + R.b(a2.Nombre) + "\" ");
        if (a2.ApellidoPaterno!="")
        b.Append("ApellidoPaterno=\"" + R.b(a2.ApellidoPaterno) + "\" ");
        if (a2.ApellidoMaterno!="")
        b.Append("ApellidoMaterno=\"" + R.b(a2.ApellidoMaterno) + "\" ");
        b.Append("RFC=\"" + R.b(a2.RFC) + "\" ");
        if (a2.CURP!="")
        b.Append("CURP=\"" + R.b(a2.CURP) + "\" ");
        b.Append("Porcentaje=\"" + a2.Porcentaje + "\" ");
        b.Append("/>\n");
      }
      b.Append("</notariospublicos:DatosAdquirientesCopSC>\n");
    }
    b.Append("</notariospublicos:DatosAdquiriente>\n");
    // Only this path returns the finished XML. The two early returns above give message text
    // through the same string return type.
    b.Append("</notariospublicos:NotariosPublicos>\n");
    return b.ToString();
  }

}
}
