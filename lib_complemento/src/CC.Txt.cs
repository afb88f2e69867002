/*
 * Turns complement objects into plain-text blocks, with one static txt overload for each
 * complement type; C# picks the overload from the argument's compile-time type. Every overload
 * returns "" when its argument is null. Otherwise it writes a heading, then labelled field values,
 * then one entry per child list item. Most blocks end with a blank separation made from lf. The
 * overloads share no state of their own: each reads only its argument and lf, and some call
 * Q.editf or txtDom. Because each result is independent, a caller can join several blocks in any
 * order.
 */
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;

using lib_q;

namespace lib_complemento
{
    public partial class CC
    {
        // c=complemento

        public static string txt( NotariosPublicos notario)
        {
            // A null notary gives an empty string, so a caller can append the result without
            // checking for null first.
            if (notario == null) return "";
            string s = "";
            s = s + "Complemento del Notario Publico:" + lf;
            // The four notary identification fields share one line, separated by two spaces. The
            // double lf leaves a blank line before the operation section.
            s = s+"CURP: " + notario.dn_CURP + "  Num Notaria: " + notario.dn_NumNotaria+
               "  Entidad Federativa:" + notario.dn_EntidadFederativa +  "  Adscripcion: " + notario.dn_Adscripcion + lf + lf;
            s = s + "Datos de la Operacion:" + lf;
            s = s + "Num Instrumento Notarial: " + notario.do_NumInstrumentoNotarial +
                "  Fecha Instrumento Notarial: " + notario.do_FechaInstNotarial +
                " Subtotal: " + notario.do_Subtotal + "  IVA: " + notario.do_IVA + 
                " Monto: " + notario.do_MontoOperacion + lf;
            // Both co-ownership values go on one line, and a blank line follows before the
            // property list.
            s = s + "Enajenante Copropiedad: " + notario.de_CoproSocConyugalE + 
                "   Adquiriente Copropiedad: "+ notario.da_CoproSocConyugalE + lf + lf;
            s = s + "Datos de Inmuebles" + lf;
            // Each property takes one line, in list order. The list is enumerated with no null
            // check, so the notary object must carry a list, even an empty one; an empty list
            // leaves only the heading.
            foreach (eDescInmueble inm in notario.lista_inmuebles)
            {
                s = s + "Tipo: " + inm.TipoInmueble +   
                    "  Calle: " + inm.Calle + "  NoExterior:"+inm.NoExterior+ " NoInterior:"+inm.NoInterior + 
                    "  Colonia: " + inm.Colonia +
                    "  Loc:" + inm.Localidad + "  Muni:" + inm.Municipio + " Edo:" + inm.Estado +
                    "  CP:"+inm.CodigoPostal+ "  Pais:" + inm.Pais + lf;
            }
            s = s + lf + "Datos Enajenante:" + lf;
            // Sellers are read as eAdquiriente, the same type the buyers use, so this loop and the
            // buyer loop below give the same layout for each person.
            foreach (eAdquiriente a in notario.lista_enajenantes)
            {
                s = s + "Nombre: " + a.Nombre;
                // An optional surname or CURP label appears only when the value differs from "".
                // For example, Nombre "Ana", ApellidoPaterno "Ruiz" and ApellidoMaterno "" give
                // "Nombre: Ana  Ap:Ruiz  RFC:..." with no AM label. A null value is not equal to
                // "", so its label is still written, followed by nothing, because joining a null
                // string adds no text.
                if (a.ApellidoPaterno != "") s = s + "  Ap:" + a.ApellidoPaterno;
                if (a.ApellidoMaterno != "") s = s + "  AM: " + a.ApellidoMaterno;
                s = s + "  RFC:" + a.RFC;
                if (a.CURP != "") s = s + "  CURP:" + a.CURP;
                // RFC and Porcentaje are written for every person. Porcentaje closes the person's
                // line.
                s = s + "  Porc:" + a.Porcentaje  + lf;
            }
            s = s + lf + "Datos Adquirientes:" + lf;
            // Matches the seller loop line for line, so any layout change must be made in both
            // loops to keep the two sections alike.
            foreach (eAdquiriente a in notario.lista_adquirientes)
            {
                s = s + "Nombre: " + a.Nombre;
                if (a.ApellidoPaterno != "") s = s + "  Ap:" + a.ApellidoPaterno;
                if (a.ApellidoMaterno != "") s = s + "  AM: " + a.ApellidoMaterno;
                s = s + "  RFC:" + a.RFC;
                if (a.CURP != "") s = s + "  CURP:" + a.CURP;
                s = s + "  Porc:" + a.Porcentaje + lf;
            }
            // The final lf ends the block with a blank line, which keeps it apart from the next
            // block when blocks are joined.
            s = s + lf;
            return s;
        }

