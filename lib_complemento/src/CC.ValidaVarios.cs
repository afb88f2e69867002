/*
 * Checks complement objects before they are used and reports problems as text. Each overload of
 * valida takes one complement, or a list of them, and returns the messages for the problems it
 * found, each ending in lf. A null argument, or an empty list, gives an empty string. Some checks
 * change their input before testing it: the Ine overload rewrites short comite names, and the
 * eInf_aduanera overload trims its fields. The VehiculoUsado overload also passes its adu member
 * to another valida overload and adds the result to its own messages.
 */
using System.Collections.Generic;


using lib_nomina12;


namespace lib_complemento {
  public partial class CC {
    /// <summary>
    /// Line terminator appended after every accumulated error message, so callers can split the
    /// combined result per problem.
    /// </summary>
    public static string lf = "\n";

    /// <summary>
    /// Collects every failure rather than stopping at the first one, so a single call reports all
    /// problems in the notary data.
    /// </summary>
    public static string valida(NotariosPublicos notario) {
	  if (notario == null) return "";
	  string error = "";
	  foreach (eDescInmueble desc in notario.lista_inmuebles) {
		// Only lengths above 3 are rejected, so shorter or empty country values pass this check.
		if (desc.Pais.Length > 3) error = error + "Pais en DescInmueble debe ser 3 letras solamente" + lf;
		if (desc.Estado.Length != 2) error = error + "Estado en DescInmueble debe ser 2 digitos numericos, segun catalogo de SAT" + lf;
	  }
	  if (notario.dn_EntidadFederativa.Length != 2) error = error + "Entidad Federativa del Notario debe ser 2 digitos numericos, segun catalogo del SAT" + lf;
	  if (!lib_q.Q.es_num(notario.do_NumInstrumentoNotarial)) error = error + "NumInstrumentoNotarial debe ser numerico"+lf;
	  if (!lib_q.Q.es_fecha(notario.do_FechaInstNotarial)) error = error + "Fecha Instrumento Notarial debe ser aaaa-mm-dd"+lf;

	  if (!lib_q.Q.dentro(notario.de_CoproSocConyugalE, "No,Si")) error = error + "CoproSocConyugalE solo Si,No" + lf;
	  if (!lib_q.Q.dentro(notario.da_CoproSocConyugalE, "No,Si")) error = error + "CoproSocConyugalE solo Si,No" + lf;

	  if (!lib_r.R.valida_CURP(notario.dn_CURP)) error = error + "CURP notario " + notario.dn_CURP + " invalida" + lf;

	  foreach (eAdquiriente adq in notario.lista_adquirientes) {
		if (!lib_r.R.valida_RFC(adq.RFC)) error = error + "RFC " + adq.RFC + "  invalido" + lf;
		// RFC is required for every acquirer, but CURP is checked only when it is present.
		if (adq.CURP != "") if (!lib_r.R.valida_CURP(adq.CURP)) error = error + "CURP " + adq.CURP + "  invalido" + lf;
	  }

	  foreach (eAdquiriente ena in notario.lista_enajenantes) {
		if (!lib_r.R.valida_RFC(ena.RFC)) error = error + "RFC " + ena.RFC + "  invalido" + lf;
		if (ena.CURP != "") if (!lib_r.R.valida_CURP(ena.CURP)) error = error + "CURP " + ena.CURP + "  invalido" + lf;
	  }

	  return error;
    }




