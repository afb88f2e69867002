/*
 * Four genXML overloads each turn one complement data object into XML text by appending tags and
 * attributes to their own StringBuilder. The complements are a vehicle renewal or substitution
 * decree, a fuel consumption list, a version 1.1 fuel account statement and a list of version 1.1
 * payroll records. No state is shared and no call order is needed; a null input yields "", and so
 * does an empty list for the fuel and payroll overloads. Values are appended as text, some through
 * lib_r.R.b and dates through lib_q.Q.editf, lib_r.R.fecha_gmt or lib_r.R.fecha_xml. The two fuel
 * overloads return a plain message instead of XML when a tax rate is above 1.
 */
using System;
using System.Collections.Generic;

using System.Text;

namespace lib_complemento
{
 
 public partial class CC
 {

  /// <summary>
  /// Builds one decreto:renovacionysustitucionvehiculos element whose body depends on
  /// TipoDeDecreto: "01" writes a renewal decree, "02" a substitution decree, and any other value
  /// leaves the root element empty.
  /// </summary>
  public static string genXML(RenovacionVehiculos renova)
  {   StringBuilder X;
  // A null input gives an empty string, so callers cannot tell a missing object from an unknown
  // decree type only by the result being short; the root tags are still written for unknown types.
  if(renova==null) return "";
  X=new StringBuilder();
   X.Append("<decreto:renovacionysustitucionvehiculos  Version=\"1.0\" ");
   // TipoDeDecreto is copied as given, and the same string is compared exactly to "01" and "02"
   // below, so " 01" or "1" would produce a root with no decree inside.
   X.Append("TipoDeDecreto=\"");  X.Append(renova.TipoDeDecreto);  X.Append("\" ");
   X.Append(" >\n");
   if(renova.TipoDeDecreto=="01")
   { X.Append("<decreto:DecretoRenovVehicular ");
   // The VehEnaj attribute is taken from the first vehicle and the opening tag is closed once;
   // each vehicle in the list then adds its own child elements.
   bool abierto=false;
   // Each RenovacionVehiculos2 carries both the used vehicle handed over and the new vehicle
   // received, so every item writes two sibling elements, used then new.
   foreach(RenovacionVehiculos2 R2 in renova.veh)
    { if(!abierto)
      { X.Append("VehEnaj=\"");   X.Append(R2.VehEnaj);    X.Append("\" ");
        X.Append(" >\n");
        abierto=true;
      }
     //-------------------
     X.Append("<decreto:VehiculosUsadosEnajenadoPermAlFab ");
       // The price and other numbers are written with parameterless ToString, so the decimal
       // separator follows the thread's current culture when the field is a numeric type.
       X.Append("PrecioVehUsado=\"");  X.Append(R2.PrecioVehUsado.ToString());  X.Append("\" ");
       // Only the free-text fields TipoVeh, Marca and TipooClase are passed through lib_r.R.b; the
       // identifiers below are appended unchanged.
       X.Append("TipoVeh=\"");  X.Append(lib_r.R.b(R2.TipoVeh));  X.Append("\" ");
       X.Append("Marca=\"");    X.Append(lib_r.R.b(R2.Marca));  X.Append("\" ");
       X.Append("TipooClase=\"");    X.Append(lib_r.R.b(R2.TipooClase));  X.Append("\" ");
       X.Append("Año=\"");    X.Append(R2.Anio);  X.Append("\" ");
      // Optional attributes are skipped only for the exact empty string; a null value is not equal
      // to "", passes the test and, since StringBuilder.Append(null) adds nothing, ends up written
      // as an empty attribute such as Modelo="".
      if(R2.Modelo!="")
       { X.Append("Modelo=\"");    X.Append(R2.Modelo);  X.Append("\" ");
       }
      if(R2.NIV!="")
       { X.Append("NIV=\"");    X.Append(R2.NIV);  X.Append("\" ");
       }
      if(R2.NumSerie!="")
       { X.Append("NumSerie=\"");    X.Append(R2.NumSerie);  X.Append("\" ");
       }
      if(R2.NumMotor!="")
       { X.Append("NumMotor=\"");    X.Append(R2.NumMotor);  X.Append("\" ");
       }
       // NumPlacas, NumFolTarjCir and Foliofiscal are written for every vehicle, even when they
       // are empty.
       X.Append("NumPlacas=\"");    X.Append(R2.NumPlacas);  X.Append("\" ");
       X.Append("NumFolTarjCir=\"");    X.Append(R2.NumFolTarjCir);  X.Append("\" ");
       X.Append("Foliofiscal=\"");    X.Append(R2.Foliofiscal);  X.Append("\" ");
      // NumPedIm and FechaRegulVeh travel together: a regularization date on a vehicle with an
      // empty NumPedIm is not written at all.
      if(R2.NumPedIm!="")
       { X.Append("NumPedIm=\"");     X.Append(R2.NumPedIm);  X.Append("\" ");
         X.Append("FechaRegulVeh=\"");     X.Append(lib_q.Q.editf(R2.FechaRegulVeh,"aaaa-mm-dd"));  X.Append("\" ");
       }
      // Aduana is checked on its own, so it can appear with or without NumPedIm.
      if(R2.Aduana!="")
        { X.Append("Aduana=\"");     X.Append(R2.Aduana);  X.Append("\" ");
       }
      X.Append(" />\n");
     //--------
     X.Append("<decreto:VehiculoNuvoSemEnajenadoFabAlPerm ");
      // The new vehicle reads the nvo_ fields of the same item; its year is always written, while
      // Modelo and RFC are optional.
      X.Append("Año=\"");    X.Append(R2.nvo_Anio);  X.Append("\" ");
      if(R2.nvo_Modelo!="")
       { X.Append("Modelo=\"");    X.Append(R2.nvo_Modelo);  X.Append("\" ");
       }
      // Unlike the other optional fields, the new vehicle's plates are written even when empty.
      X.Append("NumPlacas=\"");    X.Append(R2.nvo_NumPlacas);  X.Append("\" "); //requerido!
      if(R2.nvo_RFC!="")
       { X.Append("RFC=\"");    X.Append(R2.nvo_RFC);  X.Append("\" ");
       }
      X.Append(" />\n");
     //---------
     }
      // The renewal decree is closed after the loop, so all vehicles in the list end up inside one
      // DecretoRenovVehicular element.
      X.Append("</decreto:DecretoRenovVehicular>\n");
   }

   //******************************************************************************************
   //SUSTITUCION
   if(renova.TipoDeDecreto=="02")
   { X.Append("<decreto:DecretoSustitVehicular ");
     // Same opening logic as the renewal branch: the first vehicle supplies VehEnaj and closes the
     // DecretoSustitVehicular opening tag.
     bool abierto=false;
     foreach(RenovacionVehiculos2 R2 in renova.veh)
      { if(!abierto)
        { X.Append("VehEnaj=\"");   X.Append(R2.VehEnaj);    X.Append("\" ");
          X.Append(" >\n");
          abierto=true;
        }
       //-------------------
       X.Append("<decreto:VehiculoUsadoEnajenadoPermAlFab ");
         X.Append("PrecioVehUsado=\"");  X.Append(R2.PrecioVehUsado.ToString());  X.Append("\" ");
         X.Append("TipoVeh=\"");  X.Append(lib_r.R.b(R2.TipoVeh));  X.Append("\" ");
         X.Append("Marca=\"");    X.Append(lib_r.R.b(R2.Marca));  X.Append("\" ");
         X.Append("TipooClase=\"");    X.Append(lib_r.R.b(R2.TipooClase));  X.Append("\" ");
         X.Append("Año=\"");    X.Append(R2.Anio);  X.Append("\" ");
        if(R2.Modelo!="")
         { X.Append("Modelo=\"");    X.Append(R2.Modelo);  X.Append("\" ");
         }
        if(R2.NIV!="")
         { X.Append("NIV=\"");    X.Append(R2.NIV);  X.Append("\" ");
         }
        if(R2.NumSerie!="")
         { X.Append("NumSerie=\"");    X.Append(R2.NumSerie);  X.Append("\" ");
         }
        if(R2.NumMotor!="")
         { X.Append("NumMotor=\"");    X.Append(R2.NumMotor);  X.Append("\" ");
         }
         X.Append("NumPlacas=\"");    X.Append(R2.NumPlacas);  X.Append("\" ");
         X.Append("NumFolTarjCir=\"");    X.Append(R2.NumFolTarjCir);  X.Append("\" ");
         // NumFolAvisoint is written only in the substitution decree; the renewal branch has no
         // such attribute.
         X.Append("NumFolAvisoint=\"");    X.Append(R2.NumFolAvisoint);  X.Append("\" ");
         X.Append("Foliofiscal=\"");    X.Append(R2.Foliofiscal);  X.Append("\" ");
         // As in the renewal branch, the regularization date depends on NumPedIm being non-empty.
         if(R2.NumPedIm!="")
         { X.Append("NumPedIm=\"");     X.Append(R2.NumPedIm);  X.Append("\" ");
           X.Append("FechaRegulVeh=\"");     X.Append(lib_q.Q.editf(R2.FechaRegulVeh,"aaaa-mm-dd"));  X.Append("\" ");
         }
        if(R2.Aduana!="")
          { X.Append("Aduana=\"");     X.Append(R2.Aduana);  X.Append("\" ");
         }
        X.Append(" />\n");
       //--------
       X.Append("<decreto:VehiculoNuvoSemEnajenadoFabAlPerm ");
       // The new-vehicle element is identical to the renewal one, built from the nvo_ fields.
       X.Append("Año=\"");    X.Append(R2.nvo_Anio);  X.Append("\" ");
       if(R2.nvo_Modelo!="")
        { X.Append("Modelo=\"");    X.Append(R2.nvo_Modelo);  X.Append("\" ");
        }
       X.Append("NumPlacas=\"");    X.Append(R2.nvo_NumPlacas);  X.Append("\" "); //requerido!
       if(R2.nvo_RFC!="")
        { X.Append("RFC=\"");    X.Append(R2.nvo_RFC);  X.Append("\" ");
        }
       X.Append(" />\n");
       //---------
      }
     X.Append("</decreto:DecretoSustitVehicular>\n");
   }

   //*******************************
     X.Append("</decreto:renovacionysustitucionvehiculos>\n");




    return X.ToString();
  }

