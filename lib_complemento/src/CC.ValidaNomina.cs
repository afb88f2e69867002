/*
 * Validates payroll complement objects against catalogs, text formats and cross-field total rules,
 * and returns the first error message found, or an empty string when nothing is wrong. The
 * Nomina12 list overload passes each record to the single-record check and stops at the first
 * message; the other overloads return an empty string for any input. The single-record check runs
 * in a fixed order: header and catalog fields, employer registration, subcontracting, perceptions
 * with their retirement and severance nodes, deductions, other payments and incapacities. Along
 * the way it builds running sums that are compared with the declared totals at the end. Catalog
 * and pattern checks go through lib_nomina12.Nomina12, lib_r.R and lib_q.Q.
 */
using System;
using System.Collections.Generic;
using lib_q;
using lib_r;
using lib_nomina12;

namespace lib_complemento
{
  public partial class CC
  {
    /// <summary>
    /// Returns an empty string for null, empty or filled lists alike, and an empty string is this
    /// class's "no error" result.
    /// </summary>
    public static string valida(List<SPEI>              spei)
    {
      if(spei==null) return "";
      if(spei.Count<=0) return "";
      return "";
    }
    public static string valida(RenovacionVehiculos renova)
    {
      if(renova==null) return "";
      return "";
    }
    public static string valida(ConsumoDeCombustible         cdc)
    {
      if(cdc==null) return "";
      return "";
    }
    public static string valida(EstadoDeCuentaCombustible11 ecc11)
    {
      if(ecc11==null) return "";
      return "";
    }