        public static string txt(Divisas divisas)
        {
            // Same null rule as every other overload: no Divisas object, no text.
            if (divisas == null) return "";
            string s = "";
            s = s + "Complemento de Divisas" + lf;
            // Two lf here plus the one on the next line leave more trailing blank lines than most
            // blocks have.
            s = s + "tipoOperacion= " + divisas.tipoOperacion + lf + lf;
            s = s + lf;
            return s;
        }

        public static string txt(PFintegranteCoordinado pfic)
        {
            // Each of the three fields takes its own line, written as "label= value".
            if (pfic == null) return "";
            string s = "";
            s = s + "Complemento de Personas Fisicas Integrante de Coordinados" + lf;
            s = s + "Clave Vehicular= " + pfic.ClaveVehicular + lf;
            s = s + "Placas= " + pfic.Placa + lf;
            s = s + "RFCPF= " + pfic.RFCPF + lf;
            s = s + lf;
            return s;
        }

        public static string txt(CFDIRegistroFiscal registrofiscal)
        {
            // Follows the Divisas layout: one heading, one field, then extra blank lines.
            if (registrofiscal == null) return "";
            string s = "";
            s = s + "Complemento de CFDI Registro Fiscal" + lf;
            s = s + "Folio= " + registrofiscal.Folio + lf + lf;
            s = s + lf;
            return s;
        }
        
        public static string txt(PagoEnEspecie pagoenespecie)
        {
            if (pagoenespecie == null) return "";
            string s = "";
            s = s + "Complemento de Pago en Especie" + lf;
            // Each art-piece field is written on its own line, in a fixed order. Every value is
            // joined as is, with no formatting.
            s = s + "Clave Pieza Arte= " + pagoenespecie.CvePIC + lf;
            s = s + "Num de Folio= " + pagoenespecie.FolioSolDon + lf;
            s = s + "Nombre Pieza Arte= " + pagoenespecie.PzaArtNombre + lf;
            s = s + "Tecnica Pieza Arte= " + pagoenespecie.PzaArtTecn + lf;
            s = s + "Anio Produccion   = " + pagoenespecie.PzaArtAProd + lf;
            s = s + "Dimensiones Pieza = " + pagoenespecie.PzaArtDim + lf;
            s = s + lf;
            return s;
        }

        public static string txt(ValesDeDespensa valesdedespensa)
        {
            if (valesdedespensa == null) return "";
            string s = "";
            s = s + "Complemento de Vales De Despensa" + lf;
            s = s + "tipoOperacion= " + valesdedespensa.tipoOperacion + lf;
            s = s + "registroPatronal= " + valesdedespensa.registroPatronal + lf;
            s = s + "numeroDeCuenta= "+valesdedespensa.numeroDeCuenta+lf;
            s = s + "total="+valesdedespensa.total+lf;
            int numconcepto = 1;
            // numconcepto numbers the concepts from 1. With three concepts the headings read
            // "Concepto 1", "Concepto 2" and "Concepto 3". The conceptos collection is enumerated
            // without a null check.
            foreach (ValesDeDespensa2 c1 in valesdedespensa.conceptos)
            {
                s = s + "Concepto " + numconcepto + lf;
                s = s + "identificador= " +c1.identificador+ lf;
                s = s + "fecha= " + c1.fecha + lf;
                s = s + "rfc= " +c1.rfc+ lf;
                s = s + "curp =" +c1.curp+ lf;
                s = s + "nombre= " +c1.nombre+ lf;
                s = s + "numSeguridadSocial= "+ c1.numSeguridadSocial+lf;
                s = s + "importe= "+ c1.importe+lf;
                // A blank line after each concept separates entries. A further lf follows after
                // the loop.
                s = s + lf;
                numconcepto++;
            }
            s = s + lf;
            return s;
        }

