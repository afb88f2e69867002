/*
 * Builds XML fragments as strings for records under the cce11, vehiculousado, iedu, ventavehiculos
 * and terceros prefixes, one genXML overload per record type. Each overload writes elements and
 * quoted attributes in a fixed order into its own StringBuilder and returns the text, or an empty
 * string when the record is null. Optional attributes appear only when their string is not empty
 * or their number is not zero, and optional child elements only when their source is present. The
 * terceros overload renders its address through xml_domicilio. The valida overloads return
 * newline-separated messages, where an empty string means nothing was reported.
 */
using System.Collections.Generic;
using System.Text;
using lib_q;
using lib_r;

namespace lib_complemento {
  public partial class CC {
    /// <summary>
    /// Output is one cce11:ComercioExterior element holding Emisor, Receptor, an optional
    /// Propietario and Destinatario, and a Mercancias list unless TipoOperacion is "A". The return
    /// value is either that fragment or one of two Spanish message strings, so callers must tell
    /// them apart by content.
    /// </summary>
    public static string genXML(ComercioExterior11 cce) {
      StringBuilder sb;
      ComercioExteriorMerc11 merc;
      ComercioExteriorDesc11 desc;

      if (cce == null) return "";
      // This check must stay ahead of any building, because the Receptor address further down is
      // written unconditionally and would dereference a null Recep_dom.
      if (cce.Recep_dom == null)
        return "no hay Domicilio Receptor en cfdi 3.3";
      //******* xmlns:cce11 
      sb = new StringBuilder();
      // Every attribute is appended as name, quote, value, quote, space, so the tag closes cleanly
      // whichever optional attributes are skipped. Most values go in unchanged; only Observaciones
      // and Dest_Nombre pass through R.b.
      sb.Append("<cce11:ComercioExterior  ");
      sb.Append("Version=\"1.1\" ");
      if (cce.MotivoTraslado != "") {
        sb.Append("MotivoTraslado=\"");
        sb.Append(cce.MotivoTraslado);
        sb.Append("\" ");
      }
      sb.Append("TipoOperacion=\"");
      sb.Append(cce.TipoOperacion);
      sb.Append("\" ");
      // When TipoOperacion is exactly "2", six attributes are always written and two are optional.
      // For any other value none of these eight appears, even if the fields hold data.
      if (cce.TipoOperacion == "2") {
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
        // TipoCambioUSD is written with its own ToString. TotalUSD instead goes through Q.editn
        // with a fixed pattern, and Trim strips whitespace from both ends of that result.
        sb.Append("TipoCambioUSD=\"");
        sb.Append(cce.TipoCambioUSD.ToString());
        sb.Append("\" ");
        sb.Append("TotalUSD=\"");
        sb.Append(Q.editn(cce.TotalUSD,"zzzzzzzzzzzzzzz9.99").Trim()); // 2dec
        sb.Append("\" ");
        if (cce.NumCertificadoOrigen != "") {
          sb.Append("NumCertificadoOrigen=\"");
          sb.Append(cce.NumCertificadoOrigen);
          sb.Append("\" ");
        }
        if (cce.NumeroExportadorConfiable != "") {
          sb.Append("NumeroExportadorConfiable=\"");
          sb.Append(cce.NumeroExportadorConfiable);
          sb.Append("\" ");
        }
      }
      if (cce.Observaciones != "") {
        sb.Append("Observaciones=\"");
        sb.Append(R.b(cce.Observaciones));
        sb.Append("\" ");
      }
      // Only the opening tag closes here; the root element stays open until the final append
      // before the return.
      sb.Append(">\n");
      // The Emisor element is always written. Curp is its only possible attribute and appears only
      // when non-empty.
      if (cce.Emisor_Curp != "") {
        sb.Append("<cce11:Emisor  Curp=\"");
        sb.Append(cce.Emisor_Curp);
        sb.Append("\" ");
        sb.Append(" >\n");
      }
      else {
        sb.Append("<cce11:Emisor>\n");
      }
      // With no Emisor_dom, Emisor comes out as an empty open/close pair. Otherwise it gets one
      // Domicilio child.
      if (cce.Emisor_dom == null) { }
      else {
        // Address attribute order is Calle, then the optional NumeroExterior, NumeroInterior,
        // Colonia, Localidad, Referencia and Municipio, then Estado, Pais and CodigoPostal, which
        // are always written. Receptor and Destinatario use the same sequence, so a change here
        // belongs in all three blocks.
        sb.Append("<cce11:Domicilio ");
        sb.Append("Calle=\"");
        sb.Append(cce.Emisor_dom.calle);
        sb.Append("\" ");
        if (cce.Emisor_dom.noExterior != "") {
          sb.Append("NumeroExterior=\"");
          sb.Append(cce.Emisor_dom.noExterior);
          sb.Append("\" ");
        }
        if (cce.Emisor_dom.noInterior != "") {
          sb.Append("NumeroInterior=\"");
          sb.Append(cce.Emisor_dom.noInterior);
          sb.Append("\" ");
        }
        if (cce.Emisor_dom.colonia != "") {
          sb.Append("Colonia=\"");
          sb.Append(cce.Emisor_dom.colonia);
          sb.Append("\" ");
        }
        if (cce.Emisor_dom.localidad != "") {
          sb.Append("Localidad=\"");
          sb.Append(cce.Emisor_dom.localidad);
          sb.Append("\" ");
        }
        if (cce.Emisor_dom.referencia != "") {
          sb.Append("Referencia=\"");
          sb.Append(cce.Emisor_dom.referencia);
          sb.Append("\" ");
        }
        if (cce.Emisor_dom.municipio != "") {
          sb.Append("Municipio=\"");
          sb.Append(cce.Emisor_dom.municipio);
          sb.Append("\" ");
        }
        sb.Append("Estado=\"");
        sb.Append(cce.Emisor_dom.estado);
        sb.Append("\" ");
        sb.Append("Pais=\"");
        sb.Append(cce.Emisor_dom.pais);
        sb.Append("\" ");
        sb.Append("CodigoPostal=\"");
        sb.Append(cce.Emisor_dom.cp);
        sb.Append("\" ");
        sb.Append(" />\n");
      }
      sb.Append("</cce11:Emisor>\n");
      //****** Receptor,domicilio
      sb.Append("<cce11:Receptor>\n");
      // Unlike the Emisor and Destinatario addresses, this one has no presence test; the check at
      // the top of the method guarantees it.
      sb.Append("<cce11:Domicilio ");
      sb.Append("Calle=\"");
      sb.Append(cce.Recep_dom.calle);
      sb.Append("\" ");
      if (cce.Recep_dom.noExterior != "") {
        sb.Append("NumeroExterior=\"");
        sb.Append(cce.Recep_dom.noExterior);
        sb.Append("\" ");
      }
      if (cce.Recep_dom.noInterior != "") {
        sb.Append("NumeroInterior=\"");
        sb.Append(cce.Recep_dom.noInterior);
        sb.Append("\" ");
      }
      if (cce.Recep_dom.colonia != "") {
        sb.Append("Colonia=\"");
        sb.Append(cce.Recep_dom.colonia);
        sb.Append("\" ");
      }
      if (cce.Recep_dom.localidad != "") {
        sb.Append("Localidad=\"");
        sb.Append(cce.Recep_dom.localidad);
        sb.Append("\" ");
      }
      if (cce.Recep_dom.referencia != "") {
        sb.Append("Referencia=\"");
        sb.Append(cce.Recep_dom.referencia);
        sb.Append("\" ");
      }
      if (cce.Recep_dom.municipio != "") {
        sb.Append("Municipio=\"");
        sb.Append(cce.Recep_dom.municipio);
        sb.Append("\" ");
      }
      sb.Append("Estado=\"");
      sb.Append(cce.Recep_dom.estado);
      sb.Append("\" ");
      sb.Append("Pais=\"");
      sb.Append(cce.Recep_dom.pais);
      sb.Append("\" ");
      sb.Append("CodigoPostal=\"");
      sb.Append(cce.Recep_dom.cp);
      sb.Append("\" ");
      sb.Append(" />\n");
      sb.Append("</cce11:Receptor>\n");

      //*////////////////// Opc Propietario NumRegIdTrib y ResidenciaFiscal
      if (cce.Propietario_NumRegIdTrib == "" && cce.Propietario_ResidenciaFiscal == "") { }
      else {
        // Both fields empty skips Propietario entirely. NumRegIdTrib without ResidenciaFiscal
        // abandons everything built so far and returns only this message. When only
        // ResidenciaFiscal is set, the check passes and the inner test writes a Propietario tag
        // with no attributes.
        if (cce.Propietario_NumRegIdTrib != "" && cce.Propietario_ResidenciaFiscal == "")
          return "Error Propietario debe haber ambos TaxId y Pais";
        sb.Append("<cce11:Propietario ");
        if (cce.Propietario_NumRegIdTrib != "") {
          sb.Append("NumRegIdTrib=\"");
          sb.Append(cce.Propietario_NumRegIdTrib);
          sb.Append("\" ");
          sb.Append("ResidenciaFiscal=\"");
          sb.Append(cce.Propietario_ResidenciaFiscal);
          sb.Append("\" ");
        }
        sb.Append(" />\n");
      }

      //****** Opc Destinatario NumRegIdTrib
      if (cce.Dest_NumRegIdTrib == "" && cce.Dest_Nombre == "") { }
      else {
        //******* Destinatario Nombre,Dom
        sb.Append("<cce11:Destinatario ");
        // Destinatario is written when either NumRegIdTrib or Nombre is non-empty, and each of the
        // two becomes an attribute only when set.
        if (cce.Dest_NumRegIdTrib != "") {
          sb.Append("NumRegIdTrib=\"");
          sb.Append(cce.Dest_NumRegIdTrib);
          sb.Append("\" ");
        }
        if (cce.Dest_Nombre != "") {
          sb.Append("Nombre=\"");
          sb.Append(R.b(cce.Dest_Nombre));
          sb.Append("\" ");
        }
        sb.Append(">\n");
        // The address is added only when Dest_dom exists and has a non-empty calle. Otherwise
        // Destinatario closes with no children.
        if (cce.Dest_dom == null || cce.Dest_dom.calle == "") { }
        else {
          sb.Append("<cce11:Domicilio ");
          sb.Append("Calle=\"");
          sb.Append(cce.Dest_dom.calle);
          sb.Append("\" ");
          if (cce.Dest_dom.noExterior != "") {
            sb.Append("NumeroExterior=\"");
            sb.Append(cce.Dest_dom.noExterior);
            sb.Append("\" ");
          }
          if (cce.Dest_dom.noInterior != "") {
            sb.Append("NumeroInterior=\"");
            sb.Append(cce.Dest_dom.noInterior);
            sb.Append("\" ");
          }
          if (cce.Dest_dom.colonia != "") {
            sb.Append("Colonia=\"");
            sb.Append(cce.Dest_dom.colonia);
            sb.Append("\" ");
          }
          if (cce.Dest_dom.localidad != "") {
            sb.Append("Localidad=\"");
            sb.Append(cce.Dest_dom.localidad);
            sb.Append("\" ");
          }
          if (cce.Dest_dom.referencia != "") {
            sb.Append("Referencia=\"");
            sb.Append(cce.Dest_dom.referencia);
            sb.Append("\" ");
          }
          if (cce.Dest_dom.municipio != "") {
            sb.Append("Municipio=\"");
            sb.Append(cce.Dest_dom.municipio);
            sb.Append("\" ");
          }
          sb.Append("Estado=\"");
          sb.Append(cce.Dest_dom.estado);
          sb.Append("\" ");
          sb.Append("Pais=\"");
          sb.Append(cce.Dest_dom.pais);
          sb.Append("\" ");
          sb.Append("CodigoPostal=\"");
          sb.Append(cce.Dest_dom.cp);
          sb.Append("\" ");
          sb.Append("/>\n");
        }

        sb.Append("</cce11:Destinatario>\n");
      }
      // Any TipoOperacion other than "A" writes Mercancias, and an empty merc list still yields an
      // empty Mercancias pair. merc must be non-null here, since foreach over null throws
      // NullReferenceException.
      if (cce.TipoOperacion == "A") { }
      else {
        //********** Mercancias
        sb.Append("<cce11:Mercancias>\n");
        // NoIdentificacion and ValorDolares are written for every item. The text fields are tested
        // for empty strings, and CantidadAduana and ValorUnitarioAduana are tested against zero,
        // so a genuine zero quantity or price is left out.
        foreach (var v in cce.merc) {
          merc = v;
          sb.Append("<cce11:Mercancia ");
          sb.Append("NoIdentificacion=\"");
          sb.Append(merc.NoIdentificacion);
          sb.Append("\" ");
          sb.Append("ValorDolares=\"");
          sb.Append(merc.ValorDolares.ToString());
          sb.Append("\" ");
          if (merc.FraccionArancelaria != "") {
            sb.Append("FraccionArancelaria=\"");
            sb.Append(merc.FraccionArancelaria);
            sb.Append("\" ");
          }
          if (merc.CantidadAduana != 0) {
            sb.Append("CantidadAduana=\"");
            sb.Append(merc.CantidadAduana);
            sb.Append("\" ");
          }
          if (merc.UnidadAduana != "") {
            sb.Append("UnidadAduana=\"");
            sb.Append(merc.UnidadAduana);
            sb.Append("\" ");
          }
          if (merc.ValorUnitarioAduana != 0) {
            sb.Append("ValorUnitarioAduana=\"");
            sb.Append(merc.ValorUnitarioAduana.ToString());
            sb.Append("\" ");
          }
          sb.Append(">\n");
          //********* Mercan descripciones OPC
          if (merc.lDesc == null) { }
          else {
            foreach (var iDesc in merc.lDesc) {
              desc = iDesc;
              // An entry with an empty Marca is dropped completely, even if Modelo, SubModelo or
              // NumeroSerie hold data, because Marca is the one attribute this element always
              // carries.
              if (desc.Marca == "") { }
              else {
                sb.Append("<cce11:DescripcionesEspecificas ");
                sb.Append("Marca=\"");
                sb.Append(desc.Marca);
                sb.Append("\" ");
                if (desc.Modelo != "") {
                  sb.Append("Modelo=\"");
                  sb.Append(desc.Modelo);
                  sb.Append("\" ");
                }
                if (desc.SubModelo != "") {
                  sb.Append("SubModelo=\"");
                  sb.Append(desc.SubModelo);
                  sb.Append("\" ");
                }
                if (desc.NumeroSerie != "") {
                  sb.Append("NumeroSerie=\"");
                  sb.Append(desc.NumeroSerie);
                  sb.Append("\" ");
                }
                sb.Append("/>\n");
              }
            }//foreach
          }
          // Each Mercancia is closed inside the outer loop, so its description entries stay nested
          // under it.
          sb.Append("</cce11:Mercancia>\n");
        }//foreach
        sb.Append("</cce11:Mercancias>\n");
      }
      //**********
      sb.Append("</cce11:ComercioExterior>\n");
      return sb.ToString();
    }
    /// <summary>
    /// Writes one vehiculousado:VehiculoUsado element. Seven attributes are always written, while
    /// numeroMotor, numeroSerie and NIV appear only when non-empty. One InformacionAduanera child
    /// follows per entry in adu, and a null adu leaves the element with no children.
    /// </summary>
    public static string genXML(VehiculoUsado vu) {
      StringBuilder sb;
      eInf_aduanera iadu;

      if (vu == null) return "";
      sb = new StringBuilder();
      sb.Append("<vehiculousado:VehiculoUsado Version=\"1.0\" ");
      sb.Append("montoAdquisicion=\"");
      sb.Append(vu.montoAdquisicion);
      sb.Append("\" ");
      sb.Append("montoEnajenacion=\"");
      sb.Append(vu.montoEnajenacion);
      sb.Append("\" ");
      sb.Append("claveVehicular=\"");
      sb.Append(vu.claveVehicular);
      sb.Append("\" ");
      sb.Append("marca=\"");
      sb.Append(vu.marca);
      sb.Append("\" ");
      sb.Append("tipo=\"");
      sb.Append(vu.tipo);
      sb.Append("\" ");
      sb.Append("modelo=\"");
      sb.Append(vu.modelo);
      sb.Append("\" ");
      if (vu.numeroMotor != "") {
        sb.Append("numeroMotor=\"");
        sb.Append(vu.numeroMotor);
        sb.Append("\" ");
      }
      if (vu.numeroSerie != "") {
        sb.Append("numeroSerie=\"");
        sb.Append(vu.numeroSerie);
        sb.Append("\" ");
      }
      if (vu.NIV != "") {
        sb.Append("NIV=\"");
        sb.Append(vu.NIV);
        sb.Append("\" ");
      }

      sb.Append("valor=\"");
      sb.Append(vu.valor);
      sb.Append("\" ");
      sb.Append(" >\n");
      if (vu.adu != null) {
        foreach (var v in vu.adu) {
          iadu = v;
          // documento and aduana pass through R.b, and fecha passes through Q.editf with the
          // pattern "aaaa-mm-dd". The ventavehiculos and terceros customs blocks repeat the same
          // three attributes in this order.
          sb.Append("<vehiculousado:InformacionAduanera numero=\"");
          sb.Append(R.b(iadu.documento));
          sb.Append("\" fecha=\"");
          sb.Append(Q.editf(iadu.fecha, "aaaa-mm-dd"));
          sb.Append("\" aduana=\"");
          sb.Append(R.b(iadu.aduana));
          sb.Append("\" />\n");
        }//foreach
      }
      sb.Append("</vehiculousado:VehiculoUsado>\n");
      return sb.ToString();
    }
    /// <summary>
    /// Writes a single self-closing iedu:instEducativas element, with every value passed through
    /// R.b. Example: with rfcPago empty the tag ends autRVOE="W"  /&gt;; with rfcPago "R" it ends
    /// autRVOE="W"  rfcPago="R" /&gt;.
    /// </summary>
    public static string genXML(Educativas e99) {
      StringBuilder sb;

      if (e99 == null) return "";
      sb = new StringBuilder();
      sb.Append("<iedu:instEducativas  ");
      sb.Append("version=\"1.0\" nombreAlumno=\"");
      sb.Append(R.b(e99.nombreAlumno));
      sb.Append("\" CURP=\"");
      sb.Append(R.b(e99.CURP));
      sb.Append("\" nivelEducativo=\"");
      sb.Append(R.b(e99.nivelEducativo));
      sb.Append("\" autRVOE=\"");
      sb.Append(R.b(e99.autRVOE));
      sb.Append("\" ");
      if (e99.rfcPago != "") {
        sb.Append(" rfcPago=\"");
        sb.Append(R.b(e99.rfcPago));
        sb.Append("\"");
      }
      sb.Append(" />\n");
      return sb.ToString();
    }
    /// <summary>
    /// Writes ventavehiculos:VentaVehiculos with ClaveVehicular and the Niv attribute, whose value
    /// comes from the VIN field. It then adds customs entries for the vehicle, then one Parte per
    /// entry in partes, each with its own nested customs entries.
    /// </summary>
    public static string genXML(VentaVehiculos11 veh2) {
      StringBuilder sb;
      eInf_aduanera iadu;
      ePartes parte;

      if (veh2 == null) return "";
      sb = new StringBuilder();
      sb.Append("<ventavehiculos:VentaVehiculos ");
      sb.Append("version=\"1.1\" ");
      sb.Append("ClaveVehicular=\"");
      sb.Append(veh2.ClaveVehicular);
      sb.Append("\" ");
      sb.Append("Niv=\"");
      sb.Append(veh2.VIN);
      sb.Append("\">\n");
      //*** adu
      if (veh2.adu != null) {
        foreach (var v in veh2.adu) {
          iadu = v;
          sb.Append("<ventavehiculos:InformacionAduanera numero=\"");
          sb.Append(R.b(iadu.documento));
          sb.Append("\" fecha=\"");
          sb.Append(Q.editf(iadu.fecha, "aaaa-mm-dd"));
          sb.Append("\" aduana=\"");
          sb.Append(R.b(iadu.aduana));
          sb.Append("\" />\n");
        }//foreach
      }
      // A null or empty partes list writes no Parte elements. unidad and noIdentificacion are
      // optional, while descripcion, valorUnitario and importe are always present, the two amounts
      // passing through R.t_importe.
      if (veh2.partes != null && veh2.partes.Count > 0) {
        foreach (var v in veh2.partes) {
          parte = v;
          sb.Append("<ventavehiculos:Parte ");
          if (parte.um != "") {
            sb.Append(" unidad=\"");
            sb.Append(R.b(parte.um));
            sb.Append("\" ");
          }
          if (parte.identificacion != "") {
            sb.Append("noIdentificacion=\"");
            sb.Append(R.b(parte.identificacion));
            sb.Append("\" ");
          }
          sb.Append("descripcion=\"");
          sb.Append(R.b(parte.descripcion));
          sb.Append("\" valorUnitario=\"");
          sb.Append(R.t_importe(parte.valor_unit));
          sb.Append("\" importe=\"");
          sb.Append(R.t_importe(parte.importe));
          sb.Append("\"> \n");
          //* addenda iadu
          if (parte.adu != null) {
            foreach (var v1 in parte.adu) {
              iadu = v1;
              sb.Append("<ventavehiculos:InformacionAduanera numero=\"");
              sb.Append(R.b(iadu.documento));
              sb.Append("\" fecha=\"");
              sb.Append(Q.editf(iadu.fecha, "aaaa-mm-dd"));
              sb.Append("\" aduana=\"");
              sb.Append(R.b(iadu.aduana));
              sb.Append("\" />\n");
            }//foreach
          }
          sb.Append("</ventavehiculos:Parte>\n");

        }//foreach
      }

      sb.Append("</ventavehiculos:VentaVehiculos>\n");
      return sb.ToString();
    }
    /// <summary>
    /// Writes terceros:PorCuentadeTerceros in this order: rfc and optional nombre, an optional
    /// address, one optional customs entry, an optional CuentaPredial, the Parte list, then the tax
    /// totals. dom, adu and partes are dereferenced without null tests, so all three must be
    /// non-null.
    /// </summary>
    public static string genXML(PorCuentadeTerceros11 terceros) {
      StringBuilder sb;
      ePartes parte;
      eInf_aduanera iadu;
      decimal total;

      if (terceros == null) return "";
      sb = new StringBuilder();
      sb.Append("<terceros:PorCuentadeTerceros  ");
      sb.Append("version=\"1.1\" ");
      sb.Append("rfc=\"");
      sb.Append(R.b(terceros.rfc));
      sb.Append("\" ");
      if (terceros.nombre != "") {
        sb.Append("nombre=\"");
        sb.Append(R.b(terceros.nombre));
        sb.Append("\" ");
      }
      sb.Append(" >\n");
      // Only a non-empty calle triggers the address element. xml_domicilio then filters each
      // attribute again on its own.
      if (terceros.dom.calle != "") {
        sb.Append(xml_domicilio(terceros.dom,"terceros:InformacionFiscalTercero "));
      }

      // adu here is a single entry, not a list, and it is written only when documento is
      // non-empty.
      if (terceros.adu.documento != "") {
        sb.Append("<terceros:InformacionAduanera numero=\"");
        sb.Append(R.b(terceros.adu.documento));
        sb.Append("\" fecha=\"");
        sb.Append(Q.editf(terceros.adu.fecha, "aaaa-mm-dd"));
        sb.Append("\" aduana=\"");
        sb.Append(R.b(terceros.adu.aduana));
        sb.Append("\" />\n");
      }
      // The emptiness test is applied to the R.b result, the same value that is then written.
      if (R.b(terceros.predial) != "") {
        sb.Append("<terceros:CuentaPredial numero=\"");
        sb.Append(R.b(terceros.predial));
        sb.Append("\" />\n");
      }

      if (terceros.partes.Count > 0) {
        foreach (var p1 in terceros.partes) {
          parte = p1;
          sb.Append("<terceros:Parte ");
          if (parte.um != "") {
            sb.Append(" unidad=\"");
            sb.Append(R.b(parte.um));
            sb.Append("\" ");
          }
          if (parte.identificacion != "") {
            sb.Append("noIdentificacion=\"");
            sb.Append(R.b(parte.identificacion));
            sb.Append("\" ");
          }
          sb.Append("descripcion=\"");
          sb.Append(R.b(parte.descripcion));
          sb.Append("\" valorUnitario=\"");
          sb.Append(R.t_importe(parte.valor_unit));
          sb.Append("\" importe=\"");
          sb.Append(R.t_importe(parte.importe));
          sb.Append("\"> \n");
          //* addenda iadu
          if (parte.adu != null) {
            foreach (var v in parte.adu) {
              iadu = v;
              sb.Append("<terceros:InformacionAduanera numero=\"");
              sb.Append(R.b(iadu.documento));
              sb.Append("\" fecha=\"");
              sb.Append(Q.editf(iadu.fecha, "aaaa-mm-dd"));
              sb.Append("\" aduana=\"");
              sb.Append(R.b(iadu.aduana));
              sb.Append("\" />\n");
            }//foreach
          }
          sb.Append("</terceros:Parte>\n");

        }//foreach
      }
      // The Impuestos block appears only when the four amounts sum above zero. Example: iva_reten
      // 0, isr_reten 0, iva_tras 16, ieps_tras 0 gives total 16, producing Impuestos holding only
      // Traslados, which holds one IVA Traslado.
      total = terceros.iva_reten + terceros.isr_reten + terceros.iva_tras + terceros.ieps_tras;
      if (total > 0) {
        sb.Append("<terceros:Impuestos>\n");
        // Retenciones is opened only when the two withholding amounts sum above zero. Each
        // Retencion child then needs its own amount above zero.
        if (terceros.iva_reten + terceros.isr_reten > 0) {
          sb.Append("<terceros:Retenciones>\n");
          if (terceros.iva_reten > 0) {
            sb.Append("<terceros:Retencion ");
            sb.Append("impuesto=\"IVA\" ");
            sb.Append("importe=\"");
            sb.Append(R.t_valor(terceros.iva_reten));
            sb.Append("\" ");
            sb.Append("/>\n");
          }
          if (terceros.isr_reten > 0) {
            sb.Append("<terceros:Retencion ");
            sb.Append("impuesto=\"ISR\" ");
            sb.Append("importe=\"");
            sb.Append(R.t_valor(terceros.isr_reten));
            sb.Append("\" ");
            sb.Append("/>\n");
          }

          sb.Append("</terceros:Retenciones>\n");
        }
        if (terceros.iva_tras + terceros.ieps_tras > 0) {
          sb.Append("<terceros:Traslados>\n");
          // Only the IVA Traslado carries a tasa attribute, taken from iva_tasa. IEPS is written
          // with impuesto and importe only.
          if (terceros.iva_tras > 0) {
            sb.Append("<terceros:Traslado ");
            sb.Append("impuesto=\"IVA\" ");
            sb.Append("tasa=\"");
            sb.Append(R.t_valor(terceros.iva_tasa));
            sb.Append("\" ");
            sb.Append("importe=\"");
            sb.Append(R.t_valor(terceros.iva_tras));
            sb.Append("\" ");
            sb.Append("/>\n");
          }
          if (terceros.ieps_tras > 0) {
            sb.Append("<terceros:Traslado ");
            sb.Append("impuesto=\"IEPS\" ");
            sb.Append("importe=\"");
            sb.Append(R.t_valor(terceros.ieps_tras));
            sb.Append("\" ");
            sb.Append("/>\n");
          }
          sb.Append("</terceros:Traslados>\n");
        }
        sb.Append("</terceros:Impuestos>\n");
      }
      sb.Append("</terceros:PorCuentadeTerceros>\n");
      return sb.ToString();
    }
    /// <summary>
    /// Renders an address as one self-closing element whose tag text is tit, so tit must begin with
    /// the element name. The terceros caller passes a trailing space, giving a double space before
    /// the first attribute. Every attribute is optional here, including estado, pais and
    /// codigoPostal, and each value passes through R.b. Example: tit
    /// "terceros:InformacionFiscalTercero " with calle "X" only gives
    /// &lt;terceros:InformacionFiscalTercero  calle="X" /&gt;. d1 must be non-null.
    /// </summary>
    public static string xml_domicilio(eDomicilio d1,string tit) {
      StringBuilder sb = new StringBuilder();
      sb.Append("<");
      sb.Append(tit);
      if (d1.calle != "") {
        sb.Append(" calle=\"");
        sb.Append(R.b(d1.calle));
        sb.Append("\"");
      }
      if (d1.noExterior != "") {
        sb.Append(" noExterior=\"");
        sb.Append(R.b(d1.noExterior));
        sb.Append("\"");
      }
      if (d1.noInterior != "") {
        sb.Append(" noInterior=\"");
        sb.Append(R.b(d1.noInterior));
        sb.Append("\"");
      }
      if (d1.colonia != "") {
        sb.Append(" colonia=\"");
        sb.Append(R.b(d1.colonia));
        sb.Append("\"");
      }
      if (d1.localidad != "") {
        sb.Append(" localidad=\"");
        sb.Append(R.b(d1.localidad));
        sb.Append("\"");
      }
      if (d1.referencia != "") {
        sb.Append(" referencia=\"");
        sb.Append(R.b(d1.referencia));
        sb.Append("\"");
      }
      if (d1.municipio != "") {
        sb.Append(" municipio=\"");
        sb.Append(R.b(d1.municipio));
        sb.Append("\"");
      }
      if (d1.estado != "") {
        sb.Append(" estado=\"");
        sb.Append(R.b(d1.estado));
        sb.Append("\"");
      }
      if (d1.pais != "") {
        sb.Append(" pais=\"");
        sb.Append(R.b(d1.pais));
        sb.Append("\"");
      }
      if (d1.cp != "") {
        sb.Append(" codigoPostal=\"");
        sb.Append(R.b(d1.cp));
        sb.Append("\"");
      }
      sb.Append(" />\n");
      return sb.ToString();
    }
    public static string valida(List<eIMPLocal> imp) {
      string s;

      // A null list and an empty list both yield the empty string.
      if (imp == null) return "";
      if (imp.Count <= 0) return "";
      s = "";

      return s;
    }
    /// <summary>
    /// Each failed check appends one message line, so the caller receives every problem at once,
    /// and an empty string means none were found. Set membership is tested with Q.dentro against a
    /// comma-separated list of codes. Example: currency_rateOfChange -1 and term_dias 0 with
    /// everything else passing returns "currencyRateOfChange ZERO\nPaymentTerm Days ZERO\n", in
    /// code order.
    /// </summary>
    public static string valida(Detallista det) {
      string s;

      if (det == null) return "";
      s = "";
      if (!Q.dentro(det.spInst_type, "ZZZ,ABB,DUT,PUR"))
        s += "specialInstruction type invalid\n";
      // det.AI is enumerated for its Keys, so it must be non-null. Each rejected key is named in
      // its own message.
      foreach (var v in det.AI) {
        if (!Q.dentro(v.Key, "AAE,CK,ACE,ATZ,DQ,IV,ON,AWR"))
          s += "AddInfo type invalid: " + v.Key + "\n";
      }
      // The four GLN fields are compared only with the empty string.
      if (det.buyer_gln == "") s += "buyer_gln empty\n";
      if (det.seller_gln == "") s += "seller_gln empty\n";
      if (det.ship_gln == "") s += "shipTo gln empty\n";
      if (det.creator_gln == "") s += "creator_gln empty\n";

      if (!Q.dentro(det.currency_Function, "BILLING_CURRENCY,PRICE_CURRENCY,PAYMENT_CURRENCY"))
        s += "currencyFunction invalid\n";
      // Both numeric checks reject zero and negatives alike, using the same <= 0 test.
      if (det.currency_rateOfChange <= 0)
        s += "currencyRateOfChange ZERO\n";
      if (!Q.dentro(det.term_Event, "DATE_OF_INVOICE,EFFECTIVE_DATE"))
        s += "PaymentTerm Event invalid\n";
      if (!Q.dentro(det.term_Type, "BASIC_NET,END_OF_MONTH,BASIC_DISCOUNT_OFFERED"))
        s += "PaymentTerm Type invalid\n";
      if (det.term_dias <= 0)
        s += "PaymentTerm Days ZERO\n";
      if (!Q.dentro(det.ACharge_Type, "ALLOWNCE_GLOBAL,ALLOWANCE_GLOBAL,CHARGE_GLOBAL"))
        s += "AllowanceCharge Type invalid\n";
      if (!Q.dentro(det.ACharge_settlement, "BILL_BACK,OFF_INVOICE"))
        s += "AllowanceCharge settlement invalid\n";
      // Both services fields are checked against the same code list, each producing its own
      // message.
      if (!Q.dentro(det.ACharge_Services,"AA,AJ,ADO,ADT,ADS,ABZ,DA,EAA,EAB,PI,TAE,SAB,RAA,PAD,FG,FA,TD,TS,TX,TZ,ZZZ,VAB,UM,DI,CAC,COD,EAB,FC,FI,HD,QD"))
        s += "ServicesType invalid\n";
      if (!Q.dentro(det.allowanceType,"ALLOWANCE,CHARGE"))
        s += "allowanceType invalid\n";
      if (!Q.dentro(det.allowanceServices, "AA,AJ,ADO,ADT,ADS,ABZ,DA,EAA,EAB,PI,TAE,SAB,RAA,PAD,FG,FA,TD,TS,TX,TZ,ZZZ,VAB,UM,DI,CAC,COD,EAB,FC,FI,HD,QD"))
        s += "AllowanceServucesType invalid\n";
      return s;
    }
    public static string valida(List<Donatarias> donat) {
      string s;

      // A null list and an empty list both yield the empty string.
      if (donat == null) return "";
      if (donat.Count <= 0) return "";
      s = "";
      
      return s;
    }

  }//class
}//ns
