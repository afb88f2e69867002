/*
 * Builds plain-text listings of several invoice complement objects and returns the XML namespace
 * text for many complements. Each txt overload concatenates labelled "name= value" pieces, ending
 * lines with lf, and returns "" when its input is null or, for list inputs, empty. Each getNS
 * overload also returns "" when its complement is null or an empty list. Otherwise its selector t
 * picks the text: exactly "NS" gives an xmlns declaration ending in "\n", and any other value
 * gives a namespace URI and schema location pair that starts with a space. All members are static
 * and share no state, so calls can come in any order, and concatenating every overload's result
 * adds text only for the complements that are present.
 */
using System;
using System.Collections.Generic;

using lib_nomina12;
using lib_q;

namespace lib_complemento
{
    public partial class CC
    {
                    //spei
        public static String txt(List<SPEI> spei)
        {
            String s;
            
            // Null is tested before Count so that Count is never read on a null list; a null list
            // and an empty list both give "" rather than a lone heading.
            if (spei == null) return "";
            if (spei.Count <= 0) return "";
            
            s = "";
            s += "Complemento SPEI" + lf;
            foreach (SPEI s1 in spei)
            {
                // Only FechaHora goes through Q.editf, with a date-and-time pattern; every other
                // field is appended through the string conversion that concatenation performs.
                s += "FechaHora= " + Q.editf(s1.FechaHora, "aaaa-mm-dd hh:mm:ss") + lf;
                s += "ClaveSPEI= " + s1.ClaveSPEI + lf;
                s += "sello= " + s1.sello + lf;
                s += "numeroCertificado= " + s1.numeroCertificado + lf;
                s += "cadenaCDA= " + s1.cadenaCDA + lf;
                s += "BancoEmisor=  " + s1.BancoEmisor + lf;
                s += "O_Nombre=  " + s1.O_Nombre + lf;
                s += "O_TipoCuenta=  " + s1.O_TipoCuenta + lf;
                s += "O_Cuenta=  " + s1.O_Cuenta + lf;
                s += "O_RFC= " + s1.O_RFC + lf;
                s += "BancoReceptor= " + s1.BancoReceptor + lf;
                s += "B_Nombre= " + s1.B_Nombre + lf;
                s += "B_TipoCuenta= " + s1.B_TipoCuenta + lf;
                s += "B_Cuenta= " + s1.B_Cuenta + lf;
                s += "B_RFC= " + s1.B_RFC + lf;
                s += "B_Concepto= " + s1.B_Concepto + lf;
                s += "B_IVA= " + s1.B_IVA + lf;
                s += "B_MontoPago= " + s1.B_MontoPago + lf;
                // Ends each transfer's block so that consecutive entries are separated by a blank
                // line.
                s += lf;

            }
            return s;
        }