        public static string txt(TuristaPasajeroExtranjero tpe)
        {
            if (tpe == null) return "";
            string s = "";
            s = s + "Complemento TuristaPasajeroExtranjero"+ lf;
            // The transit date is passed to Q.editf with the pattern "aaaa-mm-dd" instead of being
            // joined directly like the other fields.
            s = s + "Fecha Transito = " + Q.editf(tpe.fechadeTransito,"aaaa-mm-dd") + lf;
            s = s + "Tipo  Transito = " + tpe.tipoTransito + lf;
            s = s + "Via = " + tpe.Via + lf;
            s = s + "Tipo Id = " + tpe.TipoId + lf;
            s = s + "Numero Id = " + tpe.NumeroId + lf;
            s = s + "Nacionalidad = " + tpe.Nacionalidad + lf;
            s = s + "EmpresaTransporte= " + tpe.EmpresaTransporte + lf;
            s = s + "Id Transporte = " + tpe.IdTransporte + lf;
            s = s + lf;
            return s;
        }

        public static string txt(ObrasArteAntiguedades arte)
        {
            if (arte == null) return "";
            string s = "";
            s = s + "Complemento Obras Arte Antiguedades" + lf;
            s = s + "TipoBien = " + arte.TipoBien + lf;
            s = s + "OtrosTipoBien = " + arte.OtrosTipoBien + lf;
            s = s + "TituloAdquirido = " + arte.TituloAdquirido + lf;
            s = s + "OtrosTituloAdquirido = " + arte.OtrosTituloAdquirido+ lf;
            s = s + "Subtotal = " + arte.Subtotal + lf;
            s = s + "IVA = " + arte.IVA + lf;
            // FechaAdquisicion is joined directly, so its text is whatever its own conversion
            // gives. It does not go through Q.editf as the dates in other overloads do.
            s = s + "Fecha Adquisicion = " + arte.FechaAdquisicion + lf;
            s = s + "CaracterísticasDeObraoPieza= " + arte.CaracterísticasDeObraoPieza + lf;
            s = s + lf;
            return s;
        }

        public static string txt(CertificadoDestruccion destruccion)
        {
            if (destruccion == null) return "";
            string s = "";
            s = s + "Complemento Certificado de Destruccion de Vehiculo" + lf;
            s = s + "Serie = " + destruccion.Serie + lf;
            // The folio line ends with a double lf, so a blank line sets the vehicle section
            // apart.
            s = s + "Folio Destruccion= " + destruccion.NumFolDesVeh + lf + lf;
            s = s + "Datos del Vehiculo:" + lf;
            // Vehicle fields are indented by one space to show they belong to the "Datos del
            // Vehiculo" heading.
            s = s + " Marca = " + destruccion.veh_Marca + lf;
            s = s + " Tipo o Clase = " + destruccion.veh_TipooClase + lf;
            s = s + " Año = " + destruccion.veh_Anio + lf;
            s = s + " Modelo = " + destruccion.veh_Modelo + lf;
            s = s + " NIV = " + destruccion.veh_NIV + lf;
            s = s + " Numero Serie = " + destruccion.veh_NumSerie + lf;
            s = s + " Numero Placas = " + destruccion.veh_NumPlacas + lf;
            s = s + " Numero Motor = " + destruccion.veh_NumMotor + lf;
            s = s + " Numero Tarj Circulacion = " + destruccion.veh_NumFolTarjCir + lf;
            s = s + "Datos del Pedimento:" + lf;
            s = s + " Numero Pedimento = " + destruccion.ia_NumPedImp + lf;
            // Only the pedimento date uses Q.editf; the other pedimento fields are joined
            // directly.
            s = s + " Fecha  Pedimento = " + Q.editf(destruccion.ia_Fecha, "aaaa-mm-dd") + lf;
            s = s + " Aduana = " + destruccion.ia_Aduana + lf;
            s = s + lf;
            return s;
        }