    /// <summary>
    /// Field checks accumulate messages, but the structural rules near the end return one numbered
    /// message at once and drop anything collected before it.
    /// </summary>
    public static string valida(Ine ine) {
	  if (ine == null) return "";

	  string error = "";

	  if (!lib_q.Q.dentro(ine.proceso, "ordinario,precampana,campana")) error += "proceso invalido" + lf;

	  // Short forms are expanded before the version check, so "estatal" passes as "Ejecutivo
	  // Estatal" in both versions, and the expanded name stays on the caller's object.
	  if (ine.comite == "nacional") ine.comite = "Ejecutivo Nacional";
	  if (ine.comite == "estatal") ine.comite = "Ejecutivo Estatal";
	  if (ine.comite == "directivo") ine.comite = "Directivo Estatal";

	  if (ine.version == "1.0") {
		if (ine.comite != "") if (!lib_q.Q.dentro(ine.comite, "Ejecutivo Nacional,Ejecutivo Estatal")) error = error + "comite invalido " + ine.comite + lf;
	  } else if (ine.version=="1.1") {
		if (ine.comite != "") if (!lib_q.Q.dentro(ine.comite, "Ejecutivo Nacional,Ejecutivo Estatal,Directivo Estatal")) error = error + "comite invalido " + ine.comite + lf;
	  } else {
		// An unknown version stops validation here, and any proceso error already found is not
		// returned.
		return "Version INE invalida";
	  }

	  if (lib_r.R.dec1(ine.contaOrd) > 6) error = error + "Numero Conta Ordinaria mas de 6 digitos" + lf;

	  foreach (IneEntidad en in ine.entidades) {
		if (lib_r.R.dec1(en.conta1) > 6) error = error + "Numero Conta 1 mas de 6 digitos" + lf;
		if (lib_r.R.dec1(en.conta2) > 6) error = error + "Numero Conta 2 mas de 6 digitos" + lf;
		if (lib_r.R.dec1(en.conta3) > 6) error = error + "Numero Conta 3 mas de 6 digitos" + lf;
		if (en.ambito != "") if (!lib_q.Q.dentro(en.ambito, "local,federal")) error = error + "Ambito invalido" + lf;
		if (!lib_q.Q.dentro(en.estado, "AGU,BCN,BCS,CAM,CHP,CHH,COA,COL,DIF,DUR,GUA,GRO,HID,JAL,MEX,MIC,MOR,NAY,NLE,OAX,PUE,QUE,ROO,SLP,SIN,SON,TAB,TAM,TLA,VER,YUC,ZAC")) error = error + "estado invalido" + en.estado + lf;
	  }

	  // Any proceso other than "ordinario" falls into the else branch, including values already
	  // flagged as invalid above. For "Directivo Estatal" no further structural rule applies.
	  if (ine.proceso == "ordinario") {
		if (ine.comite == "") return "180 Atributo TipoProceso: con valor {Ordinario}, debe existir el atributo ine:TipoComite";

		if (ine.comite == "Ejecutivo Nacional") {
		  if (ine.entidades.Count > 0) return "184 Atributo TipoComite, con valor {Ejecutivo Nacional}, no debe existir ningún elemento ine:Entidad";
		}
		if (ine.comite == "Ejecutivo Estatal") {
		  // For example, an ordinary Ejecutivo Estatal filing with contaOrd 5 returns code 185
		  // even if it has valid entities.
		  if (ine.contaOrd > 0) return "185 Atributo TipoComite, con valor {Ejecutivo Estatal}, no debe existir ine:IdContabilidad";
		  if (ine.entidades.Count <= 0) return "186 Atributo TipoComite, debe existir al menos un elemento ine:Entidad y en ningún caso debe existir ine:Entidad: Ambito";
		}
	  } else {
		if (ine.comite != "") return "182 Atributo TipoProceso: con el valor {Precampaña} o el valor {Campaña}, no debe exisitr ine:TipoComite";

		if (ine.contaOrd > 0) return "183 Atributo TipoProceso: con el valor {Campaña} o {Precampaña}, no debe existir ine:IdContabilidad";

		if (ine.entidades.Count <= 0) return "181 Atributo TipoProceso: con el valor {Precampaña} o el valor {Campaña}, debe existir al menos un elemento Entidad:Ambito";

		// Example: proceso "campana", comite "", contaOrd 0 and one entity whose ambito is ""
		// passes the earlier checks and returns this ambito message.
		foreach (IneEntidad en in ine.entidades) {
		  if (en.ambito == "") return "Ambito debe exitir para Entidad en Campana,PreCampana";
		}
	
	  }

	return error;
	}

	/// <summary>
	/// Performs no field checks: the result is always an empty string, whether or not divisas is
	/// null.
	/// </summary>
	public static string valida(Divisas divisas) {
	  if (divisas == null) return "";

	  string error = "";
	  return error;
	}


	public static string valida(Aerolineas aerolineas) {
	  if (aerolineas == null) return "";

	  string error = "";
	  return error;
	}


	/// <summary>
	/// Null and empty lists both return early, and a non-empty list also yields an empty string.
	/// </summary>
	public static string valida(List<LeyendasF> leyendas) {
	  if (leyendas == null) return "";
	  if (leyendas.Count <= 0) return "";

	  string error = "";
	  return error;
	}

	public static string valida(PFintegranteCoordinado pfic) {
	  if (pfic == null) return "";

	  string error = "";
	  return error;
	}

	public static string valida(CFDIRegistroFiscal registrofiscal) {
	  if (registrofiscal == null) return "";

	  string error = "";
	  return error;
	}

	public static string valida(PagoEnEspecie pagoenespecie) {
	  if (pagoenespecie == null) return "";

	  string error = "";
	  return error;
	}

	public static string valida(ValesDeDespensa valesdedespensa) {
	  if (valesdedespensa == null) return "";

	  string error = "";
	  return error;
	}

	public static string valida(TuristaPasajeroExtranjero tpe) {
	  if (tpe == null) return "";

	  string error = "";
	  return error;
	}


	public static string valida(ObrasArteAntiguedades arte) {
	  if (arte == null) return "";

	  string error = "";
	  return error;
	}