                    //pctdt
        public static String txt(PorCuentadeTerceros11 t6)
        {
            String s;

            if (t6 == null) return "";

            s = "";
            s += "Complemento Concepto PorCuentaDeTerceros" + lf;
            // rfc and nombre share one line, separated by two spaces.
            s += "rfc=" + t6.rfc + "  nombre=" + t6.nombre + lf;
            // With a null dom the whole address block is left out. Inside it, noExterior, estado
            // and cp end with three spaces instead of lf. So noExterior shares a line with
            // interior, and estado, c.p. and pais print together on one line.
            if (t6.dom != null)
            {
                s += "Calle= " + t6.dom.calle + lf;
                s += "noExterior= " + t6.dom.noExterior + "   ";
                s += "interior= " + t6.dom.noInterior + lf;
                s += "Colonia= " + t6.dom.colonia + lf;
                s += "Localidad= " + t6.dom.localidad + lf;
                s += "referencia= " + t6.dom.referencia + lf;
                s += "municipio= " + t6.dom.municipio + lf;
                s += "estado= " + t6.dom.estado + "   ";
                s += "c.p.= " + t6.dom.cp + "   ";
                s += "pais= " + t6.dom.pais + lf;
            }

            // Prints only when documento is non-empty, so an empty document number also hides that
            // entry's fecha and aduana.
            if (t6.adu.documento != "")
            {
                s += "Inf.Aduanera Documento= " + t6.adu.documento + "   ";
                s += "Fecha= " + Q.editf(t6.adu.fecha, "aaaa-mm-dd") + "   ";
                s += "Aduana= " + t6.adu.aduana + lf;
            }

            // An empty predial string produces no line at all.
            if (t6.predial != "")
            {
                s += "Cuenta Predial= " + t6.predial + lf;
            }

            // Each part prints three lines (quantity/unit/identification, description, unit
            // value/amount), followed by one line per customs entry of that part.
            foreach (ePartes p in t6.partes)
            {
                s += "Partes  cantidad= " + p.cantidad + "   ";
                s += "um= " + p.um + "   ";
                s += "identificacion= " + p.identificacion + lf;
                s += "desc= " + p.descripcion + lf;
                s += "valorUnit= " + p.valor_unit + "   ";
                s += "Importe= " + p.importe + lf;
                if (p.adu.Count > 0)
                {
                    foreach (eInf_aduanera inf in p.adu)
                    {
                        s += "Inf.Aduanera Documento= " + inf.documento + "   ";
                        s += "Fecha= " + Q.editf(inf.fecha, "aaaa-mm-dd") + "   ";
                        s += "Aduana= " + inf.aduana + lf;
                    }
                }
            }

            // Each tax is compared with > 0, so zero or negative amounts print nothing. For
            // example, iva_reten 0 and iva_tras 16 give only "IVA Trasladado= 16   tasa=…". The
            // rate appears only on the two transferred-tax lines.
            if (t6.iva_reten > 0)
            {
                s += "IVA Retenido= " + t6.iva_reten + lf;
            }
            if (t6.isr_reten > 0)
            {
                s += "ISR Retenido= " + t6.isr_reten + lf;
            }
            if (t6.iva_tras > 0)
            {
                s += "IVA Trasladado= " + t6.iva_tras + "   tasa=" + t6.iva_tasa + lf;
            }
            if (t6.ieps_tras > 0)
            {
                s += "IEPS Trasladado= " + t6.ieps_tras + "   tasa=" + t6.ieps_tasa + lf;
            }

            return s;
        }

        /// <summary>
        /// Every education entry fits on one line with its fields separated by three spaces; the
        /// heading is written once before them.
        /// </summary>
        public static String txt(List<Educativas> edu)
        {
            String s;
            
            if (edu == null) return "";
            if (edu.Count <= 0) return "";

            s = "";
            s += "Complemento Concepto  Educativas " + lf;
            foreach (Educativas ed1 in edu)
            {
                s += "Nombre= " + ed1.nombreAlumno + "   ";
                s += "CURP= " + ed1.CURP + "   ";
                s += "Nivel= " + ed1.nivelEducativo + "   ";
                s += "autRVOE= " + ed1.autRVOE + "   ";
                s += "RFCPaga= " + ed1.rfcPago + lf;
            }
            return s;
        }