        public static string txt(ParcialesConstruccion parciales)
        {
            if (parciales == null) return "";
            string s = "";
            s = s + "Complemento de Servicios Parciales de Construccion:"+ lf;
            // The permit number comes first, then the property address fields, each on its own
            // line.
            s = s + "permiso, licencia o autorización de construcción= " + parciales.NumPerLicoAut + lf;
            s = s + "Calle = " + parciales.inm_Calle + lf;
            s = s + "NoExterior = " + parciales.inm_NoExterior + lf;
            s = s + "NoInterior = " + parciales.inm_NoInterior + lf;
            s = s + "Colonia = " + parciales.inm_Colonia + lf;
            s = s + "Localidad = " + parciales.inm_Localidad + lf;
            s = s + "Referencia = " + parciales.inm_Referencia + lf;
            s = s + "Municipio = " + parciales.inm_Municipio + lf;
            s = s + "Estado = " + parciales.inm_Estado + lf;
            s = s + "CodigoPostal = " + parciales.inm_CodigoPostal + lf;
            s = s + lf;
            return s;
        }

        public static string txt (ComercioExterior cce)
        {
            if (cce == null) return "";
            string s = "";
            s = s + "Complemento de Comercio Exterior" + lf;
            // Fields end with three spaces to share a line, or with lf to end it. This puts
            // TipoOperacion through NumCertificadoOrigen on one line.
            s = s + "TipoOperacion= " + cce.TipoOperacion + "   ";
            s = s + "ClaveDePedimento= " + cce.ClaveDePedimento + "   ";
            s = s + "CertificadoOrigen= " + cce.CertificadoOrigen + "   ";
            s = s + "NumCertificadoOrigen= " + cce.NumCertificadoOrigen + lf;
            s = s + "NumeroExportadorConfiable= " + cce.NumeroExportadorConfiable + lf;
            s = s + "Incoterm= " + cce.Incoterm + "   ";
            s = s + "Subdivision= " + cce.Subdivision + "   ";
            s = s + "TipoCambioUSD= " + cce.TipoCambioUSD + "   ";
            s = s + "TotalUSD= " + cce.TotalUSD + lf;
            s = s + "Observaciones=" + cce.Observaciones + lf;
            s = s + "Emisor_Curp= " + cce.Emisor_Curp + lf;
            s = s + "Receptor  Curp= " + cce.Recep_Curp + "   ";
            s = s + "NumRegIdTrib= " + cce.Recep_NumRegIdTrib + lf;

            // Recipient fields are grouped under their own heading, using the same three-space and
            // lf layout.
            s = s + "Datos Destinatario" + lf;
            s = s + "NumRegIdTrib= " + cce.Dest_NumRegIdTrib + "   ";
            s = s + "Rfc= " + cce.Dest_Rfc + "   ";
            s = s + "Curp= " + cce.Dest_Curp + "   ";
            s = s + "Nombre= " + cce.Dest_Nombre + lf;
            s = s + "Calle= " + cce.Dest_Calle + "   ";
            s = s + "NumeroExterior= " + cce.Dest_NumeroExterior + "   ";
            s = s + "NumeroInterior= " + cce.Dest_NumeroInterior + lf;
            s = s + "Colonia= " + cce.Dest_Colonia + lf;
            s = s + "Localidad= " + cce.Dest_Localidad + lf;
            s = s + "Referencia= " + cce.Dest_Referencia + lf;
            s = s + "Municipio= " + cce.Dest_Municipio + lf;
            s = s + "Estado= " + cce.Dest_Estado + "   ";
            s = s + "CodigoPostal= " + cce.Dest_CodigoPostal + "   ";
            s = s + "Pais= " + cce.Dest_Pais + lf;

             // Reading merc.Count means merc must be non-null. An empty list adds one lf.
             // Otherwise each merchandise block ends with its own blank line. Either way the block
             // ends in a blank separation before the return.
             if (cce.merc.Count == 0)
             {
                 s = s + lf;
             }
             else
             {
                 foreach (ComercioExteriorMerc m in cce.merc)
                 {

                     s = s + "Mercancia  Identificacion= " + m.NoIdentificacion + lf;
                     s = s + "Marca= " + m.Marca + "   ";
                     s = s + "Modelo= " + m.Modelo + lf;
                     s = s + "SubModelo= " + m.SubModelo + "   ";
                     s = s + "NumeroSerie= " + m.NumeroSerie + lf;
                     // The numeric merchandise values are converted with explicit ToString calls,
                     // while the text fields are joined directly.
                     s = s + "ValorDolares= " + m.ValorDolares.ToString() + "   ";
                     s = s + "ValorUnit= " + m.ValorUnitarioAduana.ToString() + lf;
                     s = s + "FraccionArancelaria= " + m.FraccionArancelaria + "   ";
                     s = s + "CantidadAduana= " + m.CantidadAduana.ToString() + "   ";
                     s = s + "UnidadAduana= " + m.UnidadAduana + lf;
                     s = s + lf;
                 }
             }
             return s;
        }