    /// <summary>
    /// Like the other non-Nomina12 overloads, every path returns an empty string, so Nomina11 lists
    /// are never rejected here.
    /// </summary>
    public static string valida(List<Nomina11>          nominas )
    {
      if(nominas==null) return "";
      if(nominas.Count<=0) return "";
      return "";
    }
    /// <summary>
    /// Null or empty lists pass. Otherwise records are checked in list order, and the first
    /// non-empty message is returned without looking at later records.
    /// </summary>
    public static string valida(List<Nomina12>          nominas)
    {
      if(nominas==null) return "";
      if(nominas.Count<=0) return "";
      string s;
      foreach(Nomina12 nom in nominas)
      {
        s=valida(nom);
        if(s!="") return s;
      }
      return "";
    }
    /// <summary>
    /// nom5 and its string fields are read without null checks, so they must be non-null; empty
    /// strings and zero amounts mark absent attributes.
    /// </summary>
    public static string valida(Nomina12                  nom5)
    {
      // sp sums subcontracting PorcentajeTiempo and sp_inc sums incapacity ImporteMonetario; both
      // are compared with other sums further down.
      decimal sp=0;
      decimal sp_inc=0;

      decimal t1=0; //totales gravado exento de sueldos
      decimal t2=0; //totales gravado exento de separacionidemnizacion
      decimal t3=0; //totales gravado exento de jubilacionpensionretiro
      decimal t4=0; //todos los importes de percepciones

      decimal d1=0; //otras deducciones
      decimal d2=0; //impuestos retenidos
      decimal d3=0; //todas las deducciones

      // Tracks 006 separately from d1 so it can be matched against the incapacity total. An 006
      // amount still counts in d1 too.
      decimal d4=0; //deduccion 006

      decimal p1=0; //perc 039
      decimal p2=0; //perc 044
      decimal p3=0; //perc 014
      decimal o1=0; //total de otros pagos

      if(!lib_nomina12.Nomina12.tipoNomina_valida(nom5.TipoNomina))
        return "TipoNomina invalida "+nom5.TipoNomina;
      // Only the case where both are zero is rejected; a payroll with only other payments, or only
      // perceptions, passes this check.
      if(nom5.TotalPercepciones==0 && nom5.TotalOtrosPagos==0)
        return "Nomina TotalPercepciones y TotalOtrosPagos estan en cero";
      if(nom5.FechaFinalPago<nom5.FechaInicialPago)
        return "FechaInicialPago es posterior a FechaFinalPago";

      if(nom5.EmisorCurp!="") ///---Emisor
        if(!lib_r.R.valida_CURP(nom5.EmisorCurp))
          return "Curp Emisor invalida "+nom5.EmisorCurp;

      if(nom5.NumDiasPagados>999m) return "Max NumDiasPagados es 999";

      if(nom5.SNCF_OrigenRecurso!="")
        if(!lib_nomina12.Nomina12.origen_recurso_valida(nom5.SNCF_OrigenRecurso))
          return "OrigenRecurso invalido "+nom5.SNCF_OrigenRecurso;
      // With origin "IM" a nonzero MontoRecursoPropio is required; with any other origin,
      // including empty, it must not be positive.
      if(nom5.SNCF_OrigenRecurso=="IM")
        { if(nom5.SNCF_MontoRecursoPropio==0) return "NO existe atributo MontoRecursoPropio para OrigenRecurso=IM"; }
      else
        { if(nom5.SNCF_MontoRecursoPropio>0) return "Existe atributo MontoRecursoPropio para OrigenRecurso <> IM"; }

      if(nom5.NumEmpleado.Length>15) return "Num Empleado de 15 caracters maximo";

      if(!lib_nomina12.Nomina12.tipoContrato_valida(nom5.TipoContrato))
        return "Tipo Contrato invalido "+nom5.TipoContrato;

      ///---Receptor
      if(nom5.TipoJornada!="") if(!lib_nomina12.Nomina12.tipoJornada_valida(nom5.TipoJornada))
        return "Tipo Jornada invalido "+nom5.TipoJornada;
      if(!lib_nomina12.Nomina12.periodicidad_valida(nom5.PeriodicidadPago))
        return "Tipo PeriodicidadPago invalido "+nom5.PeriodicidadPago;
      // Only E and O are tied to periodicity 99. Other TipoNomina values already passed the
      // catalog check and skip this pairing.
      if(nom5.TipoNomina=="E") { if(nom5.PeriodicidadPago!="99") return "Periodicidad debe ser 99 para TipoNomina E"; }
      else if(nom5.TipoNomina=="O") { if(nom5.PeriodicidadPago=="99") return "Periodicidad no debe ser 99 para TipoNomina O"; }

      if(!lib_nomina12.Nomina12.tipoRegimen_valida(nom5.TipoRegimen))
        return "Tipo Regimen invalido "+nom5.TipoRegimen;

      // Contract codes 01–08 require regime 02, 03 or 04; every other contract code forbids those
      // three regimes. Each list is checked with lib_q.Q.dentro against a comma-separated string.
      if(lib_q.Q.dentro(nom5.TipoContrato,"01,02,03,04,05,06,07,08"))
      { if(!lib_q.Q.dentro(nom5.TipoRegimen,"02,03,04")) return "TipoRegimen "+nom5.TipoRegimen+" invalido para TipoContrato "+nom5.TipoContrato; }
      else
      { if( lib_q.Q.dentro(nom5.TipoRegimen,"02,03,04")) return "TipoRegimen "+nom5.TipoRegimen+" invalido para TipoContrato "+nom5.TipoContrato; }

      if(nom5.CuentaBancaria!="") if(!lib_r.R.valida_expReg("[0-9]{10,18}",nom5.CuentaBancaria)) return "Cuenta Bancaria no cumple con patron";
      // With a bank key, the account length must be 10, 11, 15 or 16. An empty account has length
      // 0, so a bank key without an account fails here.
      if(nom5.Banco!="")
      { if(!lib_nomina12.Nomina12.bancos_valida(nom5.Banco)) return "Clave banco invalida "+nom5.Banco;
        if(nom5.CuentaBancaria.Length!=10 && nom5.CuentaBancaria.Length!=11 && nom5.CuentaBancaria.Length!=15 && nom5.CuentaBancaria.Length!=16)
          return "CuentaBancaria puede ser de 10,11,16 digitos si hay banco";
      } else
      {
        // Without a bank key, a non-empty account must have exactly 18 characters and also pass
        // lib_r.R.valida_CLABE.
        if(nom5.CuentaBancaria!="")
        {
          if(nom5.CuentaBancaria.Length!=18) return "CuentaBancaria no es CLABE";
          if(!lib_r.R.valida_CLABE(nom5.CuentaBancaria)) return "CuentaBancaria CLABE invalida";
        }
      }

      if(nom5.RegistroPatronal.Length>20) return "RegistroPatronal max 20 caracteres";
      if(nom5.Puesto.Length>100) return "Puesto max 100 caracteres";
      if(nom5.Puesto!="") if(!lib_r.R.valida_expReg(@"[^|]{1,100}",nom5.Puesto)) return "Puesto invalido:"+nom5.Puesto;
      if(nom5.Departamento.Length>100) return "Departamento max 100 caracteres";
      if(nom5.Departamento!="") if(!lib_r.R.valida_expReg(@"[^|]{1,100}",nom5.Departamento)) return "Departamento invalido";

      // RegistroPatronal acts as a switch. When present, the related fields and a 01–08 contract
      // are required; when absent, they are forbidden and 01–08 contracts are rejected, which
      // mirrors the regime rule above.
      if(nom5.RegistroPatronal!="")
      {
        if(nom5.NumSeguridadSocial=="") return "con RegistroPatronal debe existir NumSeguridadSocial";
        // The date 1900-01-01 is treated as "no date" in both branches.
        if(nom5.FechaInicioRelLaboral==new DateTime(1900,1,1)) return "con RegistroPatronal debe existir FechaInicioRelLaboral";
        if(nom5.Antiguedad=="") return "con RegistroPatronal debe existir Antiguedad";
        if(nom5.RiesgoPuesto=="") return "con RegistroPatronal debe existir RiesgoPuesto";
        if(nom5.SalarioDiarioIntegrado==0) return "con RegistroPatronal debe existir SalarioDiarioIntegrado";
        if(!lib_q.Q.dentro(nom5.TipoContrato,"01,02,03,04,05,06,07,08")) return "No debe exitir RegistroPatronal para TipoContrato "+nom5.TipoContrato;
        if(!lib_r.R.valida_expReg("[0-9]{1,15}",nom5.NumSeguridadSocial)) return "NumSeguridadSocial no cumple con patron, max 15 digitos";
        if(!lib_nomina12.Nomina12.riesgoPuesto_valida(nom5.RiesgoPuesto)) return "Riesgo Puesto invalido "+nom5.RiesgoPuesto;
        // "P0W" or a weeks form passes first. Anything else gets a second pattern that allows
        // weeks or years/months/days: "P52W" passes the first pattern, and "P1Y2M3D" passes the
        // second.
        if(nom5.Antiguedad!="P0W"&&!lib_r.R.valida_expReg(@"P[1-9][0-9]{0,3}W",nom5.Antiguedad))
          if(!lib_r.R.valida_expReg(@"P(([1-9][0-9]{0,3})|0)W|P([1-9][0-9]?Y)?(([1-9]|1[012])M)?(0|[1-9]|[12][0-9]|3[01])D",nom5.Antiguedad))
            return "Error en Antiguedad: "+nom5.Antiguedad;
      }
      else
      {
        if(nom5.NumSeguridadSocial!="") return "sin RegistroPatronal no debe existir NumSeguridadSocial";
        if(nom5.FechaInicioRelLaboral!=new DateTime(1900,1,1)) return "sin RegistroPatronal no debe existir FechaInicioRelLaboral";
        if(nom5.Antiguedad!="") return "sin RegistroPatronal no debe existir Antiguedad";
        if(nom5.RiesgoPuesto!="") return "sin RegistroPatronal no debe existir RiesgoPuesto";
        if(nom5.SalarioDiarioIntegrado>0) return "sin RegistroPatronal no debe existir SalarioDiarioIntegrado";
        if(lib_q.Q.dentro(nom5.TipoContrato,"01,02,03,04,05,06,07,08")) return "Debe exitir RegistroPatronal para TipoContrato "+nom5.TipoContrato;
      }

      // An empty or null list skips the check. For example, 60 and 40 sum to 100 and pass, while
      // 60 and 30 return the error.
      sp=0;
      if(nom5.subcontratacion!=null) foreach(eSubContratacion12 sc in nom5.subcontratacion)
        sp+=sc.PorcentajeTiempo;
      if(nom5.subcontratacion!=null)
        if(nom5.subcontratacion.Count>0)if(sp!=100)
          return "Suma de PorcentajeTiempo en Subcontratacion debe ser 100";

      // The three declared category totals must equal the declared taxed plus exempt amounts, e.g.
      // 1000+0+0 against 800 taxed and 200 exempt. This runs before the perceptions themselves are
      // summed.
      decimal tp=nom5.TotalSueldos+nom5.TotalSeparacionIndemnizacion+nom5.TotalJubiliacionPensionRetiro;
      if((nom5.Perc_TotalGravado+nom5.Perc_TotalExento)!=tp)
        return"Percepciones no coincide TP+TD+TOP = TG+TE";

      // Each perception must be in the catalog and have a positive combined amount and a valid
      // Clave and Concepto. Only then is it added to t4 and to its category sums.
      if(nom5.percepcion!=null) foreach(ePercepcion12 perc in nom5.percepcion)
      {
        if(!lib_nomina12.Nomina12.tipoPercepcion_valida(perc.TipoPercepcion)) return"TipoPercepcion Invalida "+perc.TipoPercepcion;
        if((perc.ImporteGravado+perc.ImporteExento)<=0) return "Percepcion "+perc.TipoPercepcion+" importes en cero";
        if(perc.Clave.Length>15) return "Clave Percepcion max 15 caracteres "+perc.Clave;
        if(perc.Concepto.Length>100) return "Concepto Percepcion max 100 caracteres "+perc.Concepto;
        if(!lib_r.R.valida_expReg(@"[^|]{3,15}",perc.Clave)) return "Clave Percepcion "+perc.Clave+" invalida";
        if(!lib_r.R.valida_expReg(@"[^|]{1,100}",perc.Concepto)) return "Concepto Percepcion "+perc.Concepto+" invalida";
        t4+=perc.ImporteGravado; t4+=perc.ImporteExento;
        // Code 019 requires a non-empty horasExtra list; any other code must not carry a non-empty
        // one.
        if(perc.TipoPercepcion=="019")
        { if(perc.horasExtra==null || perc.horasExtra.Count<=0) return"TipoPercepcion 019 y no hay nodo HorasExtra";
        }
        else
          if(perc.horasExtra!=null && perc.horasExtra.Count>0) return"TipoPercepcion no es 019 y hay nodo HorasExtra";
        // The ImportePagado sum must equal the perception's taxed plus exempt amount, e.g. 150+150
        // against 200+100. A non-null empty list on any perception also lands here and fails,
        // because that amount was already required to be above zero.
        if(perc.horasExtra!=null)
        {
          decimal sh=0; //suma de horas extras de la percepcion
          foreach(eHorasExtra12 hext in perc.horasExtra)
          {
            if(!lib_nomina12.Nomina12.tipoHoras_valida(hext.TipoHoras)) return"TipoHoras "+hext.TipoHoras+" invalid en Complemento de Nomina";
            sh+=hext.ImportePagado;
          }
          if(sh!=perc.ImporteGravado+perc.ImporteExento) return "Suma Importes Horas Extra no coincide con Importe de la Percepcion 019";
        }
        if(perc.TipoPercepcion=="045")
        { if(perc.acciones==null || perc.acciones.Count<=0) return"TipoPercepcion 045 debe haber nodo AccionesOTitulos";
        }
        else
          if(perc.acciones!=null && perc.acciones.Count>0) return"TipoPercepcion no es 045 NO debe haber nodo AccionesOTitulos";
        // Codes 022, 023 and 025 go to t2, 039 and 044 go to t3, and any other code goes to t1. So
        // 022 adds to t2 only, and 001 adds to t1.
        if(!lib_q.Q.dentro(perc.TipoPercepcion,"022,023,025,039,044")) t1+=perc.ImporteGravado+perc.ImporteExento; //sueldos
        else
        {
          if(lib_q.Q.dentro(perc.TipoPercepcion,"022,023,025")) t2+=perc.ImporteGravado+perc.ImporteExento; //sepindemnizacion
          if(lib_q.Q.dentro(perc.TipoPercepcion,"039,044")) t3+=perc.ImporteGravado+perc.ImporteExento; //jubilacionpensionretiro
        }
        // p1, p2 and p3 keep the 039, 044 and 014 amounts for the retirement-node and incapacity
        // checks below.
        if(perc.TipoPercepcion=="014") p3+=perc.ImporteGravado+perc.ImporteExento;
        if(perc.TipoPercepcion=="039") p1+=perc.ImporteGravado+perc.ImporteExento;
        if(perc.TipoPercepcion=="044") p2+=perc.ImporteGravado+perc.ImporteExento;
      }
      // These first checks turn a missing or unexpected attribute into its own message. The exact
      // equality checks that follow catch differing nonzero amounts.
      if(t1>0 && nom5.TotalSueldos==0) return "Debe exitir atributo TotalSueldos";
      if(t1==0)if(nom5.TotalSueldos!=0) return "NO debe exitir atributo TotalSueldos";
      if(t2>0 && nom5.TotalSeparacionIndemnizacion==0) return "Debe exitir atributo TotalSeparacionIndemnizacion";
      if(t2==0)if(nom5.TotalSeparacionIndemnizacion!=0) return "NO debe exitir atributo TotalSeparacionIndemnizacion";
      if(t3>0 && nom5.TotalJubiliacionPensionRetiro==0) return "debe exitir atributo TotalJubilacionPensionRetiro";
      if(t3==0)if(nom5.TotalJubiliacionPensionRetiro!=0) return "NO debe exitir atributo TotalJubilacionPensionRetiro";
      if(nom5.TotalSueldos!=t1) return "Percepciones TotalSueldos no coincide";
      if(nom5.TotalSeparacionIndemnizacion!=t2) return "Percepciones TotalSeparacionIndemnizacion no coincide";
      if(nom5.TotalJubiliacionPensionRetiro!=t3) return "Percepciones TotalJubilacionPensionRetiro no coincide";

      // Any amount in t3 requires at least one JubilacionPensionRetiro node.
      if(t3>0) { if(nom5.jubilacion==null) return "Debe haber nodos JubilacionPensionRetiro";  if(nom5.jubilacion.Count<=0) return "Debe haber nodos JubilacionPensionRetiro"; }
      // In each node, TotalUnaExhibicion excludes MontoDiario and TotalParcialidad, and
      // TotalParcialidad requires MontoDiario. With both 039 and 044 present, every node would
      // need both totals, so such a record cannot pass.
      if(nom5.jubilacion!=null) foreach(eJubilacionPensionRetiro12 j in nom5.jubilacion)
      {
        if(j.TotalUnaExhibicion!=0)
        {
          if(j.MontoDiario!=0) return"No debe existir MontoDiario si hay TotalUnaExhibicion";
          if(j.TotalParcialidad!=0) return"No debe existir TotalParcialidad si hay TotalUnaExhibicion";
        }
        if(j.TotalParcialidad!=0)
        {
          if(j.MontoDiario==0) return"Debe existir MontoDiario si hay TotalParcialidad";
        }
        if(p1>0 && j.TotalUnaExhibicion==0) return "TipoPercepcion 039 debe haber TotalUnaExhibicion";
        if(p2>0 && j.TotalParcialidad==0) return "TipoPercepcion 044 debe haber TotalParcialidad";
      }

      // Only the presence of the severance node is required here; its contents are not compared.
      if(t2>0) { if(nom5.separacion==null) return "Debe haber nodo SeparacionIndemnizacion"; if(nom5.separacion.Count<=0) return "Debe haber nodo SeparacionIndemnizacion"; }

      // Declared header consistency is checked before the deduction list is read.
      if((nom5.Deduc_TotalOtrasDeducciones+nom5.Deduc_TotalImpuestosRetenidos)!=nom5.TotalDeducciones)
        return "TotalDeducciones en Nomina no coincide con TotalOtrasDeducciones + TotalImpuestosRetenidos en Deducciones";

      // Deductions get the same catalog, positive-amount and Clave/Concepto checks as perceptions.
      // d3 takes every amount, d2 only 002, d1 all others, and d4 only 006.
      if(nom5.deduccion!=null) foreach(eDeduccion12 ded in nom5.deduccion)
      {
        if(!lib_nomina12.Nomina12.deduccion_valida(ded.TipoDeduccion)) return "Tipo Deduccion invalida "+ded.TipoDeduccion;
        if(ded.Importe<=0) return "Importe en Deduccion "+ded.TipoDeduccion+" menor igual a CERO";
        if(ded.Clave.Length>15) return "Clave Deduccion max 15 caracteres "+ded.Clave;
        if(ded.Concepto.Length>100) return "Concepto Deduccion max 100 caracteres "+ded.Concepto;
        if(!lib_r.R.valida_expReg(@"[^|]{3,15}",ded.Clave)) return "Clave Deduccion "+ded.Clave+" invalida";
        if(!lib_r.R.valida_expReg(@"[^|]{1,100}",ded.Concepto)) return "Concepto Deduccion "+ded.Concepto+" invalida";
        d3+=ded.Importe;
        if(ded.TipoDeduccion=="002") d2+=ded.Importe; else d1+=ded.Importe;
        if(ded.TipoDeduccion=="006") d4+=ded.Importe;
      }
      // Example: 002 of 300 and 006 of 200 give d2=300, d1=200, d3=500, so the declared values
      // must be 200 and 300.
      if(d1!=nom5.Deduc_TotalOtrasDeducciones || d2!=nom5.Deduc_TotalImpuestosRetenidos) return "No coincide totales de deducciones";
      if(d2==0) if(nom5.Deduc_TotalImpuestosRetenidos!=0) return "NO debe haber atributo TotalImpuestosRetenidos en Deducciones si no hay Deduccion con TipoDeduccion=002";

      // A null list with a positive TotalOtrosPagos is rejected. Otherwise o1 stays 0 and is still
      // compared at the end.
      if(nom5.otrosPagos==null) { if(nom5.TotalOtrosPagos>0) return "No debe existir Atributo TotalOtrosPagos en Nomina si no hay nodos de OtrosPagos"; }
      else foreach(eOtrosPagos12 otrop in nom5.otrosPagos)
      {
        if(!lib_nomina12.Nomina12.tipoOtroPago_valida(otrop.TipoOtroPago)) return "TipoOtroPago invalida "+otrop.TipoOtroPago;
        if(otrop.Importe<=0) return "Importe OtroPago "+otrop.TipoOtroPago+" menor igual a CERO";
        if(otrop.Clave.Length>15) return "Clave OtroPago max 15 caracteres "+otrop.Clave;
        if(otrop.Concepto.Length>100) return "Concepto OtroPago max 100 caracteres "+otrop.Concepto;
        if(!lib_r.R.valida_expReg(@"[^|]{3,15}",otrop.Clave)) return "Clave OtroPago "+otrop.Clave+" invalida";
        if(!lib_r.R.valida_expReg(@"[^|]{1,100}",otrop.Concepto)) return "Concepto OtroPago "+otrop.Concepto+" invalida";
        o1+=otrop.Importe;
        if(otrop.TipoOtroPago=="002")
        { if(otrop.subsidio==null||otrop.subsidio.Count<=0) return "Para TipoOtroPago 002 es obligatorio el nodo SubsidioAlEmpleo";
          // Every SubsidioAlEmpleo entry must have a SubsidioCausado at least equal to the
          // payment's Importe.
          foreach(eSubsidioAlEmpleo12 se in otrop.subsidio) if(otrop.Importe>se.SubsidioCausado)
              return "El valor de SubsidioCausado debe ser >= que importe de OtroPago";
        }
        if(otrop.TipoOtroPago=="006")
        { if(otrop.saldoFavor==null||otrop.saldoFavor.Count<=0) return "Para TipoOtroPago 006 es obligatorio el nodo CompenesacionSaldosAFavor";
          // Each entry must satisfy SaldoAFavor = RemanenteSalFav + Importe, e.g. Importe 700 with
          // remanente 300 requires SaldoAFavor 1000.
          foreach(eCompensacionSaldosAFavor12 ces in otrop.saldoFavor) if((ces.RemanenteSalFav+otrop.Importe)!=ces.SaldoAFavor)
              return "El valor de SaldoAFavor debe ser que (importe de OtroPago + RemanenteSalFav)";
        }
      }

      // Every incapacity must be in the catalog, and its amount is added to sp_inc whether or not
      // any 014 or 006 line exists.
      if(nom5.incapacidades!=null) foreach(eIncapacidad12 inc in nom5.incapacidades)
      {
        if(!lib_nomina12.Nomina12.tipoIncapacidad_valida(inc.TipoIncapacidad)) return "TipoIncapacidad invalida "+inc.TipoIncapacidad;
        sp_inc+=inc.ImporteMonetario;
      }
      // Perception 014 and deduction 006 cannot both appear. Whichever one appears must equal the
      // incapacity sum, e.g. 006 of 500 with incapacities totalling 500. With neither, the sum is
      // not checked.
      if(d4>0 && p3>0) return "No debe haber Percepcion 014 y Deduccion 006 en un recibo";
      if(d4>0) if(d4!=sp_inc) return "No coincide total Incapacidades:ImporteMonetario con Deducciones con TipoDeduccion 006";
      if(p3>0) if(p3!=sp_inc) return "No coincide total Incapacidades:ImporteMonetario con Percepciones 014";

      // Final comparison of the recomputed sums with the declared totals. It is reached only when
      // every earlier check passed, so the first mismatch found earlier is the message returned.
      if(t4!=nom5.TotalPercepciones) return "No concuerdan TotalPercepciones";
      if(o1!=nom5.TotalOtrosPagos) return "No concuerdan TotalOtrosPagos";
      if(d3!=nom5.TotalDeducciones) return "No concuerdan TotalDeducciones";
      return "";
    }
  }
}