        /// <summary>
        /// Prints the vehicle key and VIN (labelled Niv), then the vehicle's customs entries, then
        /// each part. A null adu list and a null or empty partes list are skipped. Unlike the
        /// third-party renderer, part lines here carry no cantidad.
        /// </summary>
        public static String txt(VentaVehiculos11 veh2)
        {
            String s;

            if (veh2 == null) return "";

            s = "";
            s += "Complemento Concepto Venta Vehiculos 1.1" + lf;
            s += "ClaveVehicular= " + veh2.ClaveVehicular + lf;
            s += "Niv= " + veh2.VIN + lf;
            if (veh2.adu != null)
            {
                foreach (eInf_aduanera inf in veh2.adu)
                {
                    s += "InformacionAduanera numero= " + inf.documento + "   ";
                    s += "fecha= " + Q.editf(inf.fecha,"aaaa-mm-dd") + "  ";
                    s += "aduana= " + inf.aduana + lf;
                }
            }

            if (veh2.partes != null && veh2.partes.Count > 0)
            {
                foreach (ePartes parte in veh2.partes)
                {
                    s += "Parte ";
                    s += "unidad= " + parte.um + "   ";
                    s += "noIdentificacion=" + parte.identificacion + lf;
                    s += "descripcion= " + parte.descripcion + lf;
                    s += "valorUnitario= " + parte.valor_unit + "   ";
                    s += "importe= " + parte.importe + lf;
                    // A part's customs rows come directly after that part's lines, so the output
                    // reads part, its customs, next part.
                    if (parte.adu != null)
                    {
                        foreach (eInf_aduanera inf in parte.adu)
                        {
                            s += "InformacionAduanera numero= " + inf.documento + "   ";
                            s += "fecha= " + Q.editf(inf.fecha, "aaaa-mm-dd") + "  ";
                            s += "aduana= " + inf.aduana + lf;
                        }
                    }
                }

            }

            return s;
        }

        
        /// <summary>
        /// Writes a fixed header line, then the header-level fields, one line per
        /// additional-information pair and a block per line item. Apart from the null check there
        /// are no conditions: empty or zero fields still print their labels. Dates pass through
        /// Q.editf with a date-only pattern.
        /// </summary>
        public static string txt(Detallista d)
        {
            String s;


            if (d == null) return "";

            s = "";
            s += "Complemento Detallista" + lf;
            // This line is constant text and does not read any field of d.
            s += "type= SimpleInvoiceType    contentVersion=1.3.1    documentStructureVersion=AMC8.1   documentStatus=ORIGINAL   entityType=INVOICE" + lf;
            s += "Special Instructions:  type= " + d.spInst_type + "   text=" + d.spInst_texto + lf;
            s += "Order Identification:  " + d.Order_Identification + "  date= " + (Q.editf(d.Order_Date, "aaaa-mm-dd")) + lf;
            // One line per key/value pair in d.AI, in that collection's enumeration order; the key
            // is printed as type and the value as texto.
            foreach (KeyValuePair<String, String> ai1 in d.AI)
            {
                s += "Additional Information:  type= " + ai1.Key + "  texto=" + ai1.Value + lf;
            }
            s += "DeliveryNote:  Identification= " + (d.DNote_Identification) + "  date= " + (Q.editf(d.DNote_Date, "aaaa-mm-dd")) + lf;
            s += "Buyer:   gln= " + d.buyer_gln + "  contact= " + (d.buyer_contact) + lf;
            s += "Seller:  gln= " + d.seller_gln + "  Id= " + (d.seller_Identification) + lf;
            s += "ShipTo:  gln= " + d.ship_gln + "  name= " + (d.ship_name) + "  address= " + (d.ship_address) + "  city=" + (d.ship_city) + "  Zip= " + (d.ship_postalCode) + lf;
            s += "Creator: gln= " + (d.creator_gln) + "  Id= " + (d.creator_Identification) + "  name= " + (d.creator_name) + "  address= " + (d.creator_address) + "  city= " + (d.creator_city) + "  Zip= " + (d.creator_postalCode) + lf;
            s += "Customs: gln= " + d.customs_gln + lf;
            s += "Currency: Code= " + (d.currency_ISOCode) + " function= " + (d.currency_Function) + "  rateOfChange= " + (d.currency_rateOfChange) + lf;
            s += "Paymeny Terms:  Event= " + (d.term_Event) + "  Type= " + (d.term_Type) + "  Days= " + d.term_dias + "  discountType= " + (d.term_discountType) + "  percentage= " + d.term_discountPercent + lf;
            s += "Shipment Detail= " + (d.shipmentDetail) + lf;
            s += "Allowance Charge:  Type= " + (d.ACharge_Type) + "  settlement= " + (d.ACharge_settlement) + "  Number= " + d.ACharge_Number + "  ServicesType= " + d.ACharge_Services + "  percentage= " + d.ACharge_percentage + lf;
            s += "AllowanceType=  " + (d.allowanceType) + "  ServicesType= " + (d.allowanceServices) + " amount= " + (d.allowanceAmount) + lf;
            s += "Invoice Total Amount= " + (d.totalAmount) + lf;
            // Each line item yields fourteen labelled lines plus a blank line, so a document with
            // three items adds forty-five lines after the total.
            foreach (Detallista2 l1 in d.lineas)
            {
                s += "Line Number= " + l1.number + lf;
                s += "ItemIdentification= " + l1.ItemIdentification + "    alt= " + (l1.ItemIdentificationAlterna) + lf;
                s += "language= " + (l1.language) + "   Description= " + (l1.ItemDescription) + lf;
                s += "Quantity= " + l1.invoicedQuantity + "   " + (l1.um) + lf;
                s += "AdditionalType= " + (l1.additionalType) + "  qty= " + (l1.additionalQuantity) + lf;
                s += "Price:   gross= " + (l1.grossPrice) + "  net= " + (l1.netPrice) + lf;
                s += "AdditionalInformation= " + (l1.AdditionalInformation) + lf;
                s += "Customs:  gln= " + (l1.Customs_gln) + "  PartyId= " + (l1.Customs_PartyId) + "  Date= " + (Q.editf(l1.Customs_Date, "aaaa-mm-dd")) + "  name= " + (l1.Customs_name) + lf;
                s += "Logistics:  type= " + (l1.Logistics_type) + "  text= " + (l1.Logistics_text) + lf;
                s += "Pallets:  qty= " + (l1.pallet_qty) + "  type= " + (l1.pallet_type) + "  text= " + (l1.pallet_text) + " MethodOfPayment= " + l1.pallet_MPayment + lf;
                s += "Lot:  number= " + (l1.lot_Number) + "  date= " + (Q.editf(l1.lot_Date, "aaaa-mm-dd")) + lf;
                s += "Allowance Charge:  type= " + (l1.ACharge_Type) + " settlement= " + (l1.ACharge_settlementType) + "  ServicesType= " + (l1.ACharge_Services) + "  percent= " + (l1.ACharge_percentage) + "  amount= " + (l1.ACharge_amount) + lf;
                s += "Tax:  type= " + (l1.tax_Type) + "  reference= " + (l1.tax_reference) + "  category= " + (l1.tax_Category) + "  perc= " + (l1.tax_percentage) + "  amount= " + (l1.tax_amount) + lf;
                s += "Line Item Amount:   Gross= " + (l1.lineGrossAmount) + "  net= " + (l1.lineNetAmount) + lf;
                s += lf;
            }
            return s;
        }