  /// <summary>
  /// Builds a consumodecombustibles:ConsumoDeCombustibles element with fixed version and operation
  /// type, then one concept element per entry in cdc.conceptos, each optionally holding its tax
  /// breakdown.
  /// </summary>
  public static string genXML(ConsumoDeCombustible cdc)
  {  StringBuilder X;

   // A null object and an empty concept list both return "", so no document is built without at
   // least one concept.
   if(cdc==null) return "";
   if(cdc.conceptos.Count<=0) return "";

   X=new StringBuilder();

   X.Append("<consumodecombustibles:ConsumoDeCombustibles ");
   // Version and tipoOperacion are fixed literals and are not taken from cdc.
   X.Append(" version=\"1.0\"  tipoOperacion=\"monedero electrónico\" ");
    X.Append("numeroDeCuenta=\"");       X.Append(cdc.numeroDeCuenta);       X.Append("\" ");
    // subTotal and total are copied from the header fields and are not recomputed from the
    // concepts, so keeping them consistent is the caller's job.
    X.Append("subTotal=\"");            X.Append(cdc.subTotal.ToString());   X.Append("\" ");
    X.Append("total=\"");               X.Append(cdc.total.ToString());      X.Append("\" ");
   X.Append(" >\n"); //*************************
   X.Append("<consumodecombustibles:Conceptos>\n");
   //*************************
   foreach(ConsumoDeCombustibleConcepto CDCC in cdc.conceptos)
    { if(CDCC.iva_tasa>1) return "Tasa de IVA va de 0 a 1 ";
    // The rate checks run inside the loop, so a rate above 1 on any concept throws away everything
    // built so far and returns the message string. For example, a rate of 0.16 passes, while 16
    // returns the IVA message; negative rates are not checked.
    if(CDCC.ieps_tasa>1) return "Tasa de IEPS va de 0 a 1";
     X.Append("<consumodecombustibles:ConceptoConsumoDeCombustibles ");
     X.Append("identificador=\"");       X.Append(CDCC.identificador);       X.Append("\" ");

     // The concept date is formatted with lib_r.R.fecha_gmt, whereas the account statement below
     // uses lib_r.R.fecha_xml.
     X.Append("fecha=\"");       X.Append(lib_r.R.fecha_gmt(CDCC.fecha));    X.Append("\" ");

    // rfc and nombreCombustible are optional and are left out only when they equal "".
    if(CDCC.rfc!="")
     {X.Append("rfc=\"");       X.Append(CDCC.rfc);       X.Append("\" "); }
     X.Append("claveEstacion=\"");       X.Append(CDCC.claveEstacion);       X.Append("\" ");
     X.Append("cantidad=\"");            X.Append(CDCC.cantidad.ToString());   X.Append("\" ");
    if(CDCC.nombreCombustible!="")
     {X.Append("nombreCombustible=\"");       X.Append(lib_r.R.b(CDCC.nombreCombustible));       X.Append("\" "); }
     X.Append("folioOperacion=\"");       X.Append(CDCC.folioOperacion);       X.Append("\" ");
     // valorUnitario and importe are copied as stored; importe is not checked against cantidad
     // times valorUnitario.
     X.Append("valorUnitario=\"");            X.Append(CDCC.valorUnitario.ToString());   X.Append("\" ");
     X.Append("importe=\"");               X.Append(CDCC.importe.ToString());      X.Append("\" ");
    X.Append(" >\n"); //*************************


   // The Determinados wrapper is written only when at least one tax amount is positive, and each
   // tax appears only if its own amount is above zero. For example, iva_importe 16 and
   // ieps_importe 0 give a single IVA Determinado, while a rate with a zero amount is dropped.
   if(CDCC.iva_importe>0 || CDCC.ieps_importe>0)
     { X.Append("<consumodecombustibles:Determinados>\n");

       //*************************
       if(CDCC.iva_importe>0)
        { X.Append("<consumodecombustibles:Determinado");
           // The leading space here separates the attribute from the tag name, because the tag
           // text above ends without one.
           X.Append(" impuesto=\"IVA\"" );
           X.Append(" tasa=\"");  X.Append(CDCC.iva_tasa.ToString());  X.Append("\" "); 
           X.Append("importe=\"");  X.Append(CDCC.iva_importe.ToString());  X.Append("\" "); 
          X.Append("/>\n");
         }
       //*************************
       if(CDCC.ieps_importe>0)
        { X.Append("<consumodecombustibles:Determinado ");
           X.Append(" impuesto=\"IEPS\"" );
           X.Append(" tasa=\"");  X.Append(CDCC.ieps_tasa.ToString()); X.Append("\" "); 
           X.Append("importe=\"");  X.Append(CDCC.ieps_importe.ToString());  X.Append("\" "); 
                        

          X.Append("/>\n");
         }
        //*************************
       X.Append("</consumodecombustibles:Determinados>\n");
      }

      // Each concept element is closed whether or not it held a Determinados block.
      X.Append("</consumodecombustibles:ConceptoConsumoDeCombustibles>\n");
    }


   //*************************
   X.Append("</consumodecombustibles:Conceptos>\n");
   //****************************
   X.Append("</consumodecombustibles:ConsumoDeCombustibles>\n");

   // Only reached when every concept passed both rate checks.
   return X.ToString();

  }