        public static string txt(ComercioExterior11 cce)
        {
            if (cce == null) return "";
            string s = "";
            // In this layout the sender, receiver and recipient addresses are printed through
            // txtDom instead of field by field.
            s = s + "Complemento de Comercio Exterior 1.1"+ lf;
            s = s + "MotivoTraslado= " + cce.MotivoTraslado + "   ";
            s = s + "TipoOperacion= " + cce.TipoOperacion + "   ";
            s = s + "ClaveDePedimento= " + cce.ClaveDePedimento + lf;
            s = s + "CertificadoOrigen= " + cce.CertificadoOrigen + "   ";
            s = s + "NumCertificadoOrigen= " + cce.NumCertificadoOrigen + "   ";
            s = s + "NumeroExportadorConfiable= " + cce.NumeroExportadorConfiable + lf;
            s = s + "Incoterm= " + cce.Incoterm + "   ";
            s = s + "Subdivision= " + cce.Subdivision + "   ";
            s = s + "TipoCambioUSD= " + cce.TipoCambioUSD + "   ";
            s = s + "TotalUSD= " + cce.TotalUSD + lf;
            s = s + "Observaciones=" + cce.Observaciones + lf;
            s = s + "Emisor_Curp= " + cce.Emisor_Curp + lf;
            // txtDom is called on the sender, receiver and recipient address objects in that
            // order, and each result is appended right after that party's identification line.
            s +=  txtDom(cce.Emisor_dom);
            s = s + "Receptor NumRegIdTrib=" + cce.Recep_NumRegIdTrib + lf;
            s +=  txtDom(cce.Recep_dom);
            s = s + "Propietario NumRegIdTrib=" + cce.Propietario_NumRegIdTrib + 
                "  ResidenciaFiscal= " + cce.Propietario_ResidenciaFiscal + lf;
            // The recipient's tax id and name share one line, separated by three spaces; the name
            // has no label.
            s = s + "Destinatario NumRegIdTrib=" + cce.Dest_NumRegIdTrib + "   " + cce.Dest_Nombre + lf;
            s +=  txtDom(cce.Dest_dom);
            // Unlike the earlier Comercio Exterior overload, a null merc list is allowed here and
            // simply prints no merchandise.
            if( cce.merc== null )
            {
                
            }
            else
            {
                // nmerc goes up before it is printed, so the first item is labelled "Mercancia
                // 1".
                int nmerc = 0;
                foreach (ComercioExteriorMerc11 m in cce.merc)
                {
                    nmerc++;
                    s = s + "Mercancia  "+nmerc + lf;
                    s = s + "Identificacion= " + m.NoIdentificacion + lf;
                    s = s + "FraccionArancelaria= " + m.FraccionArancelaria + "   ";
                    s = s + "CantidadAduana= " + m.CantidadAduana.ToString() + "   ";
                    s = s + "UnidadAduana= " + m.UnidadAduana + lf;
                    s = s + "ValorDolares= " + m.ValorDolares.ToString() + "   ";
                    s = s + "ValorUnit= " + m.ValorUnitarioAduana.ToString() + lf;
                    // A null description list is skipped. Each description adds two lines indented
                    // by three spaces, under the merchandise it belongs to.
                    if (m.lDesc == null)
                    {
                    }
                    else
                    {
                        foreach (ComercioExteriorDesc11 d in m.lDesc)
                        {
                            s = s + "   NumSerie= " + d.NumeroSerie + "   Marca=" + d.Marca + lf;
                            s = s + "   Modelo=" + d.Modelo + "  SubModelo=" + d.SubModelo + lf;
                        }
                    }

                }
            }
            s = s + lf;
            return s;
        }