        /// <summary>
        /// Prints ten vehicle fields one per line. Each customs entry then takes three lines,
        /// unlike the other renderers, which put an entry on one line. A null adu list adds
        /// nothing.
        /// </summary>
        public static string txt(VehiculoUsado vu)
        {
            string s;

            if (vu == null) return "";

            s = "";
            s += "Complemento VehiculoUsado" + lf;

            s += "claveVehicular= " + vu.claveVehicular + lf;
            s += "marca= " + vu.marca + lf;
            s += "tipo= " + vu.tipo + lf;
            s += "modelo= " + vu.modelo + lf;
            s += "numeroMotor= " + vu.numeroMotor + lf;
            s += "numeroSerie= " + vu.numeroSerie + lf;
            s += "NIV= " + vu.NIV + lf;
            s += "valor= " + vu.valor + lf;
            s += "montoAdquisicion= " + vu.montoAdquisicion + lf;
            s += "montoEnajenacion= " + vu.montoEnajenacion + lf;
            if (vu.adu != null)
            {
                foreach (eInf_aduanera inf in vu.adu)
                {
                    s += "InfAdu documento= " + inf.documento + lf;
                    s += "InfAdu fecha= " + Q.editf(inf.fecha, "aaaa-mm-dd") + lf;
                    s += "InfAdu aduana= " + inf.aduana + lf;
                }
            }
            return s;
        }

        /// <summary>
        /// Has no object argument, so it always returns a fragment: "NS" gives the detallista xmlns
        /// declaration and any other t gives the schema location pair. This matches what
        /// getNS(String, Detallista) returns for a non-null object.
        /// </summary>
        public static String getNSDetallista(String t)
        {
            if (t == "NS") return "xmlns:detallista=\"http://www.sat.gob.mx/detallista\"\n";

            return " http://www.sat.gob.mx/detallista http://www.sat.gob.mx/sitio_internet/cfd/detallista/detallista.xsd";
        }
        /// <summary>
        /// The getNS overloads share this shape. A null or empty list returns "" for any t. A t
        /// equal to "NS" (case-sensitive) gives the prefixed xmlns declaration ending in "\n". Any
        /// other t, null included, gives a leading space plus the URI and schema pair, ready to
        /// append to another location pair. For example, an empty imp list with t "NS" still
        /// returns "".
        /// </summary>
        public static String getNS(String t, List < eIMPLocal> imp)
        {
            if (imp == null) return "";
            if (imp.Count <= 0) return "";

            if (t == "NS") return "xmlns:implocal=\"http://www.sat.gob.mx/implocal\"\n";

            return " http://www.sat.gob.mx/implocal http://www.sat.gob.mx/sitio_internet/cfd/implocal/implocal.xsd";
        }
        public static String getNS(String t, Detallista  det)
        {
            // A null Detallista returns "" here, while getNSDetallista has no such check.
            if (det == null) return "";

            if (t == "NS") return "xmlns:detallista=\"http://www.sat.gob.mx/detallista\"\n";

            return " http://www.sat.gob.mx/detallista http://www.sat.gob.mx/sitio_internet/cfd/detallista/detallista.xsd";
        }
                      //Donatarias
        public static String getNS(String t, List<Donatarias> donat)
        {
            if (donat == null) return "";
            if (donat.Count <= 0) return "";

            if (t == "NS") return "xmlns:donat=\"http://www.sat.gob.mx/donat\"\n";

            return " http://www.sat.gob.mx/donat http://www.sat.gob.mx/sitio_internet/cfd/donat/donat11.xsd";
        }
        //spei
        public static String getNS(String t, List<SPEI> spei)
        {
            if (spei == null) return "";
            if (spei.Count <= 0) return "";

            if (t == "NS") return "xmlns:spei=\"http://www.sat.gob.mx/spei\"\n";

            // The two spaces between URI and schema location are harmless, because XML Schema
            // reads schemaLocation as a whitespace-separated list of pairs.
            return " http://www.sat.gob.mx/spei  http://www.sat.gob.mx/sitio_internet/cfd/spei/spei.xsd";
        }