	public static string valida(CertificadoDestruccion destruccion) {
	  if (destruccion == null) return "";

	  string error = "";
	  return error;
	}

	public static string valida(ParcialesConstruccion parciales) {
	  if (parciales == null) return "";

	  string error = "";
	  return error;
	}

	public static string valida(ComercioExterior cce) {
	  if (cce == null) return "";

	  string error = "";
	  return error;
	}

	public static string valida(ComercioExterior11 cce) {
	  if (cce == null) return "";

	  string error = "";
	  return error;
	}

	public static string valida(VehiculoUsado vu) {
	  if (vu == null) return "";

	  string error = "";
	  // Zero and negative amounts are both rejected under the "CERO" message.
	  if (vu.montoAdquisicion <= 0) error += "montoAdquisicion CERO" + lf;
	  if (vu.montoEnajenacion <= 0) error += "montoEnajenacion CERO" + lf;

	  if (vu.claveVehicular.Length < 1 || vu.claveVehicular.Length > 7) error += "ClaveVehicular invalida de 1 a 7 caracteres" + lf;
	  if (vu.marca.Length < 1 || vu.marca.Length > 50) error += "marca invalida, de 1 a 50 caracteres" + lf;
	  if (vu.tipo.Length < 1 || vu.tipo.Length > 50) error += "tipo vehiculo usado invalido, de 1 a 50 caracteres" + lf;
	  // The model must be exactly four numeric characters, so "2015" passes while "15" or "20A5"
	  // fails.
	  if (vu.modelo.Length != 4 || !lib_q.Q.es_num(vu.modelo)) error += "Modelo vehiculo invalido" + lf;
	  if (vu.valor <= 0) error += "valor vehiculo CERO" + lf;

	  // Customs-data messages from the adu member are added after this vehicle's own messages.
	  error += valida(vu.adu);

	  return error;
	}

	/// <summary>
	/// Each student entry is checked independently, so one call can report several entries.
	/// </summary>
	public static string valida(List<Educativas> edu) {
	  if (edu == null) return "";
	  if (edu.Count <= 0) return "";

	  string error = "";
	foreach (Educativas ed in edu) {
	  if (ed.nombreAlumno == "") error += "nombreAlumno vacio" + lf;
	  // CURP is required for every student, while the payer RFC below is validated only when it is
	  // not empty.
	  if (!lib_r.R.valida_CURP(ed.CURP)) error = error + "CURP invalida: " + ed.CURP + lf;
	  if (ed.rfcPago != "") if (!lib_r.R.valida_RFC(ed.rfcPago)) error = error + "RFC invalido: " + ed.rfcPago + lf;

	  // The level must match one of these listed names, including the accented "Profesional
	  // técnico".
	  if (!lib_q.Q.dentro(ed.nivelEducativo, "Preescolar,Primaria,Secundaria,Profesional técnico,Bachillerato o su equivalente")) error = error + "nivelEducativo invalido " + ed.nivelEducativo + lf;
	  if (ed.autRVOE == "") error += "autRVOE vacio" + lf;
	}
	  return error;
	}

	public static string valida(VentaVehiculos11 veh) {
	  if (veh == null) return "";
	  string error = "";

	  if (veh.ClaveVehicular == "") error += "ClaveVehicular vacia" + lf;
	  if (veh.VIN == "") error += "VIN vacio" + lf;

	  return error;
	}
	public static string valida(PorCuentadeTerceros11 t) {
	  if (t == null) return "";
	  string error = "";

	  // This assigns rather than appends, which works because it is the only check in this
	  // overload.
	  if (!lib_r.R.valida_RFC(t.rfc)) error = "terceros RFC invalido" + lf;

	  return error;
	}
	/// <summary>
	/// Combines the messages of every entry, each produced by the single-entry overload below.
	/// </summary>
	public static string valida(List<eInf_aduanera> ia) {
	  if (ia == null) return "";
	  if (ia.Count <= 0) return "";
	  string error = "";
	  foreach (eInf_aduanera a in ia) {
		error += valida(a);
	  }
	  return error;
	}
	public static string valida(eInf_aduanera a1) {
	  if (a1 == null) return "";
	  string error = "";
	  // Trimming writes back to the caller's object, so whitespace-only values become empty and
	  // fail the blank checks.
	  a1.documento = a1.documento.Trim();
	  a1.aduana = a1.aduana.Trim();
	  // Returns at the first failing rule, so each entry reports at most one problem, and that
	  // message has no lf terminator.
	  if (a1.documento == "") return "documento aduanal en blanco";
	  // A pipe character is rejected in both the document and the customs office values.
	  if (a1.documento.Contains("|")) return "Documento Inf. Aduanera contiene |";
	  if (a1.aduana == "") return "aduana en blanco";
	  if (a1.aduana.Contains("|")) return "Aduana contiene |";

	  return error;
	}

  }
}