        public static string txt(EstadoDeCuentaCombustible11 ecc11)
        {
            if (ecc11 == null) return "";
            string s = "";
            s = s + "Complemento de Estado De Cuenta Combustible" + lf;
            s = s + "NumeroDeCuenta= " + ecc11.NumeroDeCuenta + "   ";
            s = s + "SubTotal= " + ecc11.SubTotal + "   ";
            s = s + "Total= " + ecc11.Total + lf;
            // Each fuel concept adds a group of lines. The conceptos collection is enumerated
            // without a null check.
            foreach( EstadoDeCuentaCombustibleConcepto11 c in ecc11.conceptos)
            {
                s = s + "Concepto Identificador= " + c.Identificador + "   ";
                // The concept date is passed to Q.editf with a pattern that includes the time,
                // unlike the date-only patterns used elsewhere.
                s = s + "Fecha= " + Q.editf(c.Fecha,"aaaa-mm-dd hh:mm:ss") + lf;
                s = s + "Rfc= " + c.Rfc + "   ";
                s = s + "ClaveEstacion= " + c.ClaveEstacion + "   ";
                s = s + "TAR= " + c.TAR + lf;
                s = s + "NoIdentificacion= " + c.NoIdentificacion + "   ";
                s = s + "NombreCombustible= " + c.NombreCombustible + lf;
                s = s + "Cantidad= " + c.Cantidad + "   ";
                s = s + "Unidad= " + c.Unidad + lf;
                s = s + "FolioOperacion= " + c.FolioOperacion + lf;
                s = s + "ValorUnitario= " + c.ValorUnitario + "   ";
                s = s + "Importe= " + c.Importe + lf;
                // Tax lines appear only when the amount is above zero. An iva_importe of 16.00
                // prints both the rate and the amount, while 0 or a negative amount leaves out
                // both lines. Each tax line repeats the label "Importe=", and the preceding Tasa
                // label tells the two apart.
                if (c.iva_importe > 0m)
                {
                    s = s + "IVA Tasa= " + c.iva_tasa + "   ";
                    s = s + "Importe= " + c.iva_importe + lf;
                }
                if (c.ieps_importe > 0m)
                {
                    s = s + "IEPS Tasa= " + c.ieps_tasa + "   ";
                    s = s + "Importe= " + c.ieps_importe + lf;
                }
            }
            s = s + lf;
            return s;
        }