        public static String getNS(String t, RenovacionVehiculos renova )
        {
            if (renova == null) return "";

            // The declared prefix is decreto, not a shortened form of the namespace's last
            // segment.
            if (t == "NS") return "xmlns:decreto=\"http://www.sat.gob.mx/renovacionysustitucionvehiculos\"\n";

            return " http://www.sat.gob.mx/renovacionysustitucionvehiculos  http://www.sat.gob.mx/sitio_internet/cfd/renovacionysustitucionvehiculos/renovacionysustitucionvehiculos.xsd";
        }

        public static String getNS(String t, ConsumoDeCombustible cdc )
        {
            if (cdc == null) return "";

            if (t == "NS") return "xmlns:consumodecombustibles=\"http://www.sat.gob.mx/consumodecombustibles\"\n";

            return " http://www.sat.gob.mx/consumodecombustibles  http://www.sat.gob.mx/sitio_internet/cfd/consumodecombustibles/consumodecombustibles.xsd";
        }

        public static String getNS(String t, EstadoDeCuentaCombustible11 ecc11)
        {
            if (ecc11 == null) return "";

            // Binds the prefix ecc11 and selects a schema file named for version 1.1 of the fuel
            // account statement complement.
            if (t == "NS") return "xmlns:ecc11=\"http://www.sat.gob.mx/EstadoDeCuentaCombustible\"\n";

            return " http://www.sat.gob.mx/EstadoDeCuentaCombustible  http://www.sat.gob.mx/sitio_internet/cfd/EstadoDeCuentaCombustible/ecc11.xsd";
        }


        /// <summary>
        /// The Nomina11 overload binds prefix nomina and the Nomina12 overload binds nomina12, so
        /// both declarations can appear in the same output without a prefix clash.
        /// </summary>
        public static String getNS(String t, List<Nomina11> nominas)
        {
            if (nominas == null) return "";
            if (nominas.Count <= 0) return "";
            
            if (t == "NS") return "xmlns:nomina=\"http://www.sat.gob.mx/nomina\"\n";

            return " http://www.sat.gob.mx/nomina http://www.sat.gob.mx/sitio_internet/cfd/nomina/nomina11.xsd";
        }
                    //nomina 1.2
        public static String getNS(String t, List<Nomina12> nominas)
        {
            if (nominas == null) return "";
            if (nominas.Count <= 0) return "";

            // Only the schema file and prefix differ from the Nomina11 overload; the null and
            // empty-list handling is the same.
            if (t == "NS") return "xmlns:nomina12=\"http://www.sat.gob.mx/nomina12\"\n";
            
            return " http://www.sat.gob.mx/nomina12 http://www.sat.gob.mx/sitio_internet/cfd/nomina/nomina12.xsd";
        }

        public static String getNS(String t, NotariosPublicos notario)
        {
            if (notario == null ) return "";

            if (t == "NS") return "xmlns:notariospublicos=\"http://www.sat.gob.mx/notariospublicos\"\n";

            return " http://www.sat.gob.mx/notariospublicos http://www.sat.gob.mx/sitio_internet/cfd/notariospublicos/notariospublicos.xsd";
        }