  /// <summary>
  /// Builds an ecc11:EstadoDeCuentaCombustible version 1.1 element. It mirrors the fuel consumption
  /// overload, but uses capitalized attribute names, extra per-concept fields and an
  /// ecc11:Traslados tax block.
  /// </summary>
  public static string genXML(EstadoDeCuentaCombustible11 ecc11)
  {  StringBuilder X;

   if(ecc11==null) return "";
   // As above, a null object or an empty concept list returns "".
   if(ecc11.conceptos.Count<=0) return "";

   X=new StringBuilder();

   X.Append("<ecc11:EstadoDeCuentaCombustible ");
   // Version "1.1" and TipoOperacion "Tarjeta" are fixed literals.
   X.Append(" Version=\"1.1\"  TipoOperacion=\"Tarjeta\" ");
    X.Append("NumeroDeCuenta=\"");       X.Append(ecc11.NumeroDeCuenta);       X.Append("\" ");
    X.Append("SubTotal=\"");            X.Append(ecc11.SubTotal.ToString());   X.Append("\" ");
    X.Append("Total=\"");               X.Append(ecc11.Total.ToString());      X.Append("\" ");
   X.Append(" >\n"); //*************************
   X.Append("<ecc11:Conceptos>\n");
   //*************************
   foreach(EstadoDeCuentaCombustibleConcepto11 E11C in ecc11.conceptos)
    { if(E11C.iva_tasa>1) return "Tasa de IVA va de 0 a 1 ";
    // The same per-concept rate limits apply: any IVA or IEPS rate above 1 aborts the whole
    // document and returns the message instead.
    if(E11C.ieps_tasa>1) return "Tasa de IEPS va de 0 a 1";

    //Identificador  Fecha  Rfc  ClaveEstacion   TAR   NoIdentificacion  Cantidad  Unidad  NombreCombustible  FolioOperacion  ValorUnitario  Importe 

     X.Append("<ecc11:ConceptoEstadoDeCuentaCombustible ");
     X.Append("Identificador=\"");       X.Append(E11C.Identificador);    X.Append("\" ");
     
     // The date here goes through lib_r.R.fecha_xml rather than fecha_gmt.
     X.Append("Fecha=\"");               X.Append(lib_r.R.fecha_xml(E11C.Fecha));    X.Append("\" ");
    if(E11C.Rfc!="")
     {X.Append("Rfc=\"");               X.Append(E11C.Rfc);                   X.Append("\" "); }
     X.Append("ClaveEstacion=\"");       X.Append(E11C.ClaveEstacion);         X.Append("\" ");
     // TAR, NoIdentificacion and Unidad are always written, even when empty; only Rfc and
     // NombreCombustible are optional.
     X.Append("TAR=\"");                 X.Append(E11C.TAR);                   X.Append("\" ");

     X.Append("NoIdentificacion=\"");    X.Append(E11C.NoIdentificacion);      X.Append("\" ");
     X.Append("Cantidad=\"");            X.Append(E11C.Cantidad.ToString());   X.Append("\" ");
     X.Append("Unidad=\"");              X.Append(E11C.Unidad);                X.Append("\" ");
    if(E11C.NombreCombustible!="")
     {X.Append("NombreCombustible=\"");  X.Append(lib_r.R.b(E11C.NombreCombustible));     X.Append("\" "); }
     X.Append("FolioOperacion=\"");      X.Append(E11C.FolioOperacion);        X.Append("\" ");
     X.Append("ValorUnitario=\"");       X.Append(E11C.ValorUnitario.ToString()); X.Append("\" ");
     X.Append("Importe=\"");             X.Append(E11C.Importe.ToString());       X.Append("\" ");

    X.Append(" >\n"); //*************************
   // Traslados appears only when at least one tax amount is positive, and each Traslado is written
   // only when its own amount is positive.
   if(E11C.iva_importe>0 || E11C.ieps_importe>0)
     { X.Append("<ecc11:Traslados>\n");
       //*************************
       if(E11C.iva_importe>0)
        { X.Append("<ecc11:Traslado");
           X.Append(" Impuesto=\"IVA\"");
           // The rate goes into TasaoCuota through parameterless ToString, so the value must
           // already be a fraction between 0 and 1 (for example 0.16) to pass the check above.
           X.Append(" TasaoCuota=\"");  X.Append(E11C.iva_tasa.ToString());  X.Append("\" "); 
           X.Append("Importe=\"");  X.Append(E11C.iva_importe.ToString());  X.Append("\" "); 
          X.Append("/>\n");
         }
       //*************************
       if(E11C.ieps_importe>0)
        { X.Append("<ecc11:Traslado");
           X.Append(" Impuesto=\"IEPS\"" );
           X.Append(" TasaoCuota=\"");  X.Append(E11C.ieps_tasa.ToString()); X.Append("\" "); 
           X.Append("Importe=\"");  X.Append(E11C.ieps_importe.ToString());  X.Append("\" "); 
          X.Append("/>\n");
         }
        //*************************
       X.Append("</ecc11:Traslados>\n");
      }


      // Each concept is closed after its optional Traslados block.
      X.Append("</ecc11:ConceptoEstadoDeCuentaCombustible>\n");
    }


   //*************************
   X.Append("</ecc11:Conceptos>\n");
   //****************************
   X.Append("</ecc11:EstadoDeCuentaCombustible>\n");

   return X.ToString();

  }