        public static string txt(ConsumoDeCombustible cdc)
        {
            if (cdc == null) return "";
            string s = "";
            // The same layout as the account-statement overload, but read from lower-case members,
            // and with no TAR, NoIdentificacion or Unidad lines.
            s = s + "Complemento de Consumo de Combustible" + lf;
            s = s + "NumeroDeCuenta= " + cdc.numeroDeCuenta + "   ";
            s = s + "SubTotal= " + cdc.subTotal + "   ";
            s = s + "Total= " + cdc.total + lf;
            foreach (ConsumoDeCombustibleConcepto c in cdc.conceptos)
            {
                s = s + "Concepto Identificador= " + c.identificador + "   ";
                s = s + "Fecha= " + Q.editf(c.fecha,"aaaa-mm-dd hh:mm:ss") + lf;
                s = s + "Rfc= " + c.rfc + "   ";
                s = s + "ClaveEstacion= " + c.claveEstacion + "   ";
                s = s + "NombreCombustible= " + c.nombreCombustible + lf;
                s = s + "Cantidad= " + c.cantidad + "   ";
                s = s + "FolioOperacion= " + c.folioOperacion + lf;
                s = s + "ValorUnitario= " + c.valorUnitario + "   ";
                s = s + "Importe= " + c.importe + lf;
                // The same positive-only rule for IVA and IEPS lines as above.
                if (c.iva_importe > 0m)
                {
                    s = s + "IVA Tasa= " + c.iva_tasa + "   ";
                    s = s + "Importe= " + c.iva_importe + lf;
                }
                if (c.ieps_importe > 0m)
                {
                    s = s + "IEPS Tasa= " + c.ieps_tasa + "   ";
                    s = s + "Importe= " + c.ieps_importe + lf;
                }
            }
            s = s + lf;
            return s;
        }

        public static string txt(RenovacionVehiculos renova)
        {
            if (renova == null) return "";
            string s = "";
            s = s + "Complemento de Renovacion y Sustitucion de Vehiculos" + lf;
            s = s + "TipoDeDecreto= " + renova.TipoDeDecreto + lf;
            // Each vehicle block ends with one blank line. No lf follows the loop, so an empty veh
            // list returns only the heading and the decree line, with no trailing blank line.
            foreach (RenovacionVehiculos2 v in renova.veh)
            {
                s = s + "VehEnaj= " + v.VehEnaj + lf;
                s = s + "NumFolAvisoint= " + v.NumFolAvisoint + lf;
                s = s + "PrecioVehUsado= " + v.PrecioVehUsado + lf;
                s = s + "TipoVeh= " + v.TipoVeh + lf;
                s = s + "Marca= " + v.Marca + lf;
                s = s + "TipooClase= " + v.TipooClase + lf;
                s = s + "Año= " + v.Anio + lf;
                s = s + "Modelo= " + v.Modelo + lf;
                s = s + "NIV= " + v.NIV + lf;
                s = s + "NumSerie= " + v.NumSerie + lf;
                s = s + "NumPlacas= " + v.NumPlacas + lf;
                s = s + "NumMotor= " + v.NumMotor + lf;
                s = s + "NumFolTarjCir= " + v.NumFolTarjCir + lf;
                s = s + "NumPedIm= " + v.NumPedIm + lf;
                s = s + "Aduana= " + v.Aduana + lf;
                // The regularization date uses the same date-and-time pattern as the fuel
                // concepts.
                s = s + "FechaRegulVeh= " + Q.editf(v.FechaRegulVeh, "aaaa-mm-dd hh:mm:ss") + lf;
                s = s + "Foliofiscal= " + v.Foliofiscal + lf;
                // The replacement vehicle's fields follow under their own heading inside the same
                // entry, so every entry pairs one old vehicle with its new one.
                s = s + "Datos de Vehiculo Nuevo:" + lf;
                s = s + "Año= " + v.nvo_Anio + lf;
                s = s + "Modelo= " + v.nvo_Modelo + lf;
                s = s + "NumPlacas= " + v.nvo_NumPlacas + lf;
                s = s + "RFC Arrendadora= " + v.nvo_RFC + lf;
                s = s + lf;
            }
            return s;
        }

    }
}
