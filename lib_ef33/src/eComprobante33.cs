/*
 * Holds one version 3.3 comprobante as public fields and converts it between XML text, this
 * in-memory object and a readable text summary. lee_xml fills an instance from an XML string while
 * checking it. It calls sumaImp, complementoPago10 and complementoNomina12 along the way and stops
 * at the first broken rule, returning that message. An empty string means success. verifica checks
 * an already filled instance against many of the same rules, and genera_xml writes the instance
 * back out as XML, rebuilding the global tax list from the concept taxes. The crea_txt methods
 * render an instance as plain lines joined by lf.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml;

namespace lib_ef33
{
    using lib_catCfdi33;
    using lib_complemento;
    using lib_domicilio;
    using lib_pago10;
    using lib_q;
    using lib_r;

    /// <summary>
    /// Plain data holder with public fields and static methods that read, check, write and print
    /// it. Several defaults are relied on by those methods. The dates start at 1900-01-01, which
    /// crea_txt_comple prints as is and lee_xml uses to detect a missing stamp date. tipo starts at
    /// I, moneda at MXN and porc_ish at 3. Most complement references start null, and lee_xml only
    /// assigns the ones it finds. The fields from observaciones down to porc_ish are not read or
    /// written by any method in this class.
    /// </summary>
    public class eComprobante33
    {
        /// <summary>
        /// No encontrado en db
        /// </summary>
        public int id = 0;

        /// <summary>
        /// Usuario que lo crea
        /// </summary>
        public string user = "";

        /// <summary>
        /// Valor fijo “3.3”
        /// </summary>
        public string version = "3.3";

        /// <summary>
        /// Tipo de Comprobante
        /// </summary>
        public string tipo = "I";

        /// <summary>
        /// Serie del Folio
        /// </summary>
        public string serie = "";

        /// <summary>
        /// Number bigger than zero
        /// </summary>
        public string folio = "";

        /// <summary>
        /// Fecha de emisión del comprobante yyyy-mm-dd hh:mm:ss
        /// </summary>
        public DateTime fecha = new DateTime(1900, 1, 1);

        /// <summary>
        /// Forma fisica de pago catalogo c_FormaPago
        /// </summary>
        public string forma_pago = "";

        /// <summary>
        /// Condiciones pago texto
        /// </summary>
        public string cond_pago = "";

        /// <summary>
        /// Metodo de pago PUE o PPD
        /// </summary>
        public string metodo_pago = "";

        /// <summary>
        /// Moneda 3 chars
        /// </summary>
        public string moneda = "MXN";

        /// <summary>
        /// 1.0000 si la moneda es MXN, 0.000001 a 999999 en otro caso
        /// </summary>
        public decimal tipo_cambio = 0;

        /// <summary>
        /// Subtotal del comprobante
        /// </summary>
        public decimal subtotal = 0;

        /// <summary>
        /// Decuento Global del comprobante
        /// </summary>
        public decimal descuento = 0;

        /// <summary>
        /// Total a pagar del Comprobante
        /// </summary>
        public decimal total = 0;

        /// <summary>
        /// RFC emisor del CFDI
        /// </summary>
        public string emisor_rfc = "";

        /// <summary>
        /// Nombre del emisor del CFDI
        /// </summary>
        public string emisor_nombre = "";

        /// <summary>
        /// catalogo c_RegimenFiscal
        /// </summary>
        public string emisor_regimen = "";

        /// <summary>
        ///  rfc receptor del CFDI
        /// </summary>
        public string receptor_rfc = "";

        /// <summary>
        /// Nombre Receptor
        /// </summary>
        public string receptor_nombre = "";

        /// <summary>
        /// En blanco, solo para extranjeros en facturas globales , catalogo
        /// </summary>
        public string receptor_ResidenciaFiscal = "";

        /// <summary>
        /// Tax ID cuando es extranjero
        /// </summary>
        public string receptor_NumRegIdTrib = "";

        /// <summary>
        /// uso del cfdi catalogo
        /// </summary>
        public string receptor_UsoCFDI = "";

        /// <summary>
        /// confirmación para procesar el complemento
        /// </summary>
        public string confirmacion = "";

        /// <summary>
        /// Lugar de emision, 5 numeros ó 11111-11
        /// </summary>
        public string lugar_expedicion = "";

        /// <summary>
        /// Total de impuesto retenidos
        /// </summary>
        public decimal totIMPUreten = 0;

        /// <summary>
        /// Total de impuestos trasladados
        /// </summary>
        public decimal totIMPUtras = 0;

        public string cadena_orig = "";

        /// <summary>
        /// Certificado del contribuyente
        /// </summary>
        public string cert = "";

        /// <summary>
        /// No serie del certificado del contribuyente
        /// </summary>
        public string num_cert = "";

        /// <summary>
        /// Firma digital del contribuyente
        /// </summary>
        public string sello_orig = "";

        /// <summary>
        /// Folio fiscal asignado por el SAT, timbre fiscal
        /// </summary>
        public string uuid = "";

        /// <summary>
        /// Fecha de timbrado de la factura por el SAT
        /// </summary>
        public DateTime fecha_timbre = new DateTime(1900, 1, 1);

        /// <summary>
        /// No de serie del certificado SAT del timbre fiscal
        /// </summary>
        public string serie_sat = "";

        /// <summary>
        /// Sello del SAT en el timbre fiscal
        /// </summary>
        public string sello_sat = "";

        /// <summary>
        ///  rfc del PAC que asigna el timbre
        /// </summary>
        public string rfcPAC = "";

        /// <summary>
        /// Leyenda del timbre
        /// </summary>
        public string leyendaTim = "";

        public string cadena_timbre = "";

        /// <summary>
        /// NO SE USA
        /// </summary>
        public string status = "N";

        /// <summary>
        /// Número de la factura Woocommerce
        /// </summary>
        public int ff_factura = 0;

        /// <summary>
        /// Acuse de cancelado en el SAT
        /// </summary>
        public string xa_acuse = "";

        /// <summary>
        /// Fedha de acuse dado en timbre fiscal
        /// </summary>
        public DateTime xa_fecha = new DateTime(1900, 1, 1);

        /// <summary>
        /// No se usa
        /// </summary>
        public string addenda = "";

        /// <summary>
        /// Version 3.3, información de CFDIs relacionados
        /// </summary>
        public List<eCfdiRelacionados33> relacionados = new List<eCfdiRelacionados33>();

        /// <summary>
        /// Version 3.3, partidas del CFDIs
        /// </summary>
        public List<eConcepto33> conceptos = new List<eConcepto33>();

        /// <summary>
        /// Version 3.3, Impuestos de todos los conceptos, a nivel comprobante
        /// </summary>
        public List<eImpuestos33> impuestos = new List<eImpuestos33>();

        /// <summary>
        /// Version 3.3,  Complemento Impuestos Locales
        /// </summary>
        public List<eIMPLocal> implocal = null;

        /// <summary>
        /// Version 3.3,  Complemento Donatarias
        /// </summary>
        public List<Donatarias> donat = null;

        /// <summary>
        /// Version 3.3,  Complemento Nomina 1.2
        /// </summary>
        public List<Nomina12> nominas12 = null;

        /// <summary>
        /// Version 3.3,  Complemento NotariosPublicos
        /// </summary>
        public NotariosPublicos notario = null;

        /// <summary>
        /// Version 3.3,  Complemento Ine
        /// </summary>
        public Ine ine = null;

        /// <summary>
        /// Version 3.3,  Complemento LeyendasF
        /// </summary>
        public List<LeyendasF> leyendas = null;

        /// <summary>
        /// Version 3.3,  Complemento Aerolineas
        /// </summary>
        public Aerolineas aerolineas = null;

        /// <summary>
        /// Version 3.3,  Complemento ValesDeDespensa
        /// </summary>
        public ValesDeDespensa valesdedespensa = null;

        /// <summary>
        /// Version 3.3,  Complemento PagoEnEspecie
        /// </summary>
        public PagoEnEspecie pagoenespecie = null;

        /// <summary>
        /// Version 3.3,  Complemento RegistroFiscal
        /// </summary>
        public CFDIRegistroFiscal registrofiscal = null;

        /// <summary>
        /// Version 3.3,  Complemento PFintegranteCoordinado
        /// </summary>
        public PFintegranteCoordinado pfic = null;

        /// <summary>
        /// Version 3.3,  Complemento TuristaPasajeroExtranjero
        /// </summary>
        public TuristaPasajeroExtranjero tpe = null;

        /// <summary>
        /// Version 3.3,  Complemento Divisas
        /// </summary>
        public Divisas divisas = null;

        /// <summary>
        /// Version 3.3,  Complemento ObrasArteAntiguedades
        /// </summary>
        public ObrasArteAntiguedades arte = null;

        /// <summary>
        /// Version 3.3,  Complemento CertificadoDestruccion
        /// </summary>
        public CertificadoDestruccion destruccion = null;

        /// <summary>
        /// Version 3.3,  Complemento ParcialesConstruccion
        /// </summary>
        public ParcialesConstruccion parciales = null;

        /// <summary>
        /// Version 3.3,  Complemento ComercioExterior11
        /// </summary>
        public ComercioExterior11 cce11 = null;

        /// <summary>
        /// Version 3.3,  Complemento EstadoDeCuentaCombustible11
        /// </summary>
        public EstadoDeCuentaCombustible11 ecc11 = null;

        /// <summary>
        /// Version 3.3,  Complemento Consumo de Combustibles
        /// </summary>
        public ConsumoDeCombustible cdc = null;

        /// <summary>
        /// Version 3.3,  Complemento Renovación de vehiculos
        /// </summary>
        public RenovacionVehiculos renova = null;

        /// <summary>
        /// Version 3.3,  Complemento VehiculoUsado
        /// </summary>
        public VehiculoUsado vu = null;

        /// <summary>
        /// Version 3.3,  Complemento Pagos
        /// </summary>
        public ePagos10 pago10 = null;

        /// <summary>
        /// Version 3.3,  Texto complemento no procesado
        /// </summary>
        public string txtComple = "";

        /// <summary>
        /// Version 3.3,  Tipo Complemento no procesado
        /// </summary>
        public string tipoComple = "";

        // *** ************************************************************************************
        // *** es para ver los campos tipo Factura global
        /// <summary>
        /// Observaciones del CFDi
        /// </summary>
        public string observaciones = "";

        /// <summary>
        /// Orden de remisión original, cliente del CFDi
        /// </summary>
        public string remision = "";

        /// <summary>
        /// Nombre del vendedor del CFDI
        /// </summary>
        public string vendedor = "";

        /// <summary>
        ///  Orden de compra del cliente, no es OC-9999
        /// </summary>
        public string ord_compra = "";

        public string embarque_por = "";
        public string pedido_por = "";
        public string num_cliente = "";
        public string talon_embarque = "";
        public string num_pedido = "";

        /// <summary>
        /// Descuento por pronto pago
        /// </summary>
        public decimal descuento_ppago = 0;

        // *** series ii a t500 
        public string tipo_fact = "";
        public string dia_revision = "";

        /// <summary>
        /// Identificador de habitación o de la reservación para vendedores de hospedaje o autotransporte
        /// </summary>
        public string habitacion = "";

        /// <summary>
        ///  Identificador del huesped(cliente) para los vndedores de hospedaje o autotransporte
        /// </summary>
        public string huesped = "";

        /// <summary>
        /// Identificador de la reservación para los vendedores de hospedaje o autotrasporte
        /// </summary>
        public string reservacion = "";

        public string fecha_entrada = "";
        public string fecha_salida = "";

        /// <summary>
        /// No de noches de hospedaje
        /// </summary>
        public int noches = 0;

        /// <summary>
        /// Precio por habitación
        /// </summary>
        public decimal precio = 0;

        /// <summary>
        /// Otros cargos
        /// </summary>
        public decimal otros_cargos = 0;

        /// <summary>
        /// Descripcion de otros cargos de hospedaje
        /// </summary>
        public string desc_otros_cargos = "";

        /// <summary>
        /// Porcentaje de impuesto ish
        /// </summary>
        public decimal porc_ish = 3;

        // ***********************************************************************************
        // *** valida_cat
        // *** si no tengo acceso a las db, 
        // *** solo verifico formato y no datos contra los cataológos

        /// <summary>
        /// Solo para programacion, si no hay acceso a las Bases de Datos
        /// </summary>
        public bool validarDb = true;

        /// <summary>
        /// Parses buf into c and returns "" on success or the text of the first failed rule. Fields
        /// of c are overwritten as they are read, so after a failure c is partly filled.
        /// relacionados is cleared at the start, but conceptos, impuestos and the complement lists
        /// are only appended to, so pass a new instance for each document. The order of the
        /// sections matters: concept sums feed the subtotal check, concept taxes feed the global
        /// tax check, and local taxes feed the final total check.
        /// </summary>
        public static string lee_xml(eComprobante33 c, string user, string buf)
        {
            // Any exception raised while reading, such as an XmlException from malformed text,
            // ends in the catch at the end of the method. That catch returns the full exception
            // text as the error message instead of throwing.
            try {
                // Only the exact empty string is caught here. Text made only of whitespace passes
                // this check, then fails in LoadXml because there is no root element, and comes
                // back through the catch.
                if (buf == "") return " Archivo XML vacio";

                XmlDocument xmlDoc = new XmlDocument();
                // With no resolver set, external DTDs or entities named in the text are not
                // fetched while the document loads.
                xmlDoc.XmlResolver = null;
                xmlDoc.LoadXml(buf);

                // XPath matches elements by namespace URI, not by prefix. The prefixes registered
                // here only need to match the ones the queries below use, whatever prefixes the
                // input document itself declares.
                XmlNamespaceManager nsmgr = new XmlNamespaceManager(xmlDoc.NameTable);
                nsmgr.AddNamespace("cfdi", "http://www.sat.gob.mx/cfd/3");
                nsmgr.AddNamespace("tfd", "http://www.sat.gob.mx/TimbreFiscalDigital");
                nsmgr.AddNamespace("ecc11", "http://www.sat.gob.mx/EstadoDeCuentaCombustible");
                nsmgr.AddNamespace("donat", "http://www.sat.gob.mx/donat");
                nsmgr.AddNamespace("implocal", "http://www.sat.gob.mx/implocal");
                nsmgr.AddNamespace("divisas", "http://www.sat.gob.mx/divisas");
                nsmgr.AddNamespace("leyendasFisc", "http://www.sat.gob.mx/leyendasFiscales");
                nsmgr.AddNamespace("pfic", "http://www.sat.gob.mx/pfic");
                nsmgr.AddNamespace("tpe", "http://www.sat.gob.mx/TuristaPasajeroExtranjero");
                nsmgr.AddNamespace("registrofiscal", "http://www.sat.gob.mx/registrofiscal");
                nsmgr.AddNamespace("pagoenespecie", "http://www.sat.gob.mx/pagoenespecie");
                nsmgr.AddNamespace("nomina12", "http://www.sat.gob.mx/nomina12");
                nsmgr.AddNamespace("aerolineas", "http://www.sat.gob.mx/aerolineas");
                nsmgr.AddNamespace("consumodecombustibles", "http://www.sat.gob.mx/consumodecombustibles");
                nsmgr.AddNamespace("valesdedespensa", "http://www.sat.gob.mx/valesdedespensa");
                nsmgr.AddNamespace("notariospublicos", "http://www.sat.gob.mx/notariospublicos");
                nsmgr.AddNamespace("vehiculousado", "http://www.sat.gob.mx/vehiculousado");
                nsmgr.AddNamespace("servicioparcial", "http://www.sat.gob.mx/servicioparcialconstruccion");
                nsmgr.AddNamespace("destruccion", "http://www.sat.gob.mx/certificadodestruccion");
                nsmgr.AddNamespace("obrasarte", "http://www.sat.gob.mx/arteantiguedades");
                nsmgr.AddNamespace("decreto", "http://www.sat.gob.mx/renovacionysustitucionvehiculos");
                nsmgr.AddNamespace("ine", "http://www.sat.gob.mx/ine");
                nsmgr.AddNamespace("cce11", "http://www.sat.gob.mx/ComercioExterior11");
                nsmgr.AddNamespace("pago10", "http://www.sat.gob.mx/Pagos");
                nsmgr.AddNamespace("ventavehiculos", "http://www.sat.gob.mx/ventavehiculos");
                nsmgr.AddNamespace("iedu", "http://www.sat.gob.mx/iedu");
                nsmgr.AddNamespace("terceros", "http://www.sat.gob.mx/terceros");

                // The root must be a Comprobante element in the cfd/3 namespace. A root with any
                // other name or namespace gives null here and the method stops.
                XmlNode cfdi_Comprobanre = xmlDoc.SelectSingleNode("/cfdi:Comprobante", nsmgr);
                if (cfdi_Comprobanre == null) return "No hay Nodo Comprobante";

                // Version is read and stored before any other check and must be exactly "3.3".
                // c.version is overwritten even when the check fails.
                c.version = R.xml4("Version", cfdi_Comprobanre);
                if (c.version != "3.3") return "El valor del atributo cfdi:Comprobante:version debe ser 3.3";
                string s = "";
                XmlNodeList cfdi_Relacionados = null, nl2 = null;
                XmlNode n2 = null, n4 = null;

                // *** validaciones NS del CFDI
                s = R.get_xml(buf, "xmlns:xsi");
                // The namespace checks run on the raw text through R.get_xml, not on the parsed
                // document. They compare against fixed URIs, except schemaLocation, whose value
                // only has to contain "cfdv33.xsd" somewhere.
                if (s != "http://www.w3.org/2001/XMLSchema-instance") return "XSI Invalido " + s;

                s = R.get_xml(buf, "xmlns:cfdi");
                if (s != "http://www.sat.gob.mx/cfd/3") return "Namespace invalido " + s;

                s = R.get_xml(buf, "xsi:schemaLocation");
                if (!s.Contains("cfdv33.xsd")) return "Schema Location Invalido " + s;

                // The caller's user name is stored only once the version and namespace checks have
                // passed.
                c.user = user;

                c.tipo = R.xml4("TipoDeComprobante", cfdi_Comprobanre);
                c.serie = R.xml4("Serie", cfdi_Comprobanre);
                c.folio = R.xml4("Folio", cfdi_Comprobanre);
                s = R.xml4("Fecha", cfdi_Comprobanre);
                if (s == "") return "No viene Fecha";

                // DateTime.TryParse uses the current culture and writes directly into c.fecha.
                // When parsing fails it leaves DateTime.MinValue there, and that value stays in c
                // after the method returns its error.
                if (!DateTime.TryParse(s, out c.fecha)) return "Fecha del CFDI invalida: " + s;

                c.forma_pago = R.xml4("FormaPago", cfdi_Comprobanre);
                c.cond_pago = R.xml4("CondicionesDePago", cfdi_Comprobanre);
                // Only MetodoPago is trimmed, so a value such as " PUE " still passes the PUE/PPD
                // check below. The other attributes are stored exactly as read.
                c.metodo_pago = R.xml4("MetodoPago", cfdi_Comprobanre).Trim();
                c.moneda = R.xml4("Moneda", cfdi_Comprobanre);
                // The numeric value cannot show whether TipoCambio was written at all. That is why
                // the currency rules below also test the Attributes collection for its presence.
                c.tipo_cambio = Q.tod(R.xml4("TipoCambio", cfdi_Comprobanre));
                c.subtotal = Q.tod(R.xml4("SubTotal", cfdi_Comprobanre));
                c.descuento = Q.tod(R.xml4("Descuento", cfdi_Comprobanre));
                c.total = Q.tod(R.xml4("Total", cfdi_Comprobanre));
                c.num_cert = R.xml4("NoCertificado", cfdi_Comprobanre);
                c.sello_orig = R.xml4("Sello", cfdi_Comprobanre);
                c.cert = R.xml4("Certificado", cfdi_Comprobanre);
                c.lugar_expedicion = R.xml4("LugarExpedicion", cfdi_Comprobanre);
                c.confirmacion = R.xml4("Confirmacion", cfdi_Comprobanre);

                // ***********************************************************************************
                // *** verificaciones basicas del comprobante

                if (! (c.metodo_pago == "" || Q.dentro(c.metodo_pago, "PUE,PPD"))) return "MetodoPago invalido";
                // LugarExpedicion must be exactly five characters that pass Q.es_num. For example,
                // "06600" has the right length, while "6600" and "06600-1" fail on length.
                if (!(c.lugar_expedicion != "" && Q.es_num(c.lugar_expedicion) && c.lugar_expedicion.Length == 5))
                    return "LugarExpedicion es el Codigo Postal";

                // The catalogue lookup is skipped when validarDb is false, which leaves only the
                // format check above.
                if (c.validarDb && !DOM.valida_cp2(c.lugar_expedicion))
                    return "El valor del atributo LugarExpedicion no cumple con un valor del catalogo c_CodigoPostal";

                // Sign checks come before the comparison with subtotal. Descuento may equal
                // subtotal: subtotal 100 with descuento 100 passes, and descuento 100.01 fails.
                if (c.descuento < 0) return "descuento negativo";
                if (c.subtotal < 0) return "subtotal negativo";
                if (c.total < 0) return "total negativo";
                if (c.tipo_cambio < 0) return "Tipo de Cambio negativo";

                if (c.descuento > c.subtotal)
                    return "Comprobante:Descuento debe ser menor igual que Comprobante:Subtotal";

                // For tipo T, P or N the mere presence of CondicionesDePago fails, even with an
                // empty value. The stored cond_pago text is not consulted.
                if (Q.dentro(c.tipo, "T,P,N"))
                    if (cfdi_Comprobanre.Attributes["CondicionesDePago"] != null)
                        return "Se debe omitir el atributo CondicionesDePago cuando el TipoDeComprobante es T, P o N.";

                // T and P may carry neither FormaPago nor MetodoPago. Each attribute is tested by
                // presence, and both give the same message.
                if (Q.dentro(c.tipo, "T,P")) {
                    if (cfdi_Comprobanre.Attributes["FormaPago"] != null)
                        return
                            "Se debe omitir los atributos FormaPago y MetodoPago cuando el TipoDeComprobante es T o P.";

                    if (cfdi_Comprobanre.Attributes["MetodoPago"] != null)
                        return
                            "Se debe omitir los atributos FormaPago y MetodoPago cuando el TipoDeComprobante es T o P.";
                }

                // Any currency other than MXN and XXX is refused for tipo N and needs a positive
                // TipoCambio. For example, USD with TipoCambio absent or 0 fails, and USD with
                // 18.5 passes.
                if (c.moneda != "MXN" && c.moneda != "XXX") {
                    if (c.tipo == "N") return "Moneda debe ser MXN para TipoDeComprobante=N";
                    if (c.tipo_cambio <= 0) return "TipoCambio se debe registrar cuando la moneda no es MXN ni XXX";
                }

                // For MXN the TipoCambio attribute may be absent. When it is present, its numeric
                // value must equal 1.
                if (c.moneda == "MXN") {
                    if (cfdi_Comprobanre.Attributes["TipoCambio"] != null)
                        if (c.tipo_cambio != 1)
                            return "TipoCambio debe ser \"1\" para moneda MXN";
                }

                // The placeholder currency XXX is refused for tipo N. It must not carry a
                // TipoCambio attribute at all, even one with value 1.
                if (c.moneda == "XXX") {
                    if (c.tipo == "N") return "Moneda debe ser MXN para TipoDeComprobante=N";
                    if (cfdi_Comprobanre.Attributes["TipoCambio"] != null)
                        return "No se debe registrar atributo Comprobante:TipoCambio para moneda XXX";
                }

                // Negatives were already rejected above, so testing for > 0 is enough to force
                // SubTotal, Descuento and Total to exactly zero for tipo T and P.
                if (c.tipo == "T" || c.tipo == "P") {
                    if (c.subtotal > 0)
                        return
                            "Cuando el TipoDeComprobante sea T o P el importe registrado en el atributo debe ser igual a cero.";

                    if (c.descuento > 0) return "Descuento Global no debe exitir para TipoDeComprobante T o P";

                    if (c.total > 0) return "Total debe ser cero para TipoDeComprobante T o P";
                }

                // decimales comes from DOM.decimales_moneda for c.moneda. The R.dec1 values of the
                // totals are compared against it here, and it is reused below for concept
                // importes, Tasa bases and the global tax amounts.
                int decimales = DOM.decimales_moneda(c.moneda);
                if (R.dec1(c.subtotal) > decimales) return "Subtotal tiene mas decimales que permitidos por " + c.moneda;
                if (R.dec1(c.descuento) > decimales) return "Descuento tiene mas decimales que permitidos por " + c.moneda;
                if (R.dec1(c.total) > decimales) return "Total tiene mas  decimales  que permitidos por " + c.moneda;

                // The literal has twelve nines, so a total of 1,000,000,000,000 or more fails.
                // This bound is separate from valor_max_total, which only verifica uses.
                if (c.total > 999999999999L) return "Total muy grande, 12 digitos maximo";

                // ***********************************************************************************
                // ***  SOLO BASE 64
                foreach (char c5 in c.sello_orig) {
                    // The character scan runs before decoding so that an illegal character gets
                    // its own message. Whitespace and line breaks are not in the allowed set, so a
                    // Sello split over lines fails here. An empty Sello passes both this scan and
                    // the decoding step.
                    if ((c5 < 'A' || c5 > 'Z') && (c5 < 'a' || c5 > 'z') && (c5 < '0' || c5 > '9') && c5 != '+' &&
                        c5 != '/' && c5 != '=') return "Sello Invalido, no es Base 64, tiene caracteres invalidos";
                }

                byte[] sello_b;
                try
                {
                    // Decoding still catches what the scan lets through. For example, "abc" has
                    // only allowed characters but the wrong length, so Convert.FromBase64String
                    // throws FormatException and the catch returns the message.
                    sello_b = System.Convert.FromBase64String(c.sello_orig);
                }
                catch (Exception ex) {
                    return "Sello Invalido, no es Base 64";
                }

                foreach (Char c5 in c.cert) {
                    // The certificate text goes through the same two steps as Sello: an
                    // allowed-character scan, then a trial decode whose failure is turned into a
                    // message.
                    if ((c5 < 'A' || c5 > 'Z') && (c5 < 'a' || c5 > 'z') && (c5 < '0' || c5 > '9') && c5 != '+' &&
                        c5 != '/' && c5 != '=') return "Certificado, no es Base 64, tiene caracteres invalidos";
                }

                byte[] cert_b;
                try
                {
                    cert_b = System.Convert.FromBase64String(c.cert);
                }
                catch (Exception ex) {
                    return "Certificado Invalido, no es Base 64";
                }

                // NoCertificado must be exactly 20 characters that pass Q.es_num. A 19- or
                // 21-character value fails, and the message shows the value that was read.
                if (!(c.num_cert.Length == 20 && Q.es_num(c.num_cert))) return "NoCertificado deben ser 20 digitos " + c.num_cert;

                // ***********************************************************************************
                // *** relacionados

                if (c.relacionados == null) c.relacionados = new List<eCfdiRelacionados33>();
                // Clearing here makes relacionados hold only groups from this document, even when
                // the instance already had some.
                c.relacionados.Clear();
                // Each CfdiRelacionados group becomes one eCfdiRelacionados33 holding its
                // TipoRelacion and the list of its child UUIDs.
                cfdi_Relacionados = cfdi_Comprobanre.SelectNodes("./cfdi:CfdiRelacionados", nsmgr);

                foreach (XmlNode nod in cfdi_Relacionados) {
                    s = R.xml4("TipoRelacion", nod);
                    // TipoRelacion is required, and a group with no CfdiRelacionado children is
                    // refused.
                    if (s == "") return "CfdiRelacionados:TipoRelacion vacia";

                    nl2 = nod.SelectNodes("./cfdi:CfdiRelacionado", nsmgr);
                    if (!(nl2.Count > 0)) return "CfdiRelacionados no tiene dependientes";

                    eCfdiRelacionados33 rel = new eCfdiRelacionados33();
                    rel.TipoRelacion = s;

                    if (Q.dentro(c.tipo, "T,P,N") && Q.dentro(rel.TipoRelacion, "01,02"))
                        return
                            "CfdiRelacionado TipoRelacion 01,02 no se permite con TipoDeComprobante T,P,N";

                    if (Q.dentro(c.tipo, "E,P,N") && rel.TipoRelacion == "03")
                        return "CfdiRelacionado TipoRelacion 03 no se permite con TipoDeComprobante E,P,N";

                    if (c.tipo != "T" && rel.TipoRelacion == "05")
                        return "CfdiRelacionado TipoRelacion 05 no se permite con TipoDeComprobante distinto de T";

                    if (!Q.dentro(c.tipo, "I,E") && rel.TipoRelacion == "06")
                        return "CfdiRelacionado TipoRelacion 06 no se permite con TipoDeComprobante distinto de I,E";

                    foreach (XmlNode no in nl2) {
                        s = R.xml4("UUID", no);
                        // Each child UUID is checked with R.valida_uuid. The first invalid one
                        // stops the method, and earlier UUIDs of that group are already in
                        // rel.lrel.
                        if (!R.valida_uuid(s))
                            return "cfdi:CfdiRelacionado:UUID invalida: " + s;

                        rel.lrel.Add(s);
                    }

                    // The group is added only after all of its UUIDs pass.
                    c.relacionados.Add(rel);
                }

                // ***********************************************************************************
                // *** emisor

                XmlNode n = cfdi_Comprobanre.SelectSingleNode("./cfdi:Emisor", nsmgr);
                // Emisor is required. Later sections reuse the variable n for other nodes.
                if (n == null) return "NO hay Emisor";

                // The RFC is upper-cased before R.valida_RFC, so lower-case input is accepted and
                // stored in upper case. Nombre is trimmed and then must not contain a '|'
                // character.
                c.emisor_rfc = R.xml4("Rfc", n).ToUpper();
                c.emisor_nombre = R.xml4("Nombre", n).Trim();
                c.emisor_regimen = R.xml4("RegimenFiscal", n);

                if (!(c.emisor_rfc != "" && R.valida_RFC(c.emisor_rfc))) return "RFC Emisor invalido " + c.emisor_rfc;
                if (c.emisor_nombre.Contains("|")) return "Nombre Emisor tiene |";

                // The regime code must pass the catalogue check. RegimenFiscal_desc2 then returns
                // a non-empty string when it cannot describe the code, and otherwise fills fisica
                // and moral.
                if (!catCfdi33.RegimenFiscal_valida(c.emisor_regimen))
                    return "El valor del atributo Regimen no cumple con un valor del catálogo c_RegimenFiscal. " +
                           c.emisor_regimen;

                string regimen_desc, fisica, moral;
                regimen_desc = fisica = moral = "";
                s = catCfdi33.RegimenFiscal_desc2(c.emisor_regimen, out regimen_desc, out fisica, out moral);
                if (s != "") return "Regimen Fiscal no encontrado " + c.emisor_regimen;
                // Lower-casing lets a catalogue value such as "Si" or "SI" compare equal to "si"
                // in the RFC-length test that follows.
                fisica = fisica.ToLower();
                moral = moral.ToLower();

                if (c.emisor_rfc.Length == 12) // ** moral
                {
                    if (fisica != "si") return "El atributo Regimen no cumple con un valor de acuerdo al tipo de persona moral.";
                } else
                    if (c.emisor_rfc.Length == 13 && moral != "si") return "El atributo Regimen no cumple con un valor de acuerdo al tipo de persona física.";

                // ***********************************************************************************
                // *** receptor

                n = cfdi_Comprobanre.SelectSingleNode("./cfdi:Receptor", nsmgr);
                // Receptor is required, like Emisor. Its Rfc is upper-cased and Nombre trimmed the
                // same way.
                if (n == null) return "NO hay Receptor";

                c.receptor_rfc = R.xml4("Rfc", n).ToUpper();
                c.receptor_nombre = R.xml4("Nombre", n).Trim();
                c.receptor_ResidenciaFiscal = R.xml4("ResidenciaFiscal", n);
                c.receptor_NumRegIdTrib = R.xml4("NumRegIdTrib", n);
                c.receptor_UsoCFDI = R.xml4("UsoCFDI", n);

                if (!(c.receptor_rfc != "" && R.valida_RFC(c.receptor_rfc))) return "RFC Receptor invalido " + c.receptor_rfc;

                // The two generic RFCs listed are not looked up. Any other RFC goes to
                // catCfdi33.val_lista_rfc when validarDb is set, and a result of "" or "@@@" is
                // accepted. When validarDb is false, s stays "" and the check passes.
                if (!Q.dentro(c.receptor_rfc, "XEXX010101000,XAXX010101000")) {
                    string nombre, regimen;
                    nombre = regimen = s = "";
                    if (c.validarDb)
                        s = catCfdi33.val_lista_rfc(c.receptor_rfc, false, out nombre, out regimen);

                    if (s != "" && s != "@@@")
                        return "El atributo cfdi:Comprobante:Receptor:rfc debe tener un RFC valido dentro de la lista de RFC's";
                }

                if (c.receptor_nombre.Contains("|")) return "Nombre Receptor tiene |";

                // MEX as ResidenciaFiscal is refused outright.
                if (c.receptor_ResidenciaFiscal == "MEX")
                    return "Receptor:ResidenciaFiscal es para extranjeros solamente";

                // NumRegIdTrib requires ResidenciaFiscal. Without NumRegIdTrib, the raw text is
                // searched for a ComercioExterior element under either the cce or the cce11
                // prefix, and finding one fails.
                if (c.receptor_NumRegIdTrib != "") {
                    if (c.receptor_ResidenciaFiscal == "")
                        return "Receptor:ResidenciaFiscal es obligatorio si hay Receptor:NumRegIdTrib";
                } else
                    if (buf.Contains("cce:ComercioExterior") || buf.Contains("cce11:ComercioExterior"))
                        return "Receptor:NumRegIdTrib  debe existir con Complemento ComercioExterior";

                if (c.receptor_ResidenciaFiscal != "") {
                    // A ResidenciaFiscal must pass DOM.valida_pais and requires NumRegIdTrib, so
                    // the two attributes always come together.
                    s = DOM.valida_pais(c.receptor_ResidenciaFiscal);
                    if (s != "") return "Receptor:ResidenciaFiscal invalido " + c.receptor_ResidenciaFiscal;

                    if (c.receptor_NumRegIdTrib == "")
                        return "Receptor:NumRegIdTrib es obligatoria si se pone Receptor:ResidenciaFiscal";

                    if (c.receptor_ResidenciaFiscal == "USA" || c.receptor_ResidenciaFiscal == "CAN") {
                        // For USA and CAN the tax id is tested against "[0-9]{9}" with
                        // R.valida_expReg. For example, "123456789" is used for a USA resident.
                        if (!R.valida_expReg("[0-9]{9}", c.receptor_NumRegIdTrib))
                            return
                                "Receptor:NumRegIdTrib no cumple con el patrón publicado en la columna \"Formato de registro de identidad tributaria\" del país";
                    }
                }

                // ***********************************************************************************
                // *** conceptos

                cfdi_Relacionados = cfdi_Comprobanre.SelectNodes("./cfdi:Conceptos/cfdi:Concepto", nsmgr);
                // cfdi_Relacionados is reused here as a general node-list variable, now holding
                // the concepts. At least one concept is required.
                if (!(cfdi_Relacionados.Count > 0)) return "No viene Conceptos";

                // partida numbers the concepts from 1 in document order. It is stored on each
                // concept and used in every concept error message.
                int partida = 0;
                // sum_conceptos and sum_conceptos_des add up the concept importes and discounts
                // for the subtotal checks after the loop. LimInf and LimSup receive the bounds
                // returned by R.valida_redondeo_sat.
                decimal sum_conceptos = 0, tasa = 0, sum_conceptos_des = 0, LimInf = 0, LimSup = 0;
                int lim1 = 0, lim2 = 0;
                bool ok1 = false;

                // foreach takes the concept list once, when the loop starts. Reassigning
                // cfdi_Relacionados inside the loop to tax and customs nodes therefore does not
                // change which concepts are visited.
                foreach (XmlNode n3 in cfdi_Relacionados) {
                    partida++;

                    // Cantidad, ValorUnitario and Importe must be present and non-empty before
                    // anything is converted. Descuento may be missing.
                    if (R.xml4("Cantidad", n3) == "") return "No viene cantidad en concepto";
                    if (R.xml4("ValorUnitario", n3) == "") return "No viene valorUnitario en concepto";
                    if (R.xml4("Importe", n3) == "") return "No viene importe en concepto";

                    eConcepto33 con = new eConcepto33();

                    con.partida = partida;
                    con.ClaveProdServ = R.xml4("ClaveProdServ", n3);
                    con.NoIdentificacion = R.xml4("NoIdentificacion", n3).Trim();
                    con.Cantidad = Q.tod(R.xml4("Cantidad", n3));
                    con.ClaveUnidad = R.xml4("ClaveUnidad", n3);
                    con.Unidad = R.xml4("Unidad", n3).Trim();
                    con.Descripcion = R.xml4("Descripcion", n3).Trim();
                    con.ValorUnitario = Q.tod(R.xml4("ValorUnitario", n3));
                    con.Importe = Q.tod(R.xml4("Importe", n3));
                    con.Descuento = Q.tod(R.xml4("Descuento", n3));

                    if (con.Descripcion == "") return "No viene descripcion en concepto  " + partida;

                    // ValorUnitario may have up to 6 decimals by R.dec1, while Importe is held to
                    // the currency's decimales.
                    if (R.dec1(con.ValorUnitario) > 6)
                        return "Partida: " + con.partida + " ValorUnitario mas de 6 decimales";

                    if (R.dec1(con.Importe) > decimales)
                        return "Partida: " + con.partida + " Importe mas decimales de los permitidos " + c.moneda + "  " +
                               decimales;

                    // NoIdentificacion, Descripcion and Unidad are trimmed when read and must not
                    // contain '|'. Descripcion must also be non-empty.
                    if (con.NoIdentificacion.Contains("|"))
                        return "Partida: " + con.partida + " NoIdentificacion contiene |";

                    if (con.Descripcion.Contains("|")) return "Partida: " + con.partida + " Descripcion contiene |";
                    if (con.Unidad.Contains("|")) return "Partida: " + con.partida + " Unidad  contiene |";

                    // Importe and Descuento must not be negative. Cantidad and ValorUnitario are
                    // not sign-checked here; verifica checks them.
                    if (con.Importe < 0) return "Partida: " + con.partida + " no se permite valor negativo a Importe";
                    if (con.Descuento < 0) return "Partida: " + con.partida + " descuento no puede ser negativo";

                    // For T and P a concept's Descuento attribute is refused by its presence
                    // alone, even with a value of zero.
                    if (Q.dentro(c.tipo, "T,P")) {
                        if (n3.Attributes["Descuento"] != null)
                            return
                                "Partida: " + con.partida +
                                " tiene Descuento y es TipoDeComprobante T o P";
                    }

                    // Cantidad, ValorUnitario and Importe go to R.valida_redondeo_sat, each with
                    // its R.dec1 value. When the call returns false, the concept fails and the
                    // message shows the three values and the LimInf and LimSup it returned.
                    lim1 = R.dec1(con.Cantidad);
                    lim2 = R.dec1(con.ValorUnitario);
                    ok1 = R.valida_redondeo_sat(con.Cantidad, lim1, con.ValorUnitario, lim2, con.Importe, R.dec1(con.Importe), out LimInf, out LimSup);

                    if (!ok1)
                        return
                            "El campo Comprobante:Concepto:Importe no se encuentra entre el limite inferior y superior permitido cant=" +
                            con.Cantidad + " Vunit=" + con.ValorUnitario + " Importe=" + con.Importe + " limInf=" +
                            LimInf + "  limSup=" + LimSup;

                    // The sums are added only after the concept passes its own checks. They are
                    // compared with SubTotal and Descuento once all concepts have been read.
                    sum_conceptos += con.Importe;
                    sum_conceptos_des += con.Descuento;
                    // The concept is added to c.conceptos before its taxes are read. The loops
                    // below then fill con.impu on this same object.
                    c.conceptos.Add(con);

                    //  ***********************************************************************************
                    //  *** impuestos concepto

                    n = n3.SelectSingleNode("./cfdi:Impuestos", nsmgr);
                    // The concept-level Impuestos node is optional. When present, its Traslados
                    // are read first and its Retenciones second, both into con.impu and marked
                    // with tipo T and R.
                    if (n != null) {
                        cfdi_Relacionados = n.SelectNodes("./cfdi:Traslados/cfdi:Traslado", nsmgr);

                        foreach (XmlNode n5 in cfdi_Relacionados) {
                            eImpConc33 imp = new eImpConc33();

                            imp.tipo = "T";
                            imp.Base = Q.tod(R.xml4("Base", n5));
                            imp.Impuesto = R.xml4("Impuesto", n5);
                            imp.TipoFactor = R.xml4("TipoFactor", n5);
                            imp.TasaOCuota = R.xml4("TasaOCuota", n5);
                            imp.Importe = Q.tod(R.xml4("Importe", n5));

                            // A transfer needs an Impuesto code in listaImpu ("001,002,003"), an
                            // Importe that is not negative, and a Base strictly above zero.
                            if (imp.Impuesto == "") return "Partida: " + con.partida + " Clave Impuesto Transaldo vacia";
                            if (!Q.dentro(imp.Impuesto, listaImpu))
                                return "Partida: " + con.partida + " Clave Impuesto Transaldo invalido";

                            if (imp.Importe < 0)
                                return "Partida: " + con.partida + " traslado:Importe no se permiten negativos";

                            if (imp.Base <= 0)
                                return "Partida: " + con.partida + " Base invalida para " + imp.Impuesto;

                            // The decimal limit for Base depends on TipoFactor: the currency
                            // decimales for Tasa and six for Cuota. Any other TipoFactor, such as
                            // Exento, has no Base limit here.
                            if (imp.TipoFactor == "Tasa") {
                                if (R.dec1(imp.Base) > decimales)
                                    return
                                        "Partida: " + con.partida + " Base tiene mas decimales que la moneda " +
                                        c.moneda;
                            } else
                                if (imp.TipoFactor == "Cuota") {
                                    if (R.dec1(imp.Base) > 6)
                                        return "Partida: " + con.partida + "  Base tiene mas de 6 decimales";
                                }

                            // TasaOCuota stays as text in imp, since genera_xml writes it back
                            // verbatim. It is converted with Q.tod only for the rounding check.
                            // For example, Base 100.00 and TasaOCuota "0.160000" are passed with
                            // their R.dec1 values and Importe 16.00.
                            tasa = Q.tod(imp.TasaOCuota);
                            LimInf = LimSup = 0;
                            ok1 = R.valida_redondeo_sat(imp.Base, R.dec1(imp.Base), tasa, R.dec1(tasa),
                                imp.Importe, R.dec1(imp.Importe), out LimInf, out LimSup);

                            if (!ok1)
                                return
                                    "Partida: " + con.partida + "  Importe Traslados invalido Inf=" + LimInf +
                                    "  Sup=" + LimSup + "  Importe=" +
                                    imp.Importe;

                            con.impu.Add(imp);
                        }

                        cfdi_Relacionados = n.SelectNodes("./cfdi:Retenciones/cfdi:Retencion", nsmgr);

                        // Retentions follow the transfer rules, except that Base is not required
                        // to be above zero. The rounding check uses the overload without bounds,
                        // so its message shows no limits.
                        foreach (XmlNode n5 in cfdi_Relacionados) {
                            eImpConc33 imp = new eImpConc33();

                            imp.tipo = "R";
                            imp.Base = Q.tod(R.xml4("Base", n5));
                            imp.Impuesto = R.xml4("Impuesto", n5);
                            imp.TipoFactor = R.xml4("TipoFactor", n5);
                            imp.TasaOCuota = R.xml4("TasaOCuota", n5);
                            imp.Importe = Q.tod(R.xml4("Importe", n5));

                            if (imp.Impuesto == "") return "retencion:Impuesto Invalido";
                            if (!Q.dentro(imp.Impuesto, listaImpu))
                                return "Partida: " + con.partida + " Clave Impuesto retencion invalido";

                            if (imp.Importe < 0) return "retencion:Importe no se permiten negativos";

                            if (imp.TipoFactor == "Tasa") {
                                if (R.dec1(imp.Base) > decimales)
                                    return
                                        "Partida: " + con.partida + " Base tiene mas decimales que la moneda " +
                                        c.moneda;
                            } else
                                if (imp.TipoFactor == "Cuota") {
                                    if (R.dec1(imp.Base) > 6)
                                        return "Partida: " + con.partida + "  Base tiene mas de 6 decimales";
                                }

                            tasa = Q.tod(imp.TasaOCuota);
                            ok1 = R.valida_redondeo_sat(imp.Base, R.dec1(imp.Base), tasa, R.dec1(tasa),
                                imp.Importe, R.dec1(imp.Importe));

                            if (!ok1)
                                return
                                    "Partida: " + con.partida + "  Importe Retenido invalido";

                            con.impu.Add(imp);
                        }
                    }

                    // ***********************************************************************************
                    // *** PREDIAL

                    n = n3.SelectSingleNode("./cfdi:CuentaPredial", nsmgr);
                    // Only the Numero attribute of CuentaPredial is kept, and only the first such
                    // child of the concept is read.
                    if (n != null) {
                        con.predial = R.xml4("Numero", n);
                    }

                    // ***********************************************************************************
                    // *** aduanera

                    cfdi_Relacionados = n3.SelectNodes("./cfdi:InformacionAduanera", nsmgr);

                    // inf_adu is created when the first InformacionAduanera node is found.
                    // Concepts without customs data keep it null, and crea_txtConc and genera_xml
                    // both test for null.
                    foreach (XmlNode n5 in cfdi_Relacionados) {
                        if (con.inf_adu == null) con.inf_adu = new List<eInf_aduanera33>();

                        eInf_aduanera33 ina = new eInf_aduanera33();
                        ina.pedimento = R.xml4("NumeroPedimento", n5);

                        // A non-empty NumeroPedimento is refused when the raw text contains a
                        // ComercioExterior element under either prefix. Empty pedimentos are still
                        // added.
                        if (ina.pedimento != "")
                            if (buf.Contains("cce:ComercioExterior") || buf.Contains("cce11:ComercioExterior"))
                                return "Partida: " + con.partida + " tiene Pedimentos y hay ComercioExterior";

                        con.inf_adu.Add(ina);
                    }

                    // ***********************************************************************************
                    // *** complemento concepto

                    n4 = n3.SelectSingleNode("./cfdi:ComplementoConcepto", nsmgr);
                    // Concepts without ComplementoConcepto go on to the next concept here. Their
                    // sums and taxes were already recorded above.
                    if (n4 == null) continue;

                    // *** educativas
                    n = n4.SelectSingleNode("./iedu:instEducativas", nsmgr);
                    if (n != null) {
                        Educativas edu = new Educativas();
                        edu.nombreAlumno = R.xml4("nombreAlumno", n);
                        edu.CURP = R.xml4("CURP", n);
                        edu.nivelEducativo = R.xml4("nivelEducativo", n);
                        edu.autRVOE = R.xml4("autRVOE", n);
                        edu.rfcPago = R.xml4("rfcPago", n);

                        // CURP is always checked for an educativas entry. rfcPago is optional, but
                        // when given it must pass R.valida_RFC.
                        if (!R.valida_CURP(edu.CURP))
                            return "Error Partida " + con.partida + "  CURP " + edu.CURP + "  invalida";

                        if (edu.rfcPago != "" && !R.valida_RFC(edu.rfcPago))
                            return "Error Partida " + con.partida + "  RFC  " + edu.rfcPago + "  invalida";

                        if (con.l_edu == null) con.l_edu = new List<Educativas>();
                        con.l_edu.Add(edu);
                    }

                    // *** vehiculos
                    n = n4.SelectSingleNode("./ventavehiculos:VentaVehiculos", nsmgr);
                    if (n != null) {
                        // VentaVehiculos is accepted only when the raw text contains the 1.1
                        // schema URL. Only ClaveVehicular and VIN are copied into the concept.
                        if (!buf.Contains("http://www.sat.gob.mx/sitio_internet/cfd/ventavehiculos/ventavehiculos11.xsd"))
                            return "No hay SchemaLocation de ventavehiculos";

                        con.veh = new VentaVehiculos11();
                        con.veh.ClaveVehicular = R.xml4("ClaveVehicular", n);
                        con.veh.VIN = R.xml4("VIN", n);
                    }

                    // *** terceros
                    n = n4.SelectSingleNode("terceros:PorCuentadeTerceros", nsmgr);
                    // Written without "./", this relative path still selects a child of n4, like
                    // the other queries. The terceros 1.1 schema URL must also appear in the raw
                    // text.
                    if (n != null) {
                        if (!buf.Contains("http://www.sat.gob.mx/sitio_internet/cfd/terceros/terceros11.xsd"))
                            return "NO hay SchemaLocation terceros";

                        con.terceros = new PorCuentadeTerceros11();
                        con.terceros.rfc = R.xml4("rfc", n);
                        con.terceros.nombre = R.xml4("nombre", n);
                        con.terceros.predial = R.xml4("CuentaPredial", n);
                    }
                }

                // ***********************************************************************************
                // *** Total = subtotal - descuento + det.impuestos-impRetenidos

                if (Q.dentro(c.tipo, "I,E,N")) {
                    // For I, E and N the concept sums must equal SubTotal and Descuento exactly.
                    // For example, importes 60.00 and 40.00 need SubTotal 100.00.
                    if (sum_conceptos != c.subtotal)
                        return
                            "El valor del atributo Comprobante:Subtotal debe ser igual a la suma de cada atributo [Importe] del elemento [Comprobante]:[Conceptos]:[Concepto]";

                    if (sum_conceptos_des != c.descuento)
                        return
                            "El valor del atributo Comprobante:Descuento debe ser igual a la suma de cada atributo [Descuento] de  elemento [Comprobante]:[Conceptos]:[Concepto]";

                    // When no concept has a discount, a Descuento attribute is refused by its
                    // presence, even as "0".
                    if (sum_conceptos_des == 0)
                        if (cfdi_Comprobanre.Attributes["Descuento"] != null)
                            return "Atributo Comprobante:Descuento no se debe registrar si no hay valores en algun Concepto:Descuento";
                }

                //  ***********************************************************************************
                //  *** impuestos globales

                c.totIMPUreten = 0;
                // Both totals are reset so that a comprobante without a global Impuestos node
                // leaves them at zero for the final total check.
                c.totIMPUtras = 0;

                n = cfdi_Comprobanre.SelectSingleNode("./cfdi:Impuestos", nsmgr);

                if (n == null) {
                    if (!Q.dentro(c.tipo, "T,P,N")) return "NO hay Nodo Impuestos ";
                }
                else {
                    if (Q.dentro(c.tipo, "T,P,N"))
                        return "Hay Nodo Impuestos y se debe omitir para TipoDeComprobante es T, P, N";

                    // The declared totals must not be negative and must respect the currency
                    // decimales. Each is then compared exactly with the sum of its own list below.
                    c.totIMPUreten = Q.tod(R.xml4("TotalImpuestosRetenidos", n));
                    c.totIMPUtras = Q.tod(R.xml4("TotalImpuestosTrasladados", n));

                    if (c.totIMPUreten < 0) return "TotalImpuestosRetenidos no puede ser negativo";
                    if (c.totIMPUtras < 0) return "TotalImpuestosTrasladados no puede ser negativo";

                    if (R.dec1(c.totIMPUreten) > decimales)
                        return "TotalImpuestosRetenidos tiene mas decimales que permitidos por " + c.moneda;

                    if (R.dec1(c.totIMPUtras) > decimales)
                        return "TotalImpuestosTrasladados tiene mas decimales que permitidos por " + c.moneda;

                    // limp8 totals the concept taxes by key, using "R|Impuesto" for retentions and
                    // "T|Impuesto|TipoFactor|TasaOCuota" for transfers. For example, two concepts
                    // with T 002 Tasa 0.160000 and importes 16.00 and 8.00 give one entry
                    // "T|002|Tasa|0.160000" = 24.00.
                    Dictionary<string, decimal> limp8 = new Dictionary<string, decimal>();

                    foreach (eConcepto33 con2 in c.conceptos) {
                        foreach (eImpConc33 im in con2.impu) {
                            if (im.tipo == "R") {
                                s = im.tipo + "|" + im.Impuesto;
                                sumaImp(limp8, s, im.Importe);
                            }
                            else {
                                s = im.tipo + "|" + im.Impuesto + "|" + im.TipoFactor + "|" + im.TasaOCuota;
                                sumaImp(limp8, s, im.Importe);
                            }
                        }
                    }


                    // ret_monto sums the global retentions first. It is reset and reused below for
                    // the global transfers.
                    decimal ret_monto = 0, redondea1 = 0, redondea2 = 0;
                    List<string> lret = new List<string>();

                    cfdi_Relacionados = n.SelectNodes("./cfdi:Retenciones/cfdi:Retencion", nsmgr);

                    // Each global Retencion is stored in c.impuestos, with tipo R, before its
                    // duplicate and sum checks run.
                    foreach (XmlNode nodo in cfdi_Relacionados) {
                        eImpuestos33 impu = new eImpuestos33();
                        impu.tipo = "R";
                        impu.Impuesto = R.xml4("Impuesto", nodo);
                        impu.Importe = Q.tod(R.xml4("Importe", nodo));

                        if (impu.Impuesto == "") return "retencion:Impuesto Invalido";
                        if (!Q.dentro(impu.Impuesto, listaImpu)) return "Clave Impuesto Retencion Global invalido";
                        if (impu.Importe < 0) return "retencion:Importe no se permiten negativos";
                        if (R.dec1(impu.Importe) > decimales)
                            return "Retencion:Importe tiene mas decimales que permitidos por " + c.moneda;

                        c.impuestos.Add(impu);
                        ret_monto += impu.Importe;

                        // lret holds the retention codes seen so far. A second Retencion with the
                        // same Impuesto, such as two entries for 002, fails.
                        foreach (string str2 in lret)
                            if (str2 == impu.Impuesto)
                                return "No se debe repetir clave de Impuesto en Retenciones";
                        lret.Add(impu.Impuesto);

                        // The concept total for "R|" plus Impuesto is passed to R.redondea_sat
                        // with decimales, and the result must equal this Importe exactly. A
                        // retention whose code has no concept total fails with the no-coincide
                        // message.
                        bool coincide = false;
                        foreach (KeyValuePair<string, decimal> kvp in limp8) {
                            if (kvp.Key == ("R|" + impu.Impuesto)) {
                                redondea1 = R.redondea_sat(kvp.Value, decimales);
                                if (redondea1 != impu.Importe)
                                    return
                                        "CFDI33189 El campo Importe correspondiente a Retención no es igual a la suma de los importes de los impuestos retenidos registrados en los conceptos donde el impuesto sea igual al campo impuesto de este elemento.";

                                coincide = true;
                                break;
                            }
                        }

                        if (!coincide)
                            return
                                "Impuestos:Retenciones:Retencion " + impu.Impuesto +
                                " no coincide con suma de Impuestos de Conceptos";
                    }

                    // TotalImpuestosRetenidos must equal the exact sum of the global Retencion
                    // importes. For example, 10.00 and 6.67 require 16.67.
                    if (ret_monto != c.totIMPUreten) return "TotalImpuestosRetenidos NO es la suma de Retenciones";

                    cfdi_Relacionados = n.SelectNodes("./cfdi:Traslados/cfdi:Traslado", nsmgr);

                    ret_monto = 0;
                    // For transfers the duplicate key joins Impuesto, TipoFactor and TasaOCuota
                    // without a separator, for example "002Tasa0.160000". The same code at two
                    // different rates is therefore allowed.
                    lret = new List<string>();

                    foreach (XmlNode nodo in cfdi_Relacionados) {
                        eImpuestos33 impu = new eImpuestos33();
                        impu.tipo = "T";
                        impu.Impuesto = R.xml4("Impuesto", nodo);
                        impu.TipoFactor = R.xml4("TipoFactor", nodo);
                        impu.TasaOCuota = R.xml4("TasaOCuota", nodo);
                        impu.Importe = Q.tod(R.xml4("Importe", nodo));

                        if (impu.Impuesto == "") return "Clave Impuesto Transaldo vacia";
                        if (!Q.dentro(impu.Impuesto, listaImpu)) return "Clave Impuesto Traslado Global invalido";
                        if (impu.Importe < 0) return "traslado:Importe no se permiten negativos";
                        if (R.dec1(impu.Importe) > decimales)
                            return "Traslado:Importe tiene mas decimales que permitidos por " + c.moneda;

                        c.impuestos.Add(impu);
                        ret_monto += impu.Importe;

                        s = impu.Impuesto + impu.TipoFactor + impu.TasaOCuota;
                        foreach (string str2 in lret)
                            if (str2 == s)
                                return
                                    "No se debe repetir en Taslados : clave de Impuesto mas TipoFactor mas TasaOCuota";

                        lret.Add(s);

                        // Matching uses the full "T|Impuesto|TipoFactor|TasaOCuota" key.
                        // TasaOCuota must be the same text on the concept and the global line:
                        // "0.160000" does not match "0.16".
                        bool coincide = false;
                        foreach (KeyValuePair<string, decimal> kvp in limp8) {
                            string s2 = kvp.Key;
                            if (s2 == ("T|" + impu.Impuesto + "|" + impu.TipoFactor + "|" + impu.TasaOCuota)) {
                                redondea2 = R.redondea_sat(kvp.Value, decimales);
                                if (redondea2 != impu.Importe)
                                    return
                                        "CFDI33195 El campo Importe correspondiente a Traslado no es igual a la suma de los importes de los impuestos trasladados registrados en los conceptos donde el impuesto del concepto sea igual al campo impuesto de este elemento y la TasaOCuota del concepto sea igual al campo TasaOCuota de este elemento.";

                                coincide = true;
                                break;
                            }
                        }

                        if (!coincide)
                            return
                                "Impuestos:Trasladados " + impu.Impuesto + " no coincide con suma de Impuestos de Conceptos";
                    }

                    // TotalImpuestosTrasladados must equal the exact sum of the global Traslado
                    // importes read above.
                    if (ret_monto != c.totIMPUtras) return "totalImpuestosTrasladados NO es la suma de Traslado";
                }

                // ***********************************************************************************
                // *** Complemento

                decimal suma_ret = 0;
                // suma_ret and suma_tras collect the local tax importes from implocal. The final
                // total check subtracts and adds them.
                decimal suma_tras = 0;
                XmlNode comple = cfdi_Comprobanre.SelectSingleNode("./cfdi:Complemento", nsmgr);

                // With no Complemento node, every complement section is skipped and only the final
                // total check remains.
                if (comple == null) {
                } else {
                    // ***********************************************************************************
                    // *** timbre

                    cfdi_Relacionados = comple.SelectNodes("./tfd:TimbreFiscalDigital", nsmgr);

                    // At most one TimbreFiscalDigital is accepted. Its namespace, its exact
                    // schemaLocation string and its Version 1.1 are checked before any of its
                    // fields are copied.
                    if (cfdi_Relacionados.Count > 0) {
                        if (cfdi_Relacionados.Count > 1) return "Hay mas de un Complemento de Timbre Fiscal";

                        XmlNode no = cfdi_Relacionados[0];

                        s = R.xml4("xmlns:tfd", no);
                        if (s != "http://www.sat.gob.mx/TimbreFiscalDigital") return "TimbreFiscal namespace invalido";

                        s = R.xml4("xsi:schemaLocation", no);
                        if (s != "http://www.sat.gob.mx/TimbreFiscalDigital http://www.sat.gob.mx/sitio_internet/cfd/TimbreFiscalDigital/TimbreFiscalDigitalv11.xsd")
                            return "TimbreFiscal schemaLocation invalido";

                        if (R.xml4("Version", no) != "1.1") return "Version de TimbreFiscal no es 1.1";

                        c.uuid = R.xml4("UUID", no);
                        // UUID may be empty. When present, it must pass R.valida_uuid.
                        if (c.uuid != "") {
                            if (!R.valida_uuid(c.uuid)) return "UUID no es de 36 caracteres";
                        }

                        c.fecha_timbre = R.str_dt(R.xml4("FechaTimbrado", no));
                        // A stamp date whose year is 1900, the year of this class's placeholder
                        // dates, is replaced with the current local time.
                        if (c.fecha_timbre.Year == 1900) c.fecha_timbre = DateTime.Now;

                        c.serie_sat = R.xml4("NoCertificadoSAT", no);
                        c.sello_sat = R.xml4("SelloSAT", no);

                        s = R.xml4("SelloCFD", no);
                        // SelloCFD must equal the comprobante Sello character for character. This
                        // links the stamp to the Sello read earlier.
                        if (s != c.sello_orig) return "SelloCFD del Timbre no corresponde a Comprobante:Sello";

                        c.rfcPAC = R.xml4("RfcProvCertif", no);
                        c.leyendaTim = R.xml4("Leyenda", no);
                    }

                    // ***********************************************************************************
                    // *** implocal

                    n = comple.SelectSingleNode("./implocal:ImpuestosLocales", nsmgr);

                    // Local retentions and transfers are appended to c.implocal, which is created
                    // on first use, and their importes are added to suma_ret and suma_tras. A
                    // missing clave fails, while tasa is stored without being checked against the
                    // importe.
                    if (n != null) {
                        cfdi_Relacionados = n.SelectNodes("./implocal:RetencionesLocales", nsmgr);

                        if (cfdi_Relacionados != null)
                            foreach (XmlNode no in cfdi_Relacionados) {
                                eIMPLocal imple = new eIMPLocal();

                                imple.tipo = "R";
                                imple.clave = R.xml4("ImpLocRetenido", no);
                                imple.tasa = Q.tod(R.xml4("TasadeRetencion", no));
                                imple.importe = Q.tod(R.xml4("Importe", no));

                                if (imple.clave == "") return "Impuesto Local Retenido invalido";

                                if (c.implocal == null) c.implocal = new List<eIMPLocal>();
                                c.implocal.Add(imple);

                                suma_ret += imple.importe;
                            }


                        cfdi_Relacionados = n.SelectNodes("./implocal:TrasladosLocales", nsmgr);

                        if (cfdi_Relacionados != null)
                            foreach (XmlNode no in cfdi_Relacionados) {
                                eIMPLocal imple = new eIMPLocal();

                                imple.tipo = "T";
                                imple.clave = R.xml4("ImpLocTrasladado", no);
                                imple.tasa = Q.tod(R.xml4("TasadeTraslado", no));
                                imple.importe = Q.tod(R.xml4("Importe", no));

                                if (imple.clave == "") return "Impuesto Local Traslado invalido";

                                if (c.implocal == null) c.implocal = new List<eIMPLocal>();
                                c.implocal.Add(imple);

                                suma_tras += imple.importe;
                            }
                    }

                    // ***********************************************************************************
                    // *** donat

                    n = comple.SelectSingleNode("./donat:Donatarias", nsmgr);
                    // Only the first Donatarias element is read. It is stored as the single entry
                    // of a list, which is created if needed.
                    if (n != null) {
                        Donatarias don = new Donatarias();
                        don.noAutorizacion = R.xml4("noAutorizacion", n);
                        don.fechaAutorizacion = Q.str_dt(R.xml4("fechaAutorizacion", n));
                        don.leyenda = R.xml4("leyenda", n);

                        if (c.donat == null) c.donat = new List<Donatarias>();
                        c.donat.Add(don);
                    }

                    // ***********************************************************************************
                    // *** leyendasf

                    n = comple.SelectSingleNode("./leyendasFisc:LeyendasFiscales", nsmgr);

                    if (n != null) {
                        // A new list replaces any earlier c.leyendas, so only this document's
                        // leyendas remain.
                        c.leyendas = new List<LeyendasF>();

                        XmlNodeList nl3 = n.SelectNodes("./leyendasFisc:Leyenda", nsmgr);
                        foreach (XmlNode no in nl3) {
                            LeyendasF leg = new LeyendasF();
                            leg.disposicionFiscal = R.xml4("disposicionFiscal", no);
                            leg.norma = R.xml4("norma", no);
                            leg.textoLeyenda = R.xml4("textoLeyenda", no);

                            c.leyendas.Add(leg);
                        }
                    }

                    // ***********************************************************************************
                    // *** NotariosPublicos

                    n = comple.SelectSingleNode("./notariospublicos:NotariosPublicos", nsmgr);

                    // Each section of NotariosPublicos is optional. A section that is absent
                    // leaves the defaults of the new NotariosPublicos, and inmuebles are appended
                    // to its lista_inmuebles.
                    if (n != null) {
                        c.notario = new NotariosPublicos();

                        // ***** inmuebles * ***********************************************************
                        n2 = n.SelectSingleNode("./notariospublicos:DescInmuebles", nsmgr);
                        if (n2 != null) {
                            cfdi_Relacionados = n2.SelectNodes("./notariospublicos:DescInmueble", nsmgr);

                            if (cfdi_Relacionados != null)
                                foreach (XmlNode nae in cfdi_Relacionados) {
                                    eDescInmueble des = new eDescInmueble();

                                    des.TipoInmueble = R.xml4("TipoInmueble", nae);
                                    des.Calle = R.xml4("Calle", nae);
                                    des.NoExterior = R.xml4("NoExterior", nae);
                                    des.NoInterior = R.xml4("NoInterior", nae);
                                    des.Colonia = R.xml4("Colonia", nae);
                                    des.Localidad = R.xml4("Localidad", nae);
                                    des.Referencia = R.xml4("Referencia", nae);
                                    des.Municipio = R.xml4("Municipio", nae);
                                    des.Estado = R.xml4("Estado", nae);
                                    des.Pais = R.xml4("Pais", nae);
                                    des.CodigoPostal = R.xml4("CodigoPostal", nae);

                                    c.notario.lista_inmuebles.Add(des);
                                }
                        }

                        // ***** operacion **************************************************************
                        n2 = n.SelectSingleNode("./notariospublicos:DatosOperacion", nsmgr);

                        if (n2 != null) {
                            c.notario.do_NumInstrumentoNotarial = R.xml4("NumInstrumentoNotarial", n2);
                            c.notario.do_FechaInstNotarial = R.xml4("FechaInstNotarial", n2);
                            c.notario.do_MontoOperacion = Q.tod(R.xml4("MontoOperacion", n2));
                            c.notario.do_Subtotal = Q.tod(R.xml4("Subtotal", n2));
                            c.notario.do_IVA = Q.tod(R.xml4("IVA", n2));
                        }

                        // ***** Datos DatosNotario  ***************************************************
                        n2 = n.SelectSingleNode("./notariospublicos:DatosNotario", nsmgr);

                        if (n2 != null) {
                            c.notario.dn_CURP = R.xml4("CURP", n2);
                            c.notario.dn_NumNotaria = R.xml4("NumNotaria", n2);
                            c.notario.dn_EntidadFederativa = R.xml4("EntidadFederativa", n2);
                            c.notario.dn_Adscripcion = R.xml4("Adscripcion", n2);
                        }

                        // DatosEnajenante ******************************************************************
                        n2 = n.SelectSingleNode("./notariospublicos:DatosEnajenante", nsmgr);

                        if (n2 != null) {
                            c.notario.de_CoproSocConyugalE = R.xml4("CoproSocConyugalE", n2);

                            // CoproSocConyugalE equal to "NO", in any letter case, means single
                            // enajenantes, and each gets Porcentaje 100. Any other value,
                            // including empty, reads the copropiedad list and takes each
                            // Porcentaje from the XML.
                            if (c.notario.de_CoproSocConyugalE.ToUpper() == "NO") {
                                cfdi_Relacionados = n2.SelectNodes("./notariospublicos:DatosUnEnajenante", nsmgr);

                                if (cfdi_Relacionados != null)
                                    foreach (XmlNode nae in cfdi_Relacionados) {
                                        eAdquiriente en = new eAdquiriente();

                                        en.Nombre = R.xml4("Nombre", nae);
                                        en.ApellidoPaterno = R.xml4("ApellidoPaterno", nae);
                                        en.ApellidoMaterno = R.xml4("ApellidoMaterno", nae);
                                        en.RFC = R.xml4("RFC", nae);
                                        en.CURP = R.xml4("CURP", nae);
                                        en.Porcentaje = 100;

                                        c.notario.lista_enajenantes.Add(en);
                                    }
                            } else {
                                cfdi_Relacionados =
                                    n2.SelectNodes(
                                        "./notariospublicos:DatosEnajenantesCopSC/notariospublicos:DatosEnajenanteCopSC",
                                        nsmgr);

                                if (cfdi_Relacionados != null)
                                    foreach (XmlNode nae in cfdi_Relacionados) {
                                        eAdquiriente en = new eAdquiriente();

                                        en.Nombre = R.xml4("Nombre", nae);
                                        en.ApellidoPaterno = R.xml4("ApellidoPaterno", nae);
                                        en.ApellidoMaterno = R.xml4("ApellidoMaterno", nae);
                                        en.RFC = R.xml4("RFC", nae);
                                        en.CURP = R.xml4("CURP", nae);
                                        en.Porcentaje = Q.tod(R.xml4("Porcentaje", nae));

                                        c.notario.lista_enajenantes.Add(en);
                                    }
                            }
                        }

                        // ***** DatosAdquiriente **************************************************************
                        n2 = n.SelectSingleNode("./notariospublicos:DatosAdquiriente", nsmgr);

                        if (n2 != null) {
                            c.notario.da_CoproSocConyugalE = R.xml4("CoproSocConyugalE", n2);

                            // Adquirientes follow the same rule as enajenantes and also use
                            // eAdquiriente: "NO" gives 100 percent each, and otherwise each
                            // copropiedad entry's Porcentaje is read.
                            if (c.notario.da_CoproSocConyugalE.ToUpper() == "NO") {
                                cfdi_Relacionados = n2.SelectNodes("./notariospublicos:DatosUnAdquiriente", nsmgr);

                                if (cfdi_Relacionados != null)
                                    foreach (XmlNode nae in cfdi_Relacionados) {
                                        eAdquiriente en = new eAdquiriente();

                                        en.Nombre = R.xml4("Nombre", nae);
                                        en.ApellidoPaterno = R.xml4("ApellidoPaterno", nae);
                                        en.ApellidoMaterno = R.xml4("ApellidoMaterno", nae);
                                        en.RFC = R.xml4("RFC", nae);
                                        en.CURP = R.xml4("CURP", nae);
                                        en.Porcentaje = 100;

                                        c.notario.lista_adquirientes.Add(en);
                                    }
                            } else {
                                cfdi_Relacionados =
                                    n2.SelectNodes(
                                        "./notariospublicos:DatosAdquirientesCopSC/notariospublicos:DatosAdquirienteCopSC",
                                        nsmgr);

                                if (cfdi_Relacionados != null)
                                    foreach (XmlNode nae in cfdi_Relacionados) {
                                        eAdquiriente en = new eAdquiriente();

                                        en.Nombre = R.xml4("Nombre", nae);
                                        en.ApellidoPaterno = R.xml4("ApellidoPaterno", nae);
                                        en.ApellidoMaterno = R.xml4("ApellidoMaterno", nae);
                                        en.RFC = R.xml4("RFC", nae);
                                        en.CURP = R.xml4("CURP", nae);
                                        en.Porcentaje = Q.tod(R.xml4("Porcentaje", nae));

                                        c.notario.lista_adquirientes.Add(en);
                                    }
                            }
                        }
                    }

                    // ***********************************************************************************
                    // *** ine

                    n = comple.SelectSingleNode("./ine:INE ", nsmgr);
                    if (n != null) {
                        c.ine = new Ine();

                        c.ine.version = R.xml4("Version", n);
                        c.ine.proceso = R.xml4("TipoProceso", n);
                        c.ine.comite = R.xml4("TipoComite", n);
                        // The INE-level IdContabilidad and each entidad's contabilidad ids are
                        // converted with Q.toi into integer fields.
                        c.ine.contaOrd = Q.toi(R.xml4("IdContabilidad", n));

                        cfdi_Relacionados = n.SelectNodes("./ine:Entidad", nsmgr);
                        if (cfdi_Relacionados != null) {
                            foreach (XmlNode no in cfdi_Relacionados) {
                                IneEntidad ent = new IneEntidad();
                                ent.estado = R.xml4("ClaveEntidad", no);
                                ent.ambito = R.xml4("Ambito", no);

                                nl2 = no.SelectNodes("./ine:Contabilidad", nsmgr);
                                // Only the first three Contabilidad children of an entidad are
                                // kept, in conta1 to conta3. n_conta keeps counting, but a fourth
                                // or later child matches no case and is dropped.
                                int n_conta = 0;
                                if (nl2 != null) {
                                    foreach (XmlNode nin in nl2) {
                                        n_conta++;
                                        switch (n_conta) {
                                            case 1:
                                                ent.conta1 = Q.toi(R.xml4("IdContabilidad", nin));
                                                break;
                                            case 2:
                                                ent.conta2 = Q.toi(R.xml4("IdContabilidad", nin));
                                                break;
                                            case 3:
                                                ent.conta3 = Q.toi(R.xml4("IdContabilidad", nin));
                                                break;
                                        }
                                    }
                                }

                                c.ine.entidades.Add(ent);
                            }
                        }
                    }

                    // ***********************************************************************************
                    // *** renovavehiculo

                    n = comple.SelectSingleNode("./decreto:renovacionysustitucionvehiculos", nsmgr);
                    // The complements from here to VehiculoUsado are not parsed into their typed
                    // fields; only OuterXml and a type name are kept. They all share txtComple and
                    // tipoComple, so when several are present, the last one found in this order is
                    // the one kept.
                    if (n != null) {
                        c.tipoComple = "renovacionysustitucionvehiculos";
                        c.txtComple = n.OuterXml;
                    }

                    // ***********************************************************************************
                    // *** consumoCombustibles

                    n = comple.SelectSingleNode("./consumodecombustibles:ConsumoDeCombustibles", nsmgr);

                    if (n != null) {
                        c.tipoComple = "ConsumoDeCombustibles";
                        c.txtComple = n.OuterXml;
                    }

                    // ***********************************************************************************
                    // *** EstadoDeCuentaCombustible

                    n = comple.SelectSingleNode("./ecc11:EstadoDeCuentaCombustible", nsmgr);
                    if (n != null) {
                        c.tipoComple = "EstadoDeCuentaCombustible11";
                        c.txtComple = n.OuterXml;
                    }

                    // ***********************************************************************************
                    // *** divisas

                    n = comple.SelectSingleNode("./divisas:Divisas", nsmgr);
                    if (n != null) {
                        c.tipoComple = "Divisas";
                        c.txtComple = n.OuterXml;
                    }

                    // ***********************************************************************************
                    // *** aerolineas

                    n = comple.SelectSingleNode("./aerolineas:Aerolineas", nsmgr);
                    if (n != null) {
                        c.tipoComple = "Aerolineas";
                        c.txtComple = n.OuterXml;
                    }

                    // ***********************************************************************************
                    // *** pfic

                    n = comple.SelectSingleNode("./pfic:PFintegranteCoordinado", nsmgr);
                    if (n != null) {
                        c.tipoComple = "PFintegranteCoordinado";
                        c.txtComple = n.OuterXml;
                    }

                    // ***********************************************************************************
                    // *** pagoenespecie

                    n = comple.SelectSingleNode("./pagoenespecie:PagoEnEspecie", nsmgr);
                    if (n != null) {
                        c.tipoComple = "PagoEnEspecie";
                        c.txtComple = n.OuterXml;
                    }

                    // ***********************************************************************************
                    // *** vales de despensa

                    n = comple.SelectSingleNode("./valesdedespensa:ValesDeDespensa", nsmgr);
                    if (n != null) {
                        c.tipoComple = "ValesDeDespensa";
                        c.txtComple = n.OuterXml;
                    }

                    // ***********************************************************************************
                    // *** Tpe

                    n = comple.SelectSingleNode("./tpe:TuristaPasajeroExtranjero", nsmgr);
                    if (n != null) {
                        c.tipoComple = "TuristaPasajeroExtranjero";
                        c.txtComple = n.OuterXml;
                    }

                    // ***********************************************************************************
                    // *** arte y antigüedades

                    n = comple.SelectSingleNode("./obrasarte:obrasarteantiguedades", nsmgr);
                    if (n != null) {
                        c.tipoComple = "ObrasArteAntiguedades";
                        c.txtComple = n.OuterXml;
                    }

                    // ***********************************************************************************
                    // *** destruccion

                    n = comple.SelectSingleNode("./destruccion:certificadodedestruccion", nsmgr);
                    if (n != null) {
                        c.tipoComple = "CertificadoDestruccionVehiculo";
                        c.txtComple = n.OuterXml;
                    }

                    // ***********************************************************************************
                    // *** servicio parcial

                    n = comple.SelectSingleNode("./servicioparcial:parcialesconstruccion", nsmgr);
                    if (n != null) {
                        c.tipoComple = "ParcialesConstruccion";
                        c.txtComple = n.OuterXml;
                    }

                    // ***********************************************************************************
                    // *** ComercioExterior

                    n = comple.SelectSingleNode("./cce11:ComercioExterior", nsmgr);
                    // ComercioExterior is stored only as text here. The NumRegIdTrib rule for it
                    // was already applied earlier by searching buf.
                    if (n != null) {
                        c.tipoComple = "ComercioExterior 1.1";
                        c.txtComple = n.OuterXml;
                    }

                    // ***********************************************************************************
                    // *** VehiculoUsado

                    n = comple.SelectSingleNode("./vehiculousado:VehiculoUsado", nsmgr);
                    if (n != null) {
                        c.tipoComple = "VehiculoUsado";
                        c.txtComple = n.OuterXml;
                    }

                    // ***********************************************************************************
                    // *** NOMINAS

                    nl2 = comple.SelectNodes("./nomina12:Nomina", nsmgr);

                    // All Nomina elements are passed together to complementoNomina12, which
                    // appends to c.nominas12. Any text it returns ends this method.
                    if (nl2 != null && nl2.Count > 0) {
                        s = "";
                        s = complementoNomina12(buf, cfdi_Comprobanre, nl2, nsmgr, c);
                        if (s != "") return s;
                    }

                    // ***********************************************************************************
                    // *** PAGOS_V1

                    nl2 = comple.SelectNodes("./pago10:Pagos", nsmgr);

                    // Only one Pagos element is accepted. It is handed to complementoPago10 with
                    // the comprobante already filled, because that method compares against c.fecha
                    // and c.tipo.
                    if (nl2 != null && nl2.Count > 0) {
                        if (nl2.Count > 1) return "Complemento Pago10 solo puede haber uno";

                        s = "";
                        s = complementoPago10(buf, cfdi_Comprobanre, nl2[0], nsmgr, c);
                        if (s != "") return s;
                    }
                }

                //  ***********************************************************************************
                //  ***  

                decimal sumsub = c.subtotal - c.descuento - c.totIMPUreten + c.totIMPUtras - suma_ret + suma_tras;
                // The expected total is subtotal − descuento − TotalImpuestosRetenidos +
                // TotalImpuestosTrasladados − local retentions + local transfers, compared
                // exactly. For example, 100.00 − 10.00 − 0 + 14.40 − 0 + 3.00 = 107.40. The
                // message ends with the computed value.
                if (c.total != sumsub)
                    return "El valor del atributo Comprobante:Total debe ser igual a " +
                           "subtotal, menos el descuento, mas los impuestos trasladados, " +
                           "menos los impuestos retenidos. " + sumsub;

                // Success is reported as an empty string. Every failure above returns non-empty
                // text.
                return "";
            }

            catch (Exception ex)
            {
                // The whole ex.ToString() is returned, so the error text includes the exception
                // type and stack trace.
                string s6 = ex.ToString();
                return s6;
            }
        }

        // *************************************************************
        // *** procedimiento generico para calcular totales relacionados
        static void sumaImp(Dictionary<string, decimal> limp8, string cve, decimal valor)
        {
            // Adds valor to the entry for cve, or creates the entry with valor the first time cve
            // is seen. For example, an existing "R|002" of 10.00 plus 5.00 becomes 15.00.
            foreach (KeyValuePair<string, decimal> kvp in limp8) {
                if (kvp.Key == cve)
                {
                    limp8[kvp.Key] = kvp.Value + valor;
                    // Returning right after the update means the loop never goes on enumerating a
                    // dictionary it has just changed.
                    return;
                }
            }

            // Reached only when no existing key matched, so Add never meets a duplicate key.
            limp8.Add(cve, valor);
        }

        /// <summary>
        /// Reads one Pagos element into c.pago10 and checks each Pago with its DoctoRelacionado
        /// children. It returns "" or a message starting with PAG099, and exceptions come back as
        /// "PAG099 ERR" plus the exception text. Within one Pago, the documents' converted
        /// ImpPagado values are summed into sumaP and compared with Monto after the loop.
        /// </summary>
        static string complementoPago10(string buf, XmlNode nodo_cfdi, XmlNode nPago, XmlNamespaceManager nsmgr, eComprobante33 c)
       {
           try
           {
               if (nPago == null) return "ERR pago10 nulo";

               XmlNodeList nl1, nl2;
               nl1 = nl2 = null;
               decimal sumaP = 0;
               string s;

               s = R.xml4("Version", nPago);
               // The Pagos Version must be exactly "1.0", and the raw text must contain the
               // Pagos10.xsd URL.
               if (s != "1.0") return "PAG099 Version Pago no es 1.0";
               if (!buf.Contains("http://www.sat.gob.mx/sitio_internet/cfd/Pagos/Pagos10.xsd"))
                   return "PAG099 Namespace invalido para Pagos 1.0";

               nl1 = nPago.SelectNodes("./pago10:Pago", nsmgr);

               // c.pago10 is created once. Each Pago is added to lPagos before its checks, so a
               // Pago that fails stays in the list.
               if (c.pago10 == null) c.pago10 = new ePagos10();

               foreach (XmlNode n3 in nl1) {
                   ePago10 p = new ePago10();
                   p.FechaPago = R.str_dt2(R.xml4("FechaPago", n3));
                   p.FormaDePagoP = R.xml4("FormaDePagoP", n3);
                   p.MonedaP = R.xml4("MonedaP", n3);
                   p.TipoCambioP = Q.tod(R.xml4("TipoCambioP", n3));
                   p.Monto = Q.tod(R.xml4("Monto", n3));
                   p.NumOperacion = R.xml4("NumOperacion", n3);
                   p.RfcEmisorCtaOrd = R.xml4("RfcEmisorCtaOrd", n3);
                   p.NomBancoOrdExt = R.xml4("NomBancoOrdExt", n3);
                   p.CtaOrdenante = R.xml4("CtaOrdenante", n3);
                   p.RfcEmisorCtaBen = R.xml4("RfcEmisorCtaBen", n3);
                   p.CtaBeneficiario = R.xml4("CtaBeneficiario", n3);
                   p.TipoCadPago = R.xml4("TipoCadPago", n3);
                   p.CertPago = R.xml4("CertPago", n3);
                   p.CadPago = R.xml4("CadPago", n3);
                   p.SelloPago = R.xml4("SelloPago", n3);

                   c.pago10.lPagos.Add(p);

                   // ********************************************************************************
                   // *** DOCUMENTO RELACIONADO

                   if (DOM.valida_moneda(p.MonedaP) != "") return "PAG099 MonedaP invalida";
                   int Decdec = DOM.decimales_moneda(p.MonedaP);

                   if (p.Monto <= 0) return "PAG099 Pago:Monto debe ser mayor que CERO";
                   // FechaPago must not be later than the comprobante Fecha. For example, a
                   // payment at 10:00 on a comprobante dated 09:00 the same day fails.
                   if (p.FechaPago > c.fecha)
                       return "PAG099 Pago:FechaPago debe ser menor o igual a Comprobante:Fecha";

                   // FormaDePagoP "99" is refused. Any other value is accepted without a catalogue
                   // lookup.
                   if (p.FormaDePagoP == "99") return "PAG099 FormaDePagoP no debe ser 99";

                   nl2 = n3.SelectNodes("./pago10:DoctoRelacionado", nsmgr);

                   if (Q.dentro(c.tipo, "I,E")) {
                       if (nl2.Count > 0) return "PAG099 No debe haber DoctoRelacionado para TipoDeComprobante I o E";
                   }
                   else
                   {
                       sumaP = 0;

                       foreach (XmlNode n4 in nl2) {
                           eDoctoRelacionado doc = new eDoctoRelacionado();
                           doc.IdDocumento = R.xml4("IdDocumento", n4);
                           doc.Serie = R.xml4("Serie", n4);
                           doc.Folio = R.xml4("Folio", n4);
                           doc.MonedaDR = R.xml4("MonedaDR", n4);
                           doc.TipoCambioDR = Q.tod(R.xml4("TipoCambioDR", n4));
                           doc.MetodoDePagoDR = R.xml4("MetodoDePagoDR", n4);
                           doc.NumParcialidad = Q.toi(R.xml4("NumParcialidad", n4));
                           doc.ImpSaldoAnt = Q.tod(R.xml4("ImpSaldoAnt", n4));
                           doc.ImpPagado = Q.tod(R.xml4("ImpPagado", n4));
                           doc.ImpSaldoInsoluto = Q.tod(R.xml4("ImpSaldoInsoluto", n4));

                           // The document is added to listaDocRel before its checks, so a failing
                           // document also stays in the list.
                           p.listaDocRel.Add(doc);

                           // ******************************************************************************
                           // *** MonedaDR

                           if (doc.MonedaDR == "XXX") return "PAG099 MonedaP no puede ser XXX";
                           if (DOM.valida_moneda(doc.MonedaDR) != "") return "PAG099 MonedaP invalida";
                           int decimal_doc = DOM.decimales_moneda(doc.MonedaDR);

                           decimal pagando = doc.ImpPagado;
                           if (doc.MonedaDR != p.MonedaP)   // **si son distintas 
                           {                               // ***** pasaje directo .NETO *************************************
                               // When the document currency differs from MonedaP, ImpPagado ×
                               // TipoCambioP / TipoCambioDR is passed to R.redondea_sat with the
                               // document's decimal count. For example, 100 × 20 / 1 = 2000 before
                               // rounding. A TipoCambioDR of 0 throws DivideByZeroException, which
                               // comes back as a PAG099 ERR message.
                               pagando = R.redondea_sat(pagando * p.TipoCambioP / doc.TipoCambioDR, decimal_doc);
                           }

                           sumaP += pagando;

                           // Before the PPD rules run, both saldo anterior and the amount paid
                           // must be positive. So the zero checks further down can only fail on
                           // NumParcialidad or on a missing saldo insoluto.
                           if (doc.ImpSaldoAnt <= 0)
                               return "PAG099 Pago:DoctoRelacionado:ImpSaldoAnt debe ser mayor que CERO";

                           if (doc.ImpPagado <= 0)
                               return "PAG099 Pago:DoctoRelacionado:ImpPagado debe ser mayor a CERO";

                           if (doc.ImpSaldoInsoluto < 0)
                               return "PAG099 Pago:DoctoRelacionado:ImpInsoluto no debe ser negativo";

                           if (R.dec1(doc.ImpSaldoAnt) > decimal_doc)
                               return "PAG099 Pago:DoctoRelacionado:ImpSaldoAnt tiene mas de " +
                                      decimal_doc + " decimales";

                           if (R.dec1(doc.ImpPagado) > decimal_doc)
                               return "PAG099 Pago:DoctoRelacionado:ImpSaldoAnt tiene mas de " +
                                      decimal_doc + " decimales";

                           if (R.dec1(doc.ImpSaldoInsoluto) > decimal_doc)
                               return "PAG099 Pago:DoctoRelacionado:ImpSaldoAnt tiene mas de " +
                                      decimal_doc + " decimales";

                           // For PPD the saldo insoluto must be written; a zero value is accepted,
                           // as for other payment methods.
                           if (doc.MetodoDePagoDR == "PPD") {
                               if (doc.NumParcialidad == 0)
                                   return "PAG099 Pago:DoctoRelacionado:NumParcialidad se debe " +
                                          "registrar si MetodoDePagoDR es PIP o PPD";

                               if (doc.ImpSaldoAnt == 0)
                                   return "PAG099 Pago:DoctoRelacionado:ImpSaldoAnt se debe registrar " +
                                          "si MetodoDePagoDR es PIP o PPD";

                               if (n4.Attributes["ImpSaldoInsoluto"] == null)
                                   return "PAG099 Pago:DoctoRelacionado:ImpSaldoInsoluto se " +
                                          "debe registrar si MetodoDePagoDR es PIP o PPD";
                           }

                           // b_xdef records whether ImpPagado was written. It is required when the
                           // Pago has more than one document.
                           bool b_xdef = true;

                           if (n4.Attributes["ImpPagado"] == null)
                               b_xdef = false;

                           if (nl2.Count > 1) {
                               if (!b_xdef)
                                   return "PAG099 Si existe más de un documento relacionado o existe un " +
                                          "documento relacionado y el TipoCambioDR tiene un valor es " +
                                          "obligatorio el atributo ImpPagado.";
                           }

                           // With a single document and no ImpPagado, the whole Pago Monto is used
                           // as the amount paid. It is converted as above when the currencies
                           // differ.
                           decimal paga2 = doc.ImpPagado;
                           if (!b_xdef) {
                               paga2 = p.Monto;
                               if (doc.MonedaDR != p.MonedaP)  // *** pasaje directo ****************************  
                               {
                                   paga2 = R.redondea_sat(paga2 * p.TipoCambioP / doc.TipoCambioDR, decimal_doc);
                               }
                           }

                           // The saldo arithmetic is exact. ImpSaldoAnt 1000.00 with 400.00 paid
                           // requires ImpSaldoInsoluto 600.00, and 600.01 fails.
                           if (doc.ImpSaldoAnt - paga2 != doc.ImpSaldoInsoluto)
                               return "PAG099 Pago:DoctoRelacionado:ImpSaldoInsoluto no es ImpSaldoAnt - ImpPagado";
                       }

                       // The converted document payments must not add up to more than Monto. For
                       // example, Monto 500 with documents paying 300 and 250 fails at 550.
                       if (sumaP > p.Monto)
                           return "PAG099 ago:Monto debe ser menor o igual la suma de Pago:DoctoRelacionado:ImpPagado";
                   }
               }

               return "";
           }
           catch (Exception ex)
           {
               return "PAG099 ERR " + ex.ToString();
           }
       }

        // *********************************************************************************
        // *** compl nomina 1.2
        static string complementoNomina12(string buf, XmlNode nodo_cfdi, XmlNodeList listaZ, XmlNamespaceManager nsmgr,
            eComprobante33 c)
        {
            // Reads each Nomina element in listaZ into a new Nomina12 appended to c.nominas12. The
            // only checks are that FechaPago is present and parses and that Emisor and Receptor
            // exist; all other values are copied without checks. paso names the section being read
            // and is put into the error text when an exception occurs, for example "ERR Nomina12
            // paso9 …" for one inside a Percepcion.
            string s = "";
            string paso = "1";

            try {
                // *********************************************************************************
                // *** 

                XmlNodeList nl1 = null, nl2 = null;
                XmlNode n1, n2;
                int n = 0;
                Nomina12 nom = null;

                // The list is created only when absent, so payrolls read by lee_xml are appended
                // after any entries already in c.nominas12.
                if (c.nominas12 == null) c.nominas12 = new List<Nomina12>();

                foreach (XmlNode nodoZ in listaZ) {
                    n++;
                    paso = "2";
                    nom = new Nomina12();
                    // The Nomina12 is added before its fields are filled, so an early return
                    // leaves a partly filled entry in the list.
                    c.nominas12.Add(nom);

                    nom.TipoNomina = R.xml4("TipoNomina", nodoZ);

                    s = R.xml4("FechaInicialPago", nodoZ);
                    nom.FechaInicialPago = Q.str_dt(s);

                    s = R.xml4("FechaFinalPago", nodoZ);
                    nom.FechaFinalPago = Q.str_dt(s);

                    s = R.xml4("FechaPago", nodoZ);
                    if (s == "") return "No viene FechaPago en Nomina";

                    // As with the comprobante Fecha, TryParse uses the current culture and writes
                    // into nom.FechaPago, which stays DateTime.MinValue on failure.
                    if (!DateTime.TryParse(s, out nom.FechaPago)) return "FechaPago de Nomina invalida: " + s;

                    nom.NumDiasPagados = Q.tod(R.xml4("NumDiasPagados", nodoZ));
                    nom.TotalPercepciones = Q.tod(R.xml4("TotalPercepciones", nodoZ));
                    nom.TotalDeducciones = Q.tod(R.xml4("TotalDeducciones", nodoZ));
                    nom.TotalOtrosPagos = Q.tod(R.xml4("TotalOtrosPagos", nodoZ));

                    // ********************************************************************************
                    // *** BEGIN EMISOR

                    paso = "3";
                    // The payroll Emisor is required, while its EntidadSNCF child is optional.
                    // Curp, RegistroPatronal and RfcPatronOrigen may be empty.
                    n1 = nodoZ.SelectSingleNode("./nomina12:Emisor", nsmgr);
                    if (n1 == null) return "NO hay Nodo Emisor de Nomina";

                    nom.EmisorCurp = R.xml4("Curp", n1);
                    nom.RegistroPatronal = R.xml4("RegistroPatronal", n1);
                    nom.RfcPatronOrigen = R.xml4("RfcPatronOrigen", n1);

                    paso = "4";
                    n2 = n1.SelectSingleNode("./nomina12:EntidadSNCF", nsmgr);

                    if (n2 != null) {
                        nom.SNCF_OrigenRecurso = R.xml4("OrigenRecurso", n2);
                        nom.SNCF_MontoRecursoPropio = Q.tod(R.xml4("MontoRecursoPropio", n2));
                    }

                    // ********************************************************************************
                    // *** BEGIN RECEPTOR
                    paso = "5";
                    n1 = nodoZ.SelectSingleNode("./nomina12:Receptor", nsmgr);
                    if (n1 == null) return "NO hay Nodo Receptor de Nomina";

                    nom.CURP = R.xml4("Curp", n1);
                    nom.NumSeguridadSocial = R.xml4("NumSeguridadSocial", n1);
                    nom.FechaInicioRelLaboral = Q.str_dt(R.xml4("FechaInicioRelLaboral", n1));
                    // Attribute names are matched exactly as written, including the ü here, the ñ
                    // in NumAñosServicio and Año.
                    nom.Antiguedad = R.xml4("Antigüedad", n1);
                    nom.TipoContrato = R.xml4("TipoContrato", n1);
                    nom.Sindicalizado = R.xml4("Sindicalizado", n1);
                    nom.TipoJornada = R.xml4("TipoJornada", n1);
                    nom.TipoRegimen = R.xml4("TipoRegimen", n1);
                    nom.NumEmpleado = R.xml4("NumEmpleado", n1);
                    nom.Departamento = R.xml4("Departamento", n1);
                    nom.Puesto = R.xml4("Puesto", n1);
                    nom.RiesgoPuesto = R.xml4("RiesgoPuesto", n1);
                    nom.PeriodicidadPago = R.xml4("PeriodicidadPago", n1);
                    nom.Banco = R.xml4("Banco", n1);
                    nom.CuentaBancaria = R.xml4("CuentaBancaria", n1);
                    nom.ClaveEntFed = R.xml4("ClaveEntFed", n1);
                    nom.SalarioBaseCotApor = Q.tod(R.xml4("SalarioBaseCotApor", n1));
                    nom.SalarioDiarioIntegrado = Q.tod(R.xml4("SalarioDiarioIntegrado", n1));

                    paso = "6";
                    nl1 = n1.SelectNodes("./nomina12:SubContratacion", nsmgr);

                    // The subcontratacion list is created only when at least one SubContratacion
                    // node exists, so it stays null otherwise.
                    if (nl1 != null && nl1.Count > 0) {
                        if (nom.subcontratacion == null) nom.subcontratacion = new List<eSubContratacion12>();
                        foreach (XmlNode nod in nl1) {
                            eSubContratacion12 cont = new eSubContratacion12();
                            cont.RfcLabora = R.xml4("RfcLabora", nod);
                            cont.PorcentajeTiempo = Q.tod(R.xml4("PorcentajeTiempo", nod));

                            nom.subcontratacion.Add(cont);
                        }
                    }

                    nl1 = null;

                    // ********************************************************************************
                    // *** Percepciones

                    paso = "7";
                    n1 = nodoZ.SelectSingleNode("./nomina12:Percepciones", nsmgr);

                    if (n1 != null) {
                        nom.TotalSueldos = Q.tod(R.xml4("TotalSueldos", n1));
                        nom.TotalSeparacionIndemnizacion = Q.tod(R.xml4("TotalSeparacionIndemnizacion", n1));
                        nom.TotalJubiliacionPensionRetiro = Q.tod(R.xml4("TotalJubiliacionPensionRetiro", n1));
                        nom.Perc_TotalGravado = Q.tod(R.xml4("TotalGravado", n1));
                        nom.Perc_TotalExento = Q.tod(R.xml4("TotalExento", n1));

                        paso = "8";
                        nl1 = n1.SelectNodes("./nomina12:Percepcion", nsmgr);

                        if (nl1 != null) {
                            // SelectNodes returns a list even when no nodes match. The percepcion
                            // list is therefore created whenever a Percepciones node exists, even
                            // an empty one.
                            if (nom.percepcion == null) nom.percepcion = new List<ePercepcion12>();

                            foreach (XmlNode no in nl1) {
                                paso = "9";
                                ePercepcion12 per = new ePercepcion12();

                                per.TipoPercepcion = R.xml4("TipoPercepcion", no);
                                per.Clave = R.xml4("Clave", no);
                                per.Concepto = R.xml4("Concepto", no);
                                per.ImporteGravado = Q.tod(R.xml4("ImporteGravado", no));
                                per.ImporteExento = Q.tod(R.xml4("ImporteExento", no));

                                nom.percepcion.Add(per);

                                // *** HORAS EXTRA  *************************************************
                                paso = "10";
                                // Horas extra and acciones lists on a percepcion are created only
                                // when nodes exist, and every child found is appended.
                                nl2 = no.SelectNodes("./nomina12:HorasExtra", nsmgr);
                                if (nl2 != null && nl2.Count > 0) {
                                    if (per.horasExtra == null) per.horasExtra = new List<eHorasExtra12>();

                                    foreach (XmlNode if2 in nl2) {
                                        eHorasExtra12 pa2 = new eHorasExtra12();
                                        pa2.Dias = Q.toi(R.xml4("Dias", if2));
                                        pa2.TipoHoras = R.xml4("TipoHoras", if2);
                                        pa2.HorasExtra = Q.tod(R.xml4("HorasExtra", if2));
                                        pa2.ImportePagado = Q.tod(R.xml4("ImportePagado", if2));

                                        per.horasExtra.Add(pa2);
                                    }
                                }

                                // *** ACCIONES -  TITULOS ******************************************
                                paso = "11";

                                nl2 = no.SelectNodes("./nomina12:AccionesOTitulos", nsmgr);
                                if (nl2 != null && nl2.Count > 0) {
                                    if (per.acciones == null) per.acciones = new List<eAccionesOTitulos12>();

                                    foreach (XmlNode if2 in nl2) {
                                        eAccionesOTitulos12 pa2 = new eAccionesOTitulos12();
                                        pa2.ValorMercado = Q.tod(R.xml4("ValorMercado", if2));
                                        pa2.PrecioAlOtorgarse = Q.tod(R.xml4("PrecioAlOtorgarse", if2));

                                        per.acciones.Add(pa2);
                                    }
                                }

                                paso = "12";
                            }
                        }

                        // *** JECUBLACION
                        nl1 = n1.SelectNodes("./nomina12:JubilacionPensionRetiro", nsmgr);

                        paso = "13";
                        if (nl1 != null) {
                            // Jubilacion and separacion lists are created whenever Percepciones
                            // exists, like the percepcion list, and each matching child is
                            // appended.
                            if (nom.jubilacion == null) nom.jubilacion = new List<eJubilacionPensionRetiro12>();

                            foreach (XmlNode no in nl1) {
                                paso = "14";
                                eJubilacionPensionRetiro12 ju = new eJubilacionPensionRetiro12();

                                ju.TotalUnaExhibicion = Q.tod(R.xml4("TotalUnaExhibicion", no));
                                ju.TotalParcialidad = Q.tod(R.xml4("TotalParcialidad", no));
                                ju.MontoDiario = Q.tod(R.xml4("MontoDiario", no));
                                ju.IngresoAcumulable = Q.tod(R.xml4("IngresoAcumulable", no));
                                ju.IngresoNoAcumulable = Q.tod(R.xml4("IngresoNoAcumulable", no));

                                nom.jubilacion.Add(ju);
                            }
                        }

                        // *** separa indemniza
                        paso = "16";
                        nl1 = n1.SelectNodes("./nomina12:SeparacionIndemnizacion", nsmgr);

                        if (nl1 != null) {
                            if (nom.separacion == null)
                                nom.separacion = new List<eSeparacionIndemnizacion12>();

                            foreach (XmlNode no in nl1) {
                                paso = "17";
                                eSeparacionIndemnizacion12 se = new eSeparacionIndemnizacion12();

                                se.TotalPagado = Q.tod(R.xml4("TotalPagado", no));
                                se.NumAnosServicio = Q.toi(R.xml4("NumAñosServicio", no));
                                se.UltimoSueldoMensOrd = Q.tod(R.xml4("UltimoSueldoMensOrd", no));
                                se.IngresoAcumulable = Q.tod(R.xml4("IngresoAcumulable", no));
                                se.IngresoNoAcumulable = Q.tod(R.xml4("IngresoNoAcumulable", no));

                                nom.separacion.Add(se);
                            }
                        }
                    }

                    // ********************************************************************************
                    // *** DEDUCCIONES

                    paso = "18";
                    n1 = nodoZ.SelectSingleNode("./nomina12:Deducciones", nsmgr);

                    if (n1 != null) {
                        // The deduction totals come from attributes of the Deducciones node. Each
                        // Deduccion child is appended with its type, clave, concepto and importe.
                        nom.Deduc_TotalOtrasDeducciones = Q.tod(R.xml4("TotalOtrasDeducciones", n1));
                        nom.Deduc_TotalImpuestosRetenidos = Q.tod(R.xml4("TotalImpuestosRetenidos", n1));

                        nl1 = n1.SelectNodes("./nomina12:Deduccion", nsmgr);

                        paso = "19";
                        if (nl1 != null) {
                            if (nom.deduccion == null) nom.deduccion = new List<eDeduccion12>();

                            foreach (XmlNode no in nl1) {
                                paso = "20";
                                eDeduccion12 ded = new eDeduccion12();
                                ded.TipoDeduccion = R.xml4("TipoDeduccion", no);
                                ded.Clave = R.xml4("Clave", no);
                                ded.Concepto = R.xml4("Concepto", no);
                                ded.Importe = Q.tod(R.xml4("Importe", no));

                                nom.deduccion.Add(ded);
                            }
                        }
                    }

                    // ********************************************************************************
                    // *** OTROS PAGOS
                    paso = "21";

                    n1 = nodoZ.SelectSingleNode("./nomina12:OtrosPagos", nsmgr);

                    if (n1 != null) {
                        // Each OtroPago may carry SubsidioAlEmpleo and CompensacionSaldosAFavor
                        // children. Their lists are created only when such children exist.
                        nl1 = n1.SelectNodes("./nomina12:OtroPago", nsmgr);

                        paso = "22";
                        if (nl1 != null) {
                            if (nom.otrosPagos == null) nom.otrosPagos = new List<eOtrosPagos12>();

                            foreach (XmlNode no in nl1) {
                                paso = "23";
                                eOtrosPagos12 otp = new eOtrosPagos12();
                                otp.TipoOtroPago = R.xml4("TipoOtroPago", no);
                                otp.Clave = R.xml4("Clave", no);
                                otp.Concepto = R.xml4("Concepto", no);
                                otp.Importe = Q.tod(R.xml4("Importe", no));

                                nom.otrosPagos.Add(otp);

                                // *** subsidio al empleo
                                nl2 = no.SelectNodes("./nomina12:SubsidioAlEmpleo", nsmgr);

                                paso = "24";
                                if (nl2 != null && nl2.Count > 0) {
                                    if (otp.subsidio == null) otp.subsidio = new List<eSubsidioAlEmpleo12>();

                                    foreach (XmlNode above in nl2) {
                                        eSubsidioAlEmpleo12 sube = new eSubsidioAlEmpleo12();
                                        sube.SubsidioCausado = Q.tod(R.xml4("SubsidioCausado", above));

                                        otp.subsidio.Add(sube);
                                    }
                                }

                                // ******************************* COMPENSACION A SALDOS EN CONTRA
                                nl2 = no.SelectNodes("./nomina12:CompensacionSaldosAFavor", nsmgr);

                                paso = "25";

                                if (nl2 != null && nl2.Count > 0) {
                                    if (otp.saldoFavor == null)
                                        otp.saldoFavor = new List<eCompensacionSaldosAFavor12>();

                                    foreach (XmlNode above in nl2) {
                                        eCompensacionSaldosAFavor12 sal = new eCompensacionSaldosAFavor12();
                                        sal.SaldoAFavor = Q.tod(R.xml4("SaldoAFavor", above));
                                        sal.Ano = Q.toi(R.xml4("Año", above));
                                        sal.RemanenteSalFav = Q.tod(R.xml4("RemanenteSalFav", above));

                                        otp.saldoFavor.Add(sal);
                                    }
                                }
                            }
                        }
                    }

                    // *****************************************************************************
                    // *** INCAPACIDADES
                    paso = "26";
                    n1 = nodoZ.SelectSingleNode("./nomina12:Incapacidades", nsmgr);

                    if (n1 != null) {
                        nl1 = n1.SelectNodes("./nomina12:Incapacidad", nsmgr);

                        paso = "27";
                        if (nl1 != null) {
                            if (nom.incapacidades == null) nom.incapacidades = new List<eIncapacidad12>();

                            foreach (XmlNode no in nl1) {
                                paso = "28";
                                eIncapacidad12 inca = new eIncapacidad12();
                                // DiasIncapacidad is converted with Q.tod into a decimal, while
                                // HorasExtra Dias above uses Q.toi.
                                inca.DiasIncapacidad = Q.tod(R.xml4("DiasIncapacidad", no));
                                inca.TipoIncapacidad = R.xml4("TipoIncapacidad", no);
                                inca.ImporteMonetario = Q.tod(R.xml4("ImporteMonetario", no));

                                nom.incapacidades.Add(inca);
                            }
                        }
                        paso = "29";
                    }
                }

                return "";
            }
            catch (Exception ex)
            {
                // The exception text is prefixed with the paso value current when it was thrown.
                // This locates the failing section.
                return "ERR Nomina12  paso" + paso + "    " + ex.ToString();
            }
        }

        // *************************************************************
        // ***
        public static string verifica(eComprobante33 cm1)
        {
            // Passes valida_cat as true, so the postal-code and RFC-list lookups run. The
            // postal-code lookup also depends on validarDb.
            return verifica(cm1, true);
        }

        // *************************************************************
        // *** verificar conceptos,
        // *** lugarexpedicion
        // *** uso,regimen,cfdirelacionado
        // *** consistencia
        public static string verifica(eComprobante33 cm1, bool valida_cat)
        {
            // Checks an in-memory comprobante, read by lee_xml or built by code, and returns "" or
            // the first error. Unlike lee_xml it writes back trimmed folio, RFCs, names and
            // concept texts, so calling it changes the instance. valida_cat false skips the
            // postal-code and RFC-list lookups, but the régimen catalogue checks still run.
            string s = "";
            try {
                // Tipo must be one of I, E, T, P or N. lee_xml does not check this itself.
                if (!Q.dentro(cm1.tipo, "I,E,T,P,N"))
                    return "TipoComprobante Invalido:" + cm1.tipo;

                cm1.folio = cm1.folio.Trim();
                if (cm1.folio.Contains("|")) return "Folio tiene |";
                // Year < 1900 catches DateTime.MinValue, which a failed parse in lee_xml leaves
                // behind. The default 1900-01-01 still passes.
                if (cm1.fecha.Year < 1900) return "Fecha Comprobante invalida";

                if (!(cm1.metodo_pago == "" || Q.dentro(cm1.metodo_pago, "PUE,PPD")))
                    return "MetodoPago invalido";

                if (cm1.emisor_regimen == "") return "No hay Regimen Fiscal";
                // The régimen must be present and exactly three characters long before the
                // catalogue checks further down.
                if (cm1.emisor_regimen.Length != 3) return "Regimen Fiscal debe ser solo 3 numeros para Nomina 1.2";

                if (cm1.lugar_expedicion == "") return "Lugar Expedicion vacio";

                // The currency must pass DOM.valida_moneda here, while lee_xml only applies the
                // MXN and XXX rules.
                if (DOM.valida_moneda(cm1.moneda) != "") return "Moneda: " + cm1.moneda + "  invalida";
                if (cm1.tipo_cambio < 0) return "Tipo de Cambio Invalido";

                if (cm1.subtotal < 0) return "subtotal invalido";
                if (cm1.descuento < 0) return "descuento invalido";
                if (cm1.total < 0) return "Total Negativo";

                if (cm1.descuento > cm1.subtotal)
                    return "Comprobante:Descuento debe ser menor igual que Comprobante:Subtotal";

                if (!(cm1.lugar_expedicion != "" && Q.es_num(cm1.lugar_expedicion) && cm1.lugar_expedicion.Length == 5))
                    return "LugarExpedicion es el Codigo Postal";

                if (valida_cat)
                {
                    if (cm1.validarDb && !DOM.valida_cp2(cm1.lugar_expedicion))
                        return "El valor del atributo LugarExpedicion no cumple con un valor del catalogo c_CodigoPostal";
                }

                // Presence tests in lee_xml become non-empty tests here, because the object cannot
                // tell an absent attribute from an empty one.
                if (Q.dentro(cm1.tipo, "T,P,N")) {
                    if (cm1.cond_pago != "") return "Se debe omitir el atributo CondicionesDePago cuando el TipoDeComprobante es T, P o N.";
                }

                if (Q.dentro(cm1.tipo, "T,P")) {
                    if (cm1.forma_pago != "")
                        return "Se debe omitir los atributos FormaPago cuando el TipoDeComprobante es T o P.";

                    if (cm1.metodo_pago != "")
                        return "Se debe omitir los atributos MetodoPago cuando el TipoDeComprobante es T o P.";
                }

                if (cm1.moneda != "MXN" && cm1.moneda != "XXX") {
                    if (cm1.tipo == "N") return "Moneda debe ser MXN para TipoDeComprobante=N";
                    if (cm1.tipo_cambio <= 0)
                        return "TipoCambio se debe registrar cuando la moneda no es MXN ni XXX";
                }

                // A tipo_cambio of 0 stands for an unwritten TipoCambio. MXN accepts 1 or 0, XXX
                // requires exactly 0, and other currencies need more than 0.
                if (cm1.moneda == "MXN") {
                    if (cm1.tipo_cambio != 1 && cm1.tipo_cambio != 0)
                        return "TipoCambio para moneda MXN debe ser \"1\" o no registrarse";
                }

                if (cm1.moneda == "XXX") {
                    if (cm1.tipo == "N") return "Moneda debe ser MXN para TipoDeComprobante=N";
                    if (cm1.tipo_cambio != 0)
                        return "No se debe registrar atributo Comprobante:TipoCambio para moneda XXX";
                }

                if (cm1.tipo == "T" || cm1.tipo == "P") {
                    if (cm1.subtotal > 0)
                        return
                            "Cuando el TipoDeComprobante sea T o P el importe registrado en el atributo debe ser igual a cero.";

                    if (cm1.descuento > 0) return "Descuento Global no debe exitir para TipoDeComprobante T o P";

                    if (cm1.total > 0)
                        return "Total debe ser cero para TipoDeComprobante T o P";
                }

                // decimal_mon limits the totals here and each concept Importe below. ValorUnitario
                // has a fixed limit of six.
                int decimal_mon = DOM.decimales_moneda(cm1.moneda);
                if (R.dec1(cm1.subtotal) > decimal_mon)
                    return
                        "Subtotal tiene mas decimales que permitidos por "
                        + cm1.moneda;

                if (R.dec1(cm1.descuento) > decimal_mon)
                    return
                        "Descuento tiene mas decimales que permitidos por " +
                        cm1.moneda;

                if (R.dec1(cm1.total) > decimal_mon)
                    return
                        "Total tiene mas  decimales  que permitidos por " +
                        cm1.moneda;

                // CFDI33153
                // CFDI33178
                if (!catCfdi33.RegimenFiscal_valida(cm1.emisor_regimen))
                    return "El valor del atributo Regimen no cumple con un valor del catálogo c_RegimenFiscal.";

                // *** correspondencia regimen fiscal ******************************
                string regimen_desc, fisica, moral;
                // As in lee_xml, RegimenFiscal_desc2 fills fisica and moral, which are lower-cased
                // before being compared with "si" according to the RFC length.
                regimen_desc = fisica = moral = "";
                s = catCfdi33.RegimenFiscal_desc2(cm1.emisor_regimen, out regimen_desc, out fisica, out moral);
                if (s != "") return "Regimen Fiscal no encontrado " + cm1.emisor_regimen;

                fisica = fisica.ToLower();
                moral = moral.ToLower();
                if (cm1.emisor_rfc.Length == 12) // ** moral
                {
                    if (fisica != "si") 
                        return 
                            "El atributo Regimen " + cm1.emisor_regimen + 
                            "  no cumple con un valor de acuerdo al tipo de persona moral."+ fisica;
                }
                else
                    if (cm1.emisor_rfc.Length == 13 && moral != "si") 
                        return "El atributo Regimen no cumple con un valor de acuerdo al tipo de persona física.";

                // ************************************************************************
                // *** rfc del receptor en la lista de RFC's

                if (!Q.dentro(cm1.receptor_rfc, "XEXX010101000,XAXX010101000")) {
                    string nombre = "", regimen = "";

                    if (valida_cat)
                    {
                        // Only valida_cat controls this RFC-list lookup; validarDb is not
                        // consulted. A result of "" or "@@@" passes.
                        s = catCfdi33.val_lista_rfc(cm1.receptor_rfc, false, out nombre, out regimen);
                        if (s != "" && s != "@@@")
                            return "El atributo cfdi:Comprobante:Receptor:rfc " +
                                   "debe tener un RFC valido dentro de la lista de RFC's";
                    }
                }

                if (cm1.receptor_nombre.Contains("|")) return "Nombre Receptor tiene |";

                if (cm1.receptor_ResidenciaFiscal == "MEX")
                    return "Receptor:ResidenciaFiscal es para extranjeros solamente";

                // NumRegIdTrib is required when cm1.cce11 is set. lee_xml applies the same rule by
                // searching the raw text instead.
                if (cm1.receptor_NumRegIdTrib != "") {
                    if (cm1.receptor_ResidenciaFiscal == "")
                        return "Receptor:ResidenciaFiscal es obligatorio si hay Receptor:NumRegIdTrib";
                } else
                    if (cm1.cce11 != null)
                        return "Receptor:NumRegIdTrib  debe existir con Complemento ComercioExterior";

                if (cm1.receptor_ResidenciaFiscal != "") {
                    s = DOM.valida_pais(cm1.receptor_ResidenciaFiscal);
                    // The residence rules repeat lee_xml: the country must pass DOM.valida_pais,
                    // it requires NumRegIdTrib, and USA and CAN ids must match "[0-9]{9}".
                    if (s != "") return "Receptor:ResidenciaFiscal invalido " + cm1.receptor_ResidenciaFiscal;

                    if (cm1.receptor_NumRegIdTrib == "")
                        return "Receptor:NumRegIdTrib es obligatoria si se pone Receptor:ResidenciaFiscal";

                    if (cm1.receptor_ResidenciaFiscal == "USA" || cm1.receptor_ResidenciaFiscal == "CAN") {
                        if (!R.valida_expReg("[0-9]{9}", cm1.receptor_NumRegIdTrib))
                            return
                                "Receptor:NumRegIdTrib no cumple con el patrón publicado en la columna \"Formato de registro de identidad tributaria\" del país";
                    }
                }

                // ********************************************************************
                // *** totales de retenidos traslados

                decimal totImp8 = 0, totImp2 = 0;
                // Local and global taxes are summed by kind: tipo R goes to totImp2 and any other
                // tipo to totImp8. A local entry's amount is added before its clave, tasa and
                // importe are checked.
                if (cm1.implocal != null) {
                    foreach (eIMPLocal limple in cm1.implocal) {
                        if (limple.tipo == "R") totImp2 += limple.importe; else totImp8 += limple.importe;
                        if (limple.clave == "") return "Clave Impuesto Local vacia";
                        if (limple.tasa < 0) return "Tasa Impuesto Local " + limple.clave + "  menor cero";
                        if (limple.importe < 0) return "Importe Impuesto Local " + limple.clave + "  menor cero";
                    }
                }

                // The global part comes from cm1.impuestos, which lee_xml fills and genera_xml
                // rebuilds. An instance whose impuestos list is empty counts no global taxes here.
                foreach (eImpuestos33 imp33 in cm1.impuestos) {
                    if (imp33.tipo == "R") totImp2 += imp33.Importe; else totImp8 += imp33.Importe;
                }

                // *************************************************************************
                // *** Total = subtotal - descuento + det.impuestos-impRetenidos

                decimal sumaC = cm1.subtotal - cm1.descuento + totImp8 - totImp2;

                // For example, subtotal 100 − descuento 0 + transfers 16 − retentions 10.67 =
                // 105.33 must equal total exactly. The message lists every term.
                if (cm1.total != sumaC)
                    return
                        "Total mal calculado debe ser (" + sumaC + ")  subtotal=" + cm1.subtotal + "  -descuento=" +
                        cm1.descuento + "  +impuestos_trasladados=" + totImp8 +
                        "   -impuestos_retenidos=" + totImp2 + "  c.total=" + cm1.total;

                // **************************************************************
                // *** EMISOR

                cm1.emisor_rfc = cm1.emisor_rfc.Trim();
                // The emisor RFC is trimmed and written back before these checks. The RFC-length
                // test above used the untrimmed value.
                if (cm1.emisor_rfc.Contains("|")) return "RFC Emisor tiene |";
                if (cm1.emisor_rfc == "") return "RFC Emisor an blanco";

                cm1.emisor_nombre = cm1.emisor_nombre.Trim();
                if (cm1.emisor_nombre.Contains("|")) return "Nombre Emisor tiene |";
                if (cm1.emisor_nombre == "") return "Nombre Emisor Requerido";

                // ******************************************************************
                // *** RECEPTOR

                cm1.receptor_rfc = cm1.receptor_rfc.Trim();
                // The receptor RFC and name are trimmed and written back. An empty receptor RFC
                // fails, while an empty name is allowed.
                if (cm1.receptor_rfc.Contains("|")) return "RFC Receptor tiene |";
                if (cm1.receptor_rfc == "") return "RFC Receptor en blanco";

                cm1.receptor_nombre = cm1.receptor_nombre.Trim();
                if (cm1.receptor_nombre.Contains("|")) return "Nombre Receptor tiene |";

                // *** CFDI RELACIONADOS *******************************************************
                if (cm1.relacionados != null) {
                    // Each related group needs a TipoRelacion, and every UUID in it must pass
                    // R.valida_uuid. A null list is skipped.
                    foreach (eCfdiRelacionados33 rela in cm1.relacionados) {
                        if (rela.TipoRelacion == "") return "TipoRelacion vacia";

                        foreach (string u2 in rela.lrel)
                            if (!R.valida_uuid(u2)) return "UUID en Relacionados invalida: " + u2;
                    }
                }

                // *******************************************************************************
                // *** CONCEPTOS

                if (cm1.conceptos.Count <= 0) return "No hay Conceptos";
                // suma_conceptos adds the concept importes for the SubTotal comparison after the
                // loop. Concept discounts are not summed here.
                decimal suma_conceptos = 0;
                bool ok1 = false;
                int lim1 = 0, lim2 = 0;

                foreach (eConcepto33 con in cm1.conceptos) {
                    // Cantidad must be strictly positive. lee_xml does not enforce this itself.
                    if (con.Cantidad <= 0) return "Partida " + con.partida + " tiene cantidad cero";

                    // The concept texts are trimmed and written back, then must not contain '|'.
                    // Descripcion must also be non-empty.
                    con.Unidad = con.Unidad.Trim();
                    if (con.Unidad.Contains("|")) return "Partida: " + con.partida + " Unidad Medida contiene |";
                    con.NoIdentificacion = con.NoIdentificacion.Trim();
                    if (con.NoIdentificacion.Contains("|")) return "Partida: " + con.partida + " Identificacion contiene |";
                    con.Descripcion = con.Descripcion.Trim();
                    if (con.Descripcion.Contains("|")) return "Partida: " + con.partida + " Descripcion contiene |";
                    if (con.Descripcion == "") return "Partida: " + con.partida + "  no tiene descripcion";

                    if (con.ValorUnitario < 0) return "Partida: " + con.partida + "  valor unitario negativo";
                    if (con.Importe < 0) return "Partida: " + con.partida + "  importe negativo";
                    if (con.Descuento < 0) return "Partida: " + con.partida + "  descuento negativo";

                    // The same decimal limits as in lee_xml: six for ValorUnitario and the
                    // currency count for Importe.
                    if (R.dec1(con.ValorUnitario) > 6)
                        return "Partida: " + con.partida + " ValorUnitario mas de 6 decimales";

                    if (R.dec1(con.Importe) > decimal_mon)
                        return "Partida: " + con.partida + " Importe mas decimales de los permitidos " + cm1.moneda +
                               "  " + decimal_mon;

                    // For tipo T and P any concept Descuento above zero fails. A zero value
                    // passes, since the object carries no presence information.
                    if (Q.dentro(cm1.tipo, "T,P")) {
                        if (con.Descuento > 0)
                            return
                                "Partida: " + con.partida + " tiene Descuento y es TipoDeComprobante T o P";
                    }

                    // CFDI33208
                    // CFDI33211

                    lim1 = R.dec1(con.Cantidad);
                    lim2 = R.dec1(con.ValorUnitario);
                    // This is the same rounding call as in lee_xml, but through the overload
                    // without bounds, so the message states the rule without numbers.
                    ok1 = R.valida_redondeo_sat(con.Cantidad, lim1, con.ValorUnitario, lim2, con.Importe, R.dec1(con.Importe));

                    if (!ok1)
                        return
                            "Partida " + con.partida +
                            "  El atributo cfdi:Comprobante:Conceptos:Concepto:" +
                            "Importe debe ser mayor o igual que el límite inferior y menor o igual que el límite superior calculado.";

                    //  ***********************************************************************************
                    //  *** impuestos concepto

                    foreach (eImpConc33 imp in con.impu) {
                        // Every concept tax needs an Impuesto code in listaImpu and a TipoFactor
                        // of Tasa, Cuota or Exento. Base and Importe must not be negative.
                        if (!Q.dentro(imp.Impuesto, listaImpu))
                            return "Clave Impuesto invalido: " + imp.Impuesto;

                        if (!Q.dentro(imp.TipoFactor, "Tasa,Cuota,Exento"))
                            return "TipoFactor invalido: " + imp.TipoFactor + " para Impuesto: " + imp.Impuesto;

                        if (imp.Base < 0)
                            return imp.Impuesto + " Base es negativa";

                        if (imp.Importe < 0)
                            return imp.Impuesto + " Impuesto es negativo";
                    }

                    // CFDI33013
                    // CFDI33014
                    // CFDI33015

                    suma_conceptos += con.Importe; // CFDI33058 

                    // *** COMPLEMENTOS
                    s = "";
                    // The results for the three concept complements are joined. Any non-empty
                    // result fails the concept, prefixed with its partida.
                    s += CC.valida(con.l_edu);
                    s += CC.valida(con.veh);
                    s += CC.valida(con.terceros);

                    if (s != "") return "Partida: " + con.partida + "  " + s;
                }

                // CFDI33123
                // CFDI33187
                if (cm1.subtotal != suma_conceptos) return "No concueran importe partidas con Subtotal";

                // CFDI33013
                if (cm1.total > valor_max_total) {
                    // Above valor_max_total, 999999999, a non-empty confirmacion is required. For
                    // example, a total of 1000000000 with no confirmacion fails.
                    if (cm1.confirmacion == "")
                        return "Total mayor que maximo permitido y no hay Clave de Confirmacion";
                }

                // CFDI33129
                if (cm1.uuid != "") {
                    // Only the UUID length is checked here, while lee_xml uses R.valida_uuid.
                    if (cm1.uuid.Length != 36) return "UUID no es de 36 caracteres";
                }

                // ****************************************************************************
                // *** Complemento

                s = "";
                // The texts for all document-level complements are joined, with pagos checked
                // through ePagos10.valida. Any non-empty result is returned as the error.
                s += CC.valida(cm1.implocal);
                s += CC.valida(cm1.donat);
                s += CC.valida(cm1.nominas12);
                s += CC.valida(cm1.notario);
                s += CC.valida(cm1.ine);
                s += CC.valida(cm1.divisas);
                s += CC.valida(cm1.aerolineas);
                s += CC.valida(cm1.leyendas);
                s += CC.valida(cm1.pfic);
                s += CC.valida(cm1.pagoenespecie);
                s += CC.valida(cm1.valesdedespensa);
                s += CC.valida(cm1.tpe);
                s += CC.valida(cm1.arte);
                s += CC.valida(cm1.destruccion);
                s += CC.valida(cm1.parciales);
                s += CC.valida(cm1.cce11);
                s += CC.valida(cm1.ecc11);
                s += CC.valida(cm1.cdc);
                s += CC.valida(cm1.renova);
                s += CC.valida(cm1.vu);
                s += ePagos10.valida(cm1.pago10);

                if (s != "") return s;

                return "";
            }
            catch (Exception ex)
            {
                // Only ex.Message is returned here, with no stack trace, unlike the catch in
                // lee_xml.
                return "ERR Verifica: " + ex.Message;
            }
        }

        /// <summary>
        /// Crea texto de CFDI para TelegBot o imprimir resumen
        /// </summary>
        public static string crea_txt_comple(eComprobante33 c1)
        {
            // Builds the summary in this order: stamp and header fields, related CFDIs, one block
            // per concept, global taxes, then the complements through crea_txt_general. Decimals
            // are written with their default ToString.
            if (c1 == null) return "";

            string s =
                "\n********************************************************************************************\n";
            s += "Version= 3.3   ";
            s += "Folio Fiscal(UUID)= " + c1.uuid + lf;
            s += "FechaTimbre= " + Q.editf(c1.fecha_timbre, "aaaa-mm-dd hh:mm:ss") + "    ";
            s += "NumCertificadoPAC= " + c1.serie_sat + lf;
            s += "RfcPAC= " + c1.rfcPAC + "    LeyendaTimbrado= " + c1.leyendaTim + lf;
            s += "Serie/Folio= " + c1.serie + c1.folio + "   ";
            s += "FechaCFDI= " + Q.editf(c1.fecha, "aaaa-mm-dd hh:mm:ss") + lf;
            s += "Tipo= " + c1.tipo + "    LugarExpedicion= " + c1.lugar_expedicion + lf;
            s += "Emisor= " + c1.emisor_rfc + "   regimen=" + c1.emisor_regimen + "  Nom=" + c1.emisor_nombre + lf;

            s += "Receptor= " + c1.receptor_rfc + "   " + c1.receptor_nombre + "  Uso=" + c1.receptor_UsoCFDI +
                 "  Residencia=" + c1.receptor_ResidenciaFiscal + "  taxID= " + c1.receptor_NumRegIdTrib + lf;
            s += "FormaPago= " + c1.forma_pago + "   MetodoPago=" + c1.metodo_pago + "   CondPago= " + c1.cond_pago +
                 lf;
            s += "Subtotal= " + c1.subtotal + "  Descuento= " + c1.descuento + "  Total= " + c1.total + "   " +
                 c1.moneda
                 + "  tipoCambio= " + c1.tipo_cambio + lf;
            s += "NumCertCFDI= " + c1.num_cert + "  Confirmacion=" + c1.confirmacion + lf;
            s += "TotalImpuestosRetenidos=" + c1.totIMPUreten + "   TotalImpuestosTrasladados=" +
                 c1.totIMPUtras + lf;
            // The cancelation line appears only when xa_acuse holds text.
            if (c1.xa_acuse != "") s += "Cancelada en SAT: " + c1.xa_acuse + lf;

            // Each related group is printed as a TipoRelacion line followed by one indented line
            // per UUID.
            if (c1.relacionados != null) {
                foreach (eCfdiRelacionados33 rela in c1.relacionados) {
                    s += "CfdiRelacionado TipoRelacion=" + rela.TipoRelacion + lf;

                    foreach (string u2 in rela.lrel)
                        s += "   UUID=" + u2 + lf;
                }
            }

            s += lf + "Conceptos" + lf;
            s += "-----------------------------------------\n";

            foreach (eConcepto33 con in c1.conceptos) {
                s += crea_txtConc(con);
            }

            s += lf;
            s += "Totales de Impuestos: ";

            // One line per global tax. For retentions TipoFactor and TasaOCuota are printed as
            // stored, which for rows built by lee_xml and genera_xml is never set.
            foreach (eImpuestos33 imp in c1.impuestos) {
                s += "  Tipo= " + imp.tipo + "  Impuesto=" + imp.Impuesto + "  TipoFactor=" + imp.TipoFactor
                     + "  TasaOCuota=" + imp.TasaOCuota + "  Importe=" + imp.Importe + lf;
            }

            s += lf;
            s += crea_txt_general(c1);

            return s;
        }

        public static string crea_txtConc(eConcepto33 cp3)
        {
            // Returns "" for a null concept, and otherwise a block ending with a dashed line.
            // Optional parts such as NoIdentificacion, predial, pedimentos and concept complements
            // appear only when present.
            if (cp3 == null) return "";

            string s;
            s = "";
            s += "Partida= " + cp3.partida + "   ClaveProd= " + cp3.ClaveProdServ + lf;
            s += "Cantidad= " + cp3.Cantidad + "   Um= " + cp3.Unidad + "   CveUM= " + cp3.ClaveUnidad + lf;
            if (cp3.NoIdentificacion != "") s += "Identificacion= " + cp3.NoIdentificacion + lf;
            s += cp3.Descripcion + lf;
            s += "ValorUnit= $" + cp3.ValorUnitario + "    Importe= $" + cp3.Importe
                 + "   Descuento=$" + cp3.Descuento + lf;

            // Each concept tax gets its own line with tipo T or R, Base, code, factor, rate and
            // amount.
            foreach (eImpConc33 imp33 in cp3.impu) {
                s += "Impuestos  Tipo=" + imp33.tipo + "  Base=" + imp33.Base + "  Impuesto=" + imp33.Impuesto +
                     "  Tfactor=" + imp33.TipoFactor + " TasaOCuota=" + imp33.TasaOCuota + " $" + imp33.Importe + lf;
            }

            if (cp3.predial != "") s += "CuentaPredial= " + cp3.predial + lf;

            if (cp3.inf_adu != null && cp3.inf_adu.Count > 0) {
                foreach (eInf_aduanera33 ina in cp3.inf_adu) {
                    s += "Pedimento= " + ina.pedimento + lf;
                }
            }

            // The concept complement texts are added only for non-null, and for l_edu non-empty,
            // values.
            if (cp3.l_edu != null && cp3.l_edu.Count > 0) s += CC.txt(cp3.l_edu);
            if (cp3.veh != null) s += CC.txt(cp3.veh);
            if (cp3.terceros != null) s += CC.txt(cp3.terceros);

            s += "-----------------------------------------\n";
            return s;
        }

        public static string crea_txt_general(eComprobante33 c1)
        {
            // Joins the text of every document-level complement, with pagos through ePagos10.txt,
            // then any raw complement that lee_xml kept as text.
            if (c1 == null) return "";

            string s = "";
            s += CC.txt(c1.leyendas);
            s += CC.txt(c1.donat);
            s += ePagos10.txt(c1.pago10);
            s += CC.txt(c1.implocal);
            s += CC.txt(c1.aerolineas);
            s += CC.txt(c1.ine);
            s += CC.txt(c1.nominas12);
            s += CC.txt(c1.notario);
            s += CC.txt(c1.divisas);
            s += CC.txt(c1.pfic);
            s += CC.txt(c1.pagoenespecie);
            s += CC.txt(c1.valesdedespensa);
            s += CC.txt(c1.tpe);
            s += CC.txt(c1.arte);
            s += CC.txt(c1.destruccion);
            s += CC.txt(c1.parciales);
            s += CC.txt(c1.cce11);
            s += CC.txt(c1.ecc11);
            s += CC.txt(c1.cdc);
            s += CC.txt(c1.renova);
            s += CC.txt(c1.vu);

            // The raw complement is printed when either its type name or its text is set.
            if (c1.tipoComple != "" || c1.txtComple != "") {
                s += "Complemento " + c1.tipoComple + lf;
                s += c1.txtComple + lf;
            }

            return s;
        }

        /// <summary>
        /// These are the accepted tax codes for every Impuesto check in lee_xml and verifica, so
        /// changing the list changes both.
        /// </summary>
        static string listaImpu = "001,002,003";

        // *************************************************
        // ***
        static string importeMon(decimal val, int decimales_mon)
        {
            string s = "";
            // For example, two decimals build the format "z(12).9(2)", and ValorUnitario is
            // written with "z(12).9(6)". Q.editn's result is trimmed before use.
            string for1 = "z(12).9(" + decimales_mon + ")";
            s = Q.editn(val, for1).Trim();

            return s;
        }

        /// <summary>
        /// Public and static, so changing it affects every later verifica call. It is read only by
        /// the confirmacion rule there.
        /// </summary>
        public static decimal valor_max_total = 999999999;

        /// <summary>
        /// Every line built by the text methods ends with this value, except the dashed separators,
        /// which add their own "\n".
        /// </summary>
        public static string lf = "\n";


        /// <summary>
        /// Generación de XML del timbrado
        /// </summary>
        public static string genera_xml(eComprobante33 c1)
        {
            // Writes c1 as CFDI 3.3 XML text. As a side effect it recomputes totIMPUreten,
            // totIMPUtras and impuestos from the concept taxes and stores them on c1, replacing
            // what was there. No values are validated here; call verifica first. The only non-XML
            // result is the "@@" text for an instance that already has a UUID.
            string s = "";

            // A stamped instance, one with a UUID, is refused before anything is written.
            if (c1.uuid != "") return "@@Ya tiene Timbre ";

            bool tieneEducativas = false, tieneVehiculos = false, tieneTerceros = false;

            int decimal_mon = DOM.decimales_moneda(c1.moneda);

            // A concept complement counts as present when its object is non-null. An empty but
            // non-null l_edu still adds the educativas namespaces.
            foreach (eConcepto33 con in c1.conceptos) {
                if (con.l_edu != null) tieneEducativas = true;
                if (con.veh != null) tieneVehiculos = true;
                if (con.terceros != null) tieneTerceros = true;
            }

            StringBuilder sb = new StringBuilder();

            // *** NAMESPACES ********************************************************************
            // ***********************************************************************************

            sb.Append("<?xml version=\"1.0\" encoding=\"utf-8\"?>\n");
            sb.Append("<cfdi:Comprobante ");
            sb.Append(
                "xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:cfdi=\"http://www.sat.gob.mx/cfd/3\"\n");

            // Each complement is handled in two passes: CC.getNS with "NS" while the namespace
            // declarations are written, and with "S" inside xsi:schemaLocation. Both passes keep
            // the same order.
            sb.Append(CC.getNS("NS", c1.implocal));
            sb.Append(CC.getNS("NS", c1.donat));
            sb.Append(CC.getNS("NS", c1.nominas12));
            sb.Append(CC.getNS("NS", c1.notario));
            sb.Append(CC.getNS("NS", c1.ine));
            sb.Append(CC.getNS("NS", c1.divisas));
            sb.Append(CC.getNS("NS", c1.aerolineas));
            sb.Append(CC.getNS("NS", c1.leyendas));
            sb.Append(CC.getNS("NS", c1.pfic));
            sb.Append(CC.getNS("NS", c1.pagoenespecie));
            sb.Append(CC.getNS("NS", c1.valesdedespensa));
            sb.Append(CC.getNS("NS", c1.tpe));
            sb.Append(CC.getNS("NS", c1.arte));
            sb.Append(CC.getNS("NS", c1.destruccion));
            sb.Append(CC.getNS("NS", c1.parciales));
            sb.Append(CC.getNS("NS", c1.cce11));
            sb.Append(CC.getNS("NS", c1.ecc11));
            sb.Append(CC.getNS("NS", c1.cdc));
            sb.Append(CC.getNS("NS", c1.renova));
            sb.Append(CC.getNS("NS", c1.vu));

            // Pagos goes through its own ePagos10.getNS, in the same position in both passes.
            sb.Append(ePagos10.getNS("NS", c1.pago10));

            if (tieneEducativas) sb.Append(CC.getNS_Educativas("NS"));
            if (tieneVehiculos) sb.Append(CC.getNS_VentaVehiculos11("NS"));
            if (tieneTerceros) sb.Append(CC.getNS_PorCuentadeTerceros11("NS"));

            // The cfd/3 pair is always the first entry of schemaLocation. Complement entries are
            // appended after it, and the quote is closed further down.
            sb.Append("xsi:schemaLocation=\"http://www.sat.gob.mx/cfd/3 " +
                      "http://www.sat.gob.mx/sitio_internet/cfd/3/cfdv33.xsd");

            sb.Append(CC.getNS("S", c1.implocal));
            sb.Append(CC.getNS("S", c1.donat));
            sb.Append(CC.getNS("S", c1.nominas12));
            sb.Append(CC.getNS("S", c1.notario));
            sb.Append(CC.getNS("S", c1.ine));
            sb.Append(CC.getNS("S", c1.divisas));
            sb.Append(CC.getNS("S", c1.aerolineas));
            sb.Append(CC.getNS("S", c1.leyendas));
            sb.Append(CC.getNS("S", c1.pfic));
            sb.Append(CC.getNS("S", c1.pagoenespecie));
            sb.Append(CC.getNS("S", c1.valesdedespensa));
            sb.Append(CC.getNS("S", c1.tpe));
            sb.Append(CC.getNS("S", c1.arte));
            sb.Append(CC.getNS("S", c1.destruccion));
            sb.Append(CC.getNS("S", c1.parciales));
            sb.Append(CC.getNS("S", c1.cce11));
            sb.Append(CC.getNS("S", c1.ecc11));
            sb.Append(CC.getNS("S", c1.cdc));
            sb.Append(CC.getNS("S", c1.renova));
            sb.Append(CC.getNS("S", c1.vu));

            sb.Append(ePagos10.getNS("S", c1.pago10));

            if (tieneEducativas) sb.Append(CC.getNS_Educativas("S"));
            if (tieneVehiculos) sb.Append(CC.getNS_VentaVehiculos11("S"));
            if (tieneTerceros) sb.Append(CC.getNS_PorCuentadeTerceros11("S"));

            // Closes the schemaLocation value that was opened before the complement entries.
            sb.Append("\"\n");

            // *** Comprobante ********************************************************************
            // ************************************************************************************

            sb.Append("Version=\"3.3\" ");
            sb.Append("TipoDeComprobante=\"");
            sb.Append(c1.tipo);
            sb.Append("\" ");

            // Optional text attributes are written only when non-empty and pass through R.b.
            // Codes, certificate data and Confirmacion are appended as they are.
            if (c1.serie != "") {
                sb.Append("Serie=\"");
                sb.Append(R.b(c1.serie));
                sb.Append("\" ");
            }

            if (c1.folio != "") {
                sb.Append("Folio=\"");
                sb.Append(R.b(c1.folio));
                sb.Append("\" ");
            }

            sb.Append("Fecha=\"");
            // Fecha is always written, through R.fecha_xml, even when it still holds the 1900
            // default.
            sb.Append(R.fecha_xml(c1.fecha));
            sb.Append("\" ");

            if (c1.forma_pago != "") {
                sb.Append("FormaPago=\"");
                sb.Append(R.b(c1.forma_pago));
                sb.Append("\" ");
            }

            if (c1.cond_pago != "") {
                sb.Append("CondicionesDePago=\"");
                sb.Append(R.b(c1.cond_pago));
                sb.Append("\" ");
            }

            if (c1.metodo_pago != "") {
                sb.Append("MetodoPago=\"");
                sb.Append(R.b(c1.metodo_pago));
                sb.Append("\" ");
            }

            sb.Append("SubTotal=\"");
            // Money amounts are written through importeMon with the currency decimals. Descuento
            // is written only when above zero.
            sb.Append(importeMon(c1.subtotal, decimal_mon));
            sb.Append("\" ");

            if (c1.descuento > 0) {
                sb.Append("Descuento=\"");
                sb.Append(importeMon(c1.descuento, decimal_mon));
                sb.Append("\" ");
            }

            sb.Append("Total=\"");
            sb.Append(importeMon(c1.total, decimal_mon));
            sb.Append("\" ");

            // TipoCambio is written when above zero, using decimal ToString. A tipo_cambio of 1
            // writes "1", and 0 omits the attribute.
            if (c1.tipo_cambio > 0) {
                sb.Append("TipoCambio=\"");
                sb.Append(c1.tipo_cambio.ToString());
                sb.Append("\" ");
            }

            if (c1.moneda != "") {
                sb.Append("Moneda=\"");
                sb.Append(R.b(c1.moneda));
                sb.Append("\" ");
            }

            if (c1.lugar_expedicion != "") {
                sb.Append("LugarExpedicion=\"");
                sb.Append(R.b(c1.lugar_expedicion));
                sb.Append("\" ");
            }

            // Line breaks inside the start tag are plain whitespace between attributes, so they do
            // not change the XML.
            sb.Append("\n");

            if (c1.num_cert != "") {
                sb.Append("NoCertificado=\"");
                sb.Append(c1.num_cert);
                sb.Append("\" ");
            }

            if (c1.sello_orig != "") {
                sb.Append("Sello=\"");
                sb.Append(c1.sello_orig);
                sb.Append("\" ");
            }

            if (c1.cert != "") {
                sb.Append("\n");
                sb.Append("Certificado=\"");
                sb.Append(c1.cert);
                sb.Append("\" ");
            }

            if (c1.confirmacion != "") {
                sb.Append("\n");
                sb.Append("Confirmacion=\"");
                sb.Append(c1.confirmacion);
                sb.Append("\" ");
            }

            // Ends the Comprobante start tag. The children follow in this order: CfdiRelacionados,
            // Emisor, Receptor, Conceptos, Impuestos, Complemento.
            sb.Append(" >\n");

            // *** CDFI RELACIONADOS

            if (c1.relacionados != null) {
                // One CfdiRelacionados element is written per group, with one CfdiRelacionado per
                // UUID.
                foreach (eCfdiRelacionados33 rela in c1.relacionados) {
                    sb.Append("<cfdi:CfdiRelacionados  ");
                    sb.Append("TipoRelacion=\"");
                    sb.Append(rela.TipoRelacion);
                    sb.Append("\" >\n");

                    foreach (string u2 in rela.lrel) {
                        sb.Append("<cfdi:CfdiRelacionado UUID=\"");
                        sb.Append(u2);
                        sb.Append("\" />\n");
                    }

                    sb.Append("</cfdi:CfdiRelacionados>\n");
                }
            }

            // ******************************************************************************************
            // *** emisor

            sb.Append("<cfdi:Emisor Rfc=\"");
            // Emisor always gets Rfc, Nombre and RegimenFiscal, even when they are empty.
            sb.Append(R.b(c1.emisor_rfc));
            sb.Append("\" ");

            sb.Append("Nombre=\"");
            sb.Append(R.b(c1.emisor_nombre));
            sb.Append("\" ");

            sb.Append("RegimenFiscal=\"");
            sb.Append(c1.emisor_regimen);
            sb.Append("\" ");

            sb.Append(" />\n");

            // ******************************************************************************************
            // *** receptor

            sb.Append(
                "<cfdi:Receptor Rfc=\"");
            sb.Append(R.b(c1.receptor_rfc));
            sb.Append("\" ");

            // Nombre, ResidenciaFiscal and NumRegIdTrib are written only when non-empty, while
            // UsoCFDI is always written.
            if (c1.receptor_nombre != "") {
                sb.Append(" Nombre=\"");
                sb.Append(R.b(c1.receptor_nombre));
                sb.Append("\" ");
            }

            if (c1.receptor_ResidenciaFiscal != "") {
                sb.Append(" ResidenciaFiscal=\"");
                sb.Append(c1.receptor_ResidenciaFiscal);
                sb.Append("\" ");
            }

            if (c1.receptor_NumRegIdTrib != "") {
                sb.Append(" NumRegIdTrib=\"");
                sb.Append(c1.receptor_NumRegIdTrib);
                sb.Append("\" ");
            }

            sb.Append(" UsoCFDI=\"");
            sb.Append(c1.receptor_UsoCFDI);
            sb.Append("\" ");

            sb.Append(" />\n");

            // ******************************************************************************************
            // *** conceptos

            sb.Append(
                "<cfdi:Conceptos> \n");

            // Reset for each concept. It records whether ComplementoConcepto has been opened, so
            // that the element is opened once and closed once.
            bool tieneComplemento = false;

            foreach (eConcepto33 con in c1.conceptos) {
                tieneComplemento = false;

                sb.Append("<cfdi:Concepto Cantidad=\"");
                // Cantidad uses decimal ToString, so it keeps whatever scale the value carries,
                // unlike the importeMon amounts.
                sb.Append(con.Cantidad.ToString());
                sb.Append("\" ");

                sb.Append("ClaveUnidad=\"");
                sb.Append(con.ClaveUnidad);
                sb.Append("\" ");

                if (con.Unidad != "") {
                    sb.Append("Unidad=\"");
                    sb.Append(R.b(con.Unidad));
                    sb.Append("\" ");
                }

                sb.Append("ClaveProdServ=\"");
                sb.Append(con.ClaveProdServ);
                sb.Append("\" ");

                if (con.NoIdentificacion != "") {
                    sb.Append("NoIdentificacion=\"");
                    sb.Append(R.b(con.NoIdentificacion));
                    sb.Append("\" ");
                }

                sb.Append("Descripcion=\"");
                sb.Append(R.b(con.Descripcion));
                sb.Append("\" ");

                sb.Append("ValorUnitario=\"");
                // ValorUnitario is always written with six decimals. Importe and Descuento use the
                // currency decimals.
                sb.Append(importeMon(con.ValorUnitario, 6));
                sb.Append("\" ");

                sb.Append("Importe=\"");
                sb.Append(importeMon(con.Importe, decimal_mon));
                sb.Append("\" ");

                if (con.Descuento > 0) {
                    sb.Append("Descuento=\"");
                    sb.Append(importeMon(con.Descuento, decimal_mon));
                    sb.Append("\" ");
                }

                sb.Append("  >\n");

                if (con.impu != null && con.impu.Count > 0) {
                    // *** IMPUESTOS CONCEPTO
                    sb.Append(
                        "<cfdi:Impuestos>\n");

                    // n1 and n2 count transfers and retentions so that an empty Traslados or
                    // Retenciones element is never written.
                    int n1 = 0, n2 = 0;

                    foreach (eImpConc33 imp33 in con.impu) {
                        if (imp33.tipo == "T") n1++;

                        if (imp33.tipo == "R") n2++;
                    }

                    if (n1 > 0) {
                        sb.Append(
                            "<cfdi:Traslados>\n");

                        foreach (eImpConc33 imp33 in con.impu) {
                            if (imp33.tipo != "T") continue;

                            sb.Append("<cfdi:Traslado ");

                            sb.Append("Impuesto=\"");
                            sb.Append(imp33.Impuesto);
                            sb.Append("\" ");

                            sb.Append("Base=\"");
                            sb.Append(importeMon(imp33.Base, decimal_mon));
                            sb.Append("\" ");

                            sb.Append("TipoFactor=\"");
                            sb.Append(imp33.TipoFactor);
                            sb.Append("\" ");

                            // Exento transfers carry only Impuesto, Base and TipoFactor, without
                            // TasaOCuota or Importe.
                            if (imp33.TipoFactor != "Exento") {
                                sb.Append("TasaOCuota=\"");
                                sb.Append(imp33.TasaOCuota);
                                sb.Append("\" ");

                                sb.Append("Importe=\"");
                                sb.Append(importeMon(imp33.Importe, decimal_mon));
                                sb.Append("\" ");
                            }
                            
                            sb.Append("  />\n");
                        }

                        sb.Append(
                            "</cfdi:Traslados>\n");
                    }

                    if (n2 > 0) {
                        sb.Append(
                            "<cfdi:Retenciones>\n");

                        foreach (eImpConc33 imp33 in con.impu) {
                            if (imp33.tipo != "R") continue;

                            sb.Append("<cfdi:Retencion ");

                            sb.Append("Impuesto=\"");
                            sb.Append(imp33.Impuesto);
                            sb.Append("\" ");

                            sb.Append("Base=\"");
                            sb.Append(importeMon(imp33.Base, decimal_mon));
                            sb.Append("\" ");

                            sb.Append("TipoFactor=\"");
                            sb.Append(imp33.TipoFactor);
                            sb.Append("\" ");

                            // Concept retentions always carry TasaOCuota and Importe, with no
                            // Exento case.
                            sb.Append("TasaOCuota=\"");
                            sb.Append(imp33.TasaOCuota);
                            sb.Append("\" ");

                            sb.Append("Importe=\"");
                            sb.Append(importeMon(imp33.Importe, decimal_mon));
                            sb.Append("\" ");

                            sb.Append("  />\n");
                        }

                        sb.Append(
                            "</cfdi:Retenciones>\n");
                    }

                    sb.Append(
                        "</cfdi:Impuestos>\n");
                }

                // One InformacionAduanera element is written per stored pedimento, even an empty
                // one.
                if (con.inf_adu != null) {
                    foreach (eInf_aduanera33 ina in con.inf_adu) {
                        sb.Append("<cfdi:InformacionAduanera NumeroPedimento=\"");
                        sb.Append(R.b(ina.pedimento));
                        sb.Append("\" />\n");
                    }
                }

                // CuentaPredial is written only when R.b of the stored number is non-empty.
                if (R.b(con.predial) != "") {
                    sb.Append(
                        "<cfdi:CuentaPredial Numero=\"");
                    sb.Append(R.b(con.predial));
                    sb.Append("\" />\n");
                }

                // ComplementoConcepto is opened by the first complement present, in the order
                // vehiculo, educativas, terceros, and closed once after all three.
                if (con.veh != null) {
                    tieneComplemento = true;
                    sb.Append(
                        "<cfdi:ComplementoConcepto>\n");

                    sb.Append(CC.genXML(con.veh));
                }

                if (con.l_edu != null && con.l_edu.Count > 0) {
                    if (!tieneComplemento) {
                        sb.Append(
                            "<cfdi:ComplementoConcepto>\n");
                        tieneComplemento = true;
                    }

                    foreach (Educativas edu in con.l_edu) {
                        sb.Append(CC.genXML(edu));
                    }
                }

                if (con.terceros != null) {
                    if (!tieneComplemento) {
                        sb.Append(
                            "<cfdi:ComplementoConcepto>\n");
                        tieneComplemento = true;
                    }

                    sb.Append(CC.genXML(con.terceros));
                }

                if (tieneComplemento)
                    sb.Append(
                        "</cfdi:ComplementoConcepto>\n");

                sb.Append(
                    "</cfdi:Concepto> \n");
            }

            sb.Append(
                "</cfdi:Conceptos> \n");

            // ******************************************************************************************
            // *** impuestos

            c1.totIMPUreten = 0;
            // The totals are rebuilt from the concept taxes alone. Values loaded by lee_xml or set
            // by hand are overwritten.
            c1.totIMPUtras = 0;

            // The keys match lee_xml's check: "R|Impuesto" for retentions and
            // "T|Impuesto|TipoFactor|TasaOCuota" for transfers.
            Dictionary<string, decimal> limp8 = new Dictionary<string, decimal>();
            bool habia = false;

            foreach (eConcepto33 con2 in c1.conceptos) {
                foreach (eImpConc33 im in con2.impu) {
                    // Retentions add to totIMPUreten, and non-exempt transfers add to totIMPUtras.
                    // Exempt transfers add nothing and create no limp8 key.
                    if (im.tipo == "R") {
                        s = im.tipo + "|" + im.Impuesto;
                        sumaImp(limp8, s, im.Importe);
                        c1.totIMPUreten += im.Importe;
                    }
                    else if (im.TipoFactor != "Exento") {
                        // habia marks that at least one transfer exists. The transfer block is
                        // then written even when it totals zero, for example with zero-rate
                        // concepts. Exempt transfers stay on their concept only.
                        habia = true;
                        s = im.tipo + "|" + im.Impuesto + "|" + im.TipoFactor + "|" + im.TasaOCuota;
                        sumaImp(limp8, s, im.Importe);
                        c1.totIMPUtras += im.Importe;
                    }
                }
            }

            // impuestos is cleared and refilled from limp8, which keeps c1 consistent with the XML
            // written below.
            c1.impuestos.Clear();

            // An empty limp8 means no taxes, or only exempt transfers. No global Impuestos element
            // is written then.
            if (limp8.Count <= 0) {
                // *** no hay Impuestos
            }
            else {
                // *** Hay Impuestos

                foreach (KeyValuePair<string, decimal> kvp in limp8) {
                    eImpuestos33 imp33 = new eImpuestos33();
                    // For example, "T|002|Tasa|0.160000" splits into T, 002, Tasa and 0.160000,
                    // while "R|001" gives only two parts.
                    string[] impsArr = kvp.Key.Split(new char[] { '|' });

                    if (impsArr[0] == "R") {
                        imp33.tipo = impsArr[0];
                        imp33.Impuesto = impsArr[1];
                        imp33.Importe = kvp.Value;
                    }
                    else {
                        imp33.tipo = impsArr[0];
                        imp33.Impuesto = impsArr[1];
                        imp33.TipoFactor = impsArr[2];
                        imp33.TasaOCuota = impsArr[3];
                        imp33.Importe = kvp.Value;
                    }

                    c1.impuestos.Add(imp33);
                }

                // *** ESCRIBE XML IMPUESTOS
                sb.Append(
                    "<cfdi:Impuestos  ");

                // Retentions are written only when their total is above zero. Retention rows that
                // total zero remain in c1.impuestos but do not appear in the XML.
                if (c1.totIMPUreten > 0) {
                    sb.Append(" TotalImpuestosRetenidos=\"");
                    sb.Append(importeMon(c1.totIMPUreten, decimal_mon));
                    sb.Append("\" ");
                }

                // Transfers follow habia rather than their amount, unlike retentions, which follow
                // totIMPUreten > 0.
                if (habia) {
                    sb.Append(" TotalImpuestosTrasladados=\"");
                    sb.Append(importeMon(c1.totIMPUtras, decimal_mon));
                    sb.Append("\" ");
                }

                sb.Append(" >\n");

                if (c1.totIMPUreten > 0) {
                    sb.Append(
                        "<cfdi:Retenciones>\n");

                    // The global retention rows carry only Impuesto and Importe, matching the
                    // "R|Impuesto" key.
                    foreach (eImpuestos33 imp33 in c1.impuestos) {
                        if (imp33.tipo != "R") continue;

                        sb.Append("<cfdi:Retencion ");

                        sb.Append("Impuesto=\"");
                        sb.Append(imp33.Impuesto);
                        sb.Append("\" ");

                        sb.Append("Importe=\"");
                        sb.Append(importeMon(imp33.Importe, decimal_mon));
                        sb.Append("\" ");

                        sb.Append("  />\n");
                    }

                    sb.Append(
                        "</cfdi:Retenciones>\n");
                }

                if (habia) {
                    sb.Append(
                        "<cfdi:Traslados>\n");

                    // The global transfer rows carry Impuesto, TipoFactor, TasaOCuota and Importe,
                    // taken from the four key parts.
                    foreach (eImpuestos33 imp33 in c1.impuestos) {
                        if (imp33.tipo != "T") continue;

                        sb.Append("<cfdi:Traslado ");

                        sb.Append("Impuesto=\"");
                        sb.Append(imp33.Impuesto);
                        sb.Append("\" ");

                        sb.Append("TipoFactor=\"");
                        sb.Append(imp33.TipoFactor);
                        sb.Append("\" ");

                        string TasaOCuota = imp33.TasaOCuota;
                        // An empty rate is written as six zeros.
                        if (TasaOCuota == "") TasaOCuota = "0.000000";
                        sb.Append("TasaOCuota=\"");
                        sb.Append(TasaOCuota);
                        sb.Append("\" ");

                        sb.Append("Importe=\"");
                        sb.Append(importeMon(imp33.Importe, decimal_mon));
                        sb.Append("\" ");

                        sb.Append("  />\n");
                    }

                    sb.Append(
                        "</cfdi:Traslados>\n");
                }

                sb.Append(
                    "</cfdi:Impuestos>\n");
            }

            // The Complemento element is always written, even when no complement is present.
            sb.Append(
                "<cfdi:Complemento>\n");

            // ******************************************************************************************
            // ***  pagos

            sb.Append(ePagos10.genXML(c1.pago10));

            // ePagos10.genXML goes first, then each other complement through CC.genXML, with null
            // fields passed as they are.
            sb.Append(CC.genXML(c1.implocal));
            sb.Append(CC.genXML(c1.donat));
            sb.Append(CC.genXML(c1.nominas12));
            sb.Append(CC.genXML(c1.notario));
            sb.Append(CC.genXML(c1.ine));
            sb.Append(CC.genXML(c1.divisas));
            sb.Append(CC.genXML(c1.aerolineas));
            sb.Append(CC.genXML(c1.leyendas));
            sb.Append(CC.genXML(c1.pfic));
            sb.Append(CC.genXML(c1.pagoenespecie));
            sb.Append(CC.genXML(c1.valesdedespensa));
            sb.Append(CC.genXML(c1.tpe));
            sb.Append(CC.genXML(c1.arte));
            sb.Append(CC.genXML(c1.destruccion));
            sb.Append(CC.genXML(c1.parciales));
            sb.Append(CC.genXML(c1.cce11));
            sb.Append(CC.genXML(c1.ecc11));
            sb.Append(CC.genXML(c1.cdc));
            sb.Append(CC.genXML(c1.renova));
            sb.Append(CC.genXML(c1.vu));


            sb.Append(
                "</cfdi:Complemento>\n");

            sb.Append(
                "</cfdi:Comprobante>");

            // The text ends with the closing Comprobante tag. There is no TimbreFiscalDigital,
            // since stamped instances were refused at the start.
            return sb.ToString();
        }
    }
}