  /// <summary>
  /// Writes one nomina:Nomina version 1.1 element per record and concatenates them with no
  /// enclosing root, so the result is a sequence of sibling elements.
  /// </summary>
  public static string genXML(List<Nomina11> nominas)
  {  StringBuilder X;

   // A null or empty list returns "".
   if(nominas==null) return "";
   if(nominas.Count<=0) return "";

   X=new StringBuilder();

   foreach(Nomina11 nom11 in nominas)
    { X.Append("<nomina:Nomina ");
       X.Append("Version=\"1.1\" ");
     //*****************
      if(nom11.RegistroPatronal!="")
       {X.Append("RegistroPatronal=\"");       X.Append(lib_r.R.b(nom11.RegistroPatronal));       X.Append("\" ");}
     //*****************
        X.Append("NumEmpleado=\"");       X.Append(lib_r.R.b(nom11.NumEmpleado));       X.Append("\" ");
//******************
//solo se usa en Nómina 1.1; se elimino en version 1.2
        X.Append("CURP=\"");       X.Append(lib_r.R.b(nom11.CURP));       X.Append("\" ");
        // NumEmpleado, CURP and TipoRegimen are always written through lib_r.R.b, even when empty.
        X.Append("TipoRegimen=\"");       X.Append(lib_r.R.b(nom11.TipoRegimen));       X.Append("\" ");
     //*****************
      if(nom11.NumSeguridadSocial!="")
       {X.Append("NumSeguridadSocial=\"");       X.Append(lib_r.R.b(nom11.NumSeguridadSocial));       X.Append("\" ");}
     //*****************
        X.Append("FechaPago=\"");       X.Append(lib_q.Q.editf(nom11.FechaPago,"aaaa-mm-dd"));       X.Append("\" ");
        X.Append("FechaInicialPago=\"");       X.Append(lib_q.Q.editf(nom11.FechaInicialPago,"aaaa-mm-dd"));       X.Append("\" ");
        X.Append("FechaFinalPago=\"");       X.Append(lib_q.Q.editf(nom11.FechaFinalPago,"aaaa-mm-dd"));       X.Append("\" ");
        // NumDiasPagados is always written. Of the attributes that follow, text ones appear only
        // when non-empty, and Banco is also skipped for "000" and "0". FechaInicioRelLaboral
        // appears only when later than 1900-01-01, which leaves out a default DateTime. Antiguedad
        // and the two salary fields appear only when above zero, and RiesgoPuesto only when
        // lib_q.Q.toi gives above zero.
        X.Append("NumDiasPagados=\"");       X.Append(nom11.NumDiasPagados.ToString());       X.Append("\" ");
     //*****************
      if(nom11.Departamento!="")
       {X.Append("Departamento=\"");       X.Append(lib_r.R.b(nom11.Departamento));       X.Append("\" ");}
     //*****************
      if(nom11.CLABE!="")
       {X.Append("CLABE=\"");       X.Append(lib_r.R.b(nom11.CLABE));       X.Append("\" ");}
     //*****************
      if(nom11.Banco!="" && nom11.Banco!="000" && nom11.Banco!="0")
       {X.Append("Banco=\"");       X.Append(lib_r.R.b(nom11.Banco));       X.Append("\" ");}
     //*****************
      if(nom11.FechaInicioRelLaboral>new DateTime(1900,1,1))
       {X.Append("FechaInicioRelLaboral=\"");       X.Append(lib_q.Q.editf(nom11.FechaInicioRelLaboral,"aaaa-mm-dd")); X.Append("\" ");}
     //*****************
      if(nom11.Antiguedad>0)
       {X.Append("Antiguedad=\"");       X.Append(nom11.Antiguedad.ToString());       X.Append("\" ");}
     //*****************
      if(nom11.Puesto!="")
       {X.Append("Puesto=\"");       X.Append(lib_r.R.b(nom11.Puesto));       X.Append("\" ");}
     //*****************
      if(nom11.TipoContrato!="")
       {X.Append("TipoContrato=\"");       X.Append(lib_r.R.b(nom11.TipoContrato));       X.Append("\" ");}
     //*****************
      if(nom11.TipoJornada!="")
       {X.Append("TipoJornada=\"");       X.Append(lib_r.R.b(nom11.TipoJornada));       X.Append("\" ");}
     //*****************
        X.Append("PeriodicidadPago=\"");       X.Append(nom11.PeriodicidadPago);       X.Append("\" ");
     //*****************
      if(nom11.SalarioBaseCotApor>0)
       {X.Append("SalarioBaseCotApor=\"");       X.Append(nom11.SalarioBaseCotApor.ToString());       X.Append("\" ");}
     //*****************
            if(nom11.RiesgoPuesto!="" && lib_q.Q.toi(nom11.RiesgoPuesto)>0)
       {X.Append("RiesgoPuesto=\"");       X.Append(lib_r.R.b(nom11.RiesgoPuesto));       X.Append("\" ");}
     //*****************
      if(nom11.SalarioDiarioIntegrado>0)
       {X.Append("SalarioDiarioIntegrado=\"");       X.Append(nom11.SalarioDiarioIntegrado.ToString());       X.Append("\" ");}
     //*****************
     X.Append(" >\n");

      // Percepciones is written only when the list has items; its totals come from
      // Perc_TotalGravado and Perc_TotalExento and are not summed from the items.
      if(nom11.percepciones.Count>0) { X.Append("<nomina:Percepciones ");
           X.Append("TotalGravado=\"");   X.Append(nom11.Perc_TotalGravado.ToString());       X.Append("\" ");
           X.Append("TotalExento=\"");    X.Append(nom11.Perc_TotalExento.ToString());       X.Append("\" ");
           X.Append(">\n");

           foreach(ePercepcion P in nom11.percepciones)
            { X.Append("<nomina:Percepcion ");
             // The type code is passed through lib_q.Q.editn with the mask "999"; deductions and
             // disabilities format their type codes the same way.
             X.Append("TipoPercepcion=\"");       X.Append(lib_q.Q.editn(P.TipoPercepcion,"999"));       X.Append("\" ");
               X.Append("Clave=\"");       X.Append(lib_r.R.b(P.Clave));       X.Append("\" ");
               X.Append("Concepto=\"");       X.Append(lib_r.R.b(P.Concepto));       X.Append("\" ");
               X.Append("ImporteGravado=\"");       X.Append(P.ImporteGravado.ToString());       X.Append("\" ");
               X.Append("ImporteExento=\"");       X.Append(P.ImporteExento.ToString());       X.Append("\" ");
              X.Append("/>\n");
             }
           // The closing tag stays inside the count check, so an empty list writes neither tag.
           X.Append("</nomina:Percepciones>\n");
         }

      // Deducciones follows the same pattern, with totals taken from the Deduc_ fields rather than
      // summed.
      if(nom11.deducciones.Count>0)
        { X.Append("<nomina:Deducciones ");
           X.Append("TotalGravado=\"");       X.Append(nom11.Deduc_TotalGravado.ToString());       X.Append("\" ");
           X.Append("TotalExento=\"");       X.Append(nom11.Deduc_TotalExento.ToString());       X.Append("\" ");
           X.Append(">\n");
           foreach(eDeduccion  D in nom11.deducciones)
            { X.Append("<nomina:Deduccion "); //TipoDeduccion  Clave  Concepto  ImporteGravado  ImporteExento
                X.Append("TipoDeduccion=\"");       X.Append(lib_q.Q.editn(D.TipoDeduccion,"999"));       X.Append("\" ");
                X.Append("Clave=\"");       X.Append(lib_r.R.b(D.Clave));       X.Append("\" ");
                X.Append("Concepto=\"");       X.Append(lib_r.R.b(D.Concepto));       X.Append("\" ");
                X.Append("ImporteGravado=\"");       X.Append(D.ImporteGravado.ToString());       X.Append("\" ");
                X.Append("ImporteExento=\"");       X.Append(D.ImporteExento.ToString());       X.Append("\" ");
               X.Append("/>\n");
             }
           X.Append("</nomina:Deducciones>\n");
        }

     // Incapacidades has no totals, only a wrapper around one element per disability.
     if(nom11.incapacidades.Count>0)
        { X.Append("<nomina:Incapacidades>\n");

           foreach(eIncapacidad E in nom11.incapacidades)
            { X.Append("<nomina:Incapacidad ");
               X.Append("DiasIncapacidad=\"");       X.Append(E.DiasIncapacidad.ToString());       X.Append("\" ");
               X.Append("TipoIncapacidad=\"");       X.Append(lib_q.Q.editn(E.TipoIncapacidad,"999"));       X.Append("\" ");
               // Descuento is copied with parameterless ToString, like the other amounts.
               X.Append("Descuento=\"");       X.Append(E.Descuento.ToString());       X.Append("\" ");
              X.Append("/>\n");
             }
           X.Append("</nomina:Incapacidades>\n");
        }

      // HorasExtras is written only when there are entries; TipoHoras is copied as given, with no
      // lib_r.R.b or mask.
      if(nom11.horas_extra.Count>0)
        { X.Append("<nomina:HorasExtras>\n");

           foreach(eHorasExtra E in nom11.horas_extra)
            { X.Append("<nomina:HorasExtra ");
               X.Append("Dias=\"");       X.Append(E.Dias.ToString());       X.Append("\" ");
               X.Append("TipoHoras=\"");       X.Append(E.TipoHoras);       X.Append("\" ");
               X.Append("HorasExtra=\"");       X.Append(E.HorasExtra.ToString());       X.Append("\" ");
               X.Append("ImportePagado=\"");       X.Append(E.ImportePagado.ToString());       X.Append("\" ");
              X.Append("/>\n");
             }
           X.Append("</nomina:HorasExtras>\n");
        }

     // Each record is closed here before the next one starts, so records never nest.
     X.Append("</nomina:Nomina>\n");
    }//fin de foreach de nominas



   // The concatenated elements are returned without a separator beyond the newline after each
   // closing tag.
   return X.ToString();

  }

 }

}