        /// <summary>
        /// This is the only overload whose output depends on the object's data. The "NS" result
        /// ignores version. Otherwise a version of exactly "1.0" selects the ine10 schema, and any
        /// other value, including null or "1.1", selects ine11.
        /// </summary>
        public static String getNS(String t , Ine ine)
        {
            if (ine == null) return "";
            if (t == "NS") return "xmlns:ine=\"http://www.sat.gob.mx/ine\"\n";
            // The comparison is exact string equality, so "1.00" or " 1.0" falls through to the
            // ine11 schema.
            if (ine.version == "1.0") return " http://www.sat.gob.mx/ine http://www.sat.gob.mx/sitio_internet/cfd/ine/ine10.xsd";

            return " http://www.sat.gob.mx/ine http://www.sat.gob.mx/sitio_internet/cfd/ine/ine11.xsd";

        }

        public static String getNS(String t, Divisas divisas)
        {
            if (divisas == null) return "";
            if (t == "NS") return "xmlns:divisas=\"http://www.sat.gob.mx/divisas\"\n";

            return " http://www.sat.gob.mx/divisas http://www.sat.gob.mx/sitio_internet/cfd/divisas/divisas.xsd";

        }

        public static String getNS(String t, Aerolineas aerolineas)
        {
            if (aerolineas == null) return "";
            if (t == "NS") return "xmlns:aerolineas=\"http://www.sat.gob.mx/aerolineas\"\n";

            return " http://www.sat.gob.mx/aerolineas  http://www.sat.gob.mx/sitio_internet/cfd/aerolineas/aerolineas.xsd";
        }
                //leyendas
        public static String getNS(String t, List<LeyendasF> leyendas)
        {
            if (leyendas == null) return "";
            if (leyendas.Count <= 0) return "";

            // The prefix leyendasFisc is shorter than the namespace's final segment,
            // leyendasFiscales.
            if (t == "NS") return "xmlns:leyendasFisc=\"http://www.sat.gob.mx/leyendasFiscales\"\n";

            return " http://www.sat.gob.mx/leyendasFiscales  http://www.sat.gob.mx/sitio_internet/cfd/leyendasFiscales/leyendasFisc.xsd";

        }
        //pfic
        public static String getNS(String t, PFintegranteCoordinado pfic)
        {
            if (pfic == null) return "";

            if (t == "NS") return "xmlns:pfic=\"http://www.sat.gob.mx/pfic\"\n";

            return " http://www.sat.gob.mx/pfic  http://www.sat.gob.mx/sitio_internet/cfd/pfic/pfic.xsd";

        }

        public static String getNS(String t, CFDIRegistroFiscal registrofiscal)
        {
            if (registrofiscal == null) return "";

            if (t == "NS") return "xmlns:registrofiscal=\"http://www.sat.gob.mx/registrofiscal\"\n";

            // The schema path uses a folder and file named cfdiregistrofiscal, while the namespace
            // and prefix use registrofiscal.
            return " http://www.sat.gob.mx/registrofiscal  http://www.sat.gob.mx/sitio_internet/cfd/cfdiregistrofiscal/cfdiregistrofiscal.xsd";
        }

        public static String getNS(String t, PagoEnEspecie pagoenespecie)
        {
            if (pagoenespecie == null) return "";

            // The declaration line is immediately followed by the location return; any t other
            // than "NS" reaches it once pagoenespecie is non-null.
            if (t == "NS") return "xmlns:pagoenespecie=\"http://www.sat.gob.mx/pagoenespecie\"\n";
            return " http://www.sat.gob.mx/pagoenespecie  http://www.sat.gob.mx/sitio_internet/cfd/pagoenespecie/pagoenespecie.xsd";
        }

        public static String getNS(String t, ValesDeDespensa valesdedespensa)
        {
            if (valesdedespensa == null) return "";

            // Like the other single-object overloads, a non-null ValesDeDespensa always produces
            // text, whatever its contents.
            if (t == "NS") return "xmlns:valesdedespensa=\"http://www.sat.gob.mx/valesdedespensa\"\n";
            return " http://www.sat.gob.mx/valesdedespensa  http://www.sat.gob.mx/sitio_internet/cfd/valesdedespensa/valesdedespensa.xsd";

        }
    }

}
