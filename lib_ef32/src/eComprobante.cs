/*
 * Converts version 3.2 CFDI invoices to and from an eComprobante object. lee_xml parses incoming
 * XML text into the object's fields and complement lists. verifica checks and normalizes those
 * fields, and genera_xml writes them back out as XML, which gen_cadena_orig passes through a
 * compiled XSLT to get the original string. Graba writes the header to the comprobantes table and
 * then writes per-letter text rows to cadenas through pon_cadena; those rows are keyed by id, so
 * the header must be saved first. lee_xml, verifica, Graba and pon_cadena return an empty string
 * on success and a message on failure.
 */
using System;
using System.Xml;
using lib_ss;
using lib_r;
using lib_q;
using lib_complemento;
using lib_domicilio;

namespace lib_ef32
{
/// <summary>
/// Holds one invoice as public fields, which are declared at the end of the class, together with
/// the static routines that fill, check, render and save them. Complement sections start as null,
/// and null means absent until lee_xml or a caller fills them.
/// </summary>
public class eComprobante
{
public static string gen_cadena_orig(lib_ef32.eComprobante c)
{
string buf = genera_xml(c);
// An empty XML text is also reported with the "@@" prefix.
if(buf=="")return "@@ERROR Gen XML";
string buf2="",buf3="";
buf2=gen_cadena_orig_3_2(buf,out buf3);
if(buf2!="")return "@@"+buf2+"  "+buf;
return buf3;
} // gen_cadena_orig
/// <summary>
/// Applies the stylesheet compiled into the Cfdi32Xslt type to the XML text in doc and returns the
/// output through cadena. The return value is "" on success. On failure it is "Crear cadena
/// Original " plus the exception message, and cadena stays empty. A new transformer is loaded on
/// every call, and no XSLT arguments are passed.
/// </summary>
public static string gen_cadena_orig_3_2(string doc, out string cadena)
{
cadena="";
try {
System.Xml.Xsl.XslCompiledTransform transformador=new System.Xml.Xsl.XslCompiledTransform();
transformador.Load(typeof(Cfdi32Xslt));
// Reads from an in-memory string, so doc must be the full XML text, not a file path.
XmlReader r=new System.Xml.XmlTextReader(new System.IO.StringReader(doc));
System.IO.TextWriter w=new System.IO.StringWriter();
transformador.Transform(r,null,w);
cadena=w.ToString();
return "";
}catch(Exception e) {
return "Crear cadena Original "+e.Message;
}
}

/// <summary>
/// Fills c from the CFDI XML text in buf, records emp_id and user on it, and returns "" or a
/// message for the first problem found. Checks run top to bottom and stop at the first failure, so
/// c can be left partly filled. The header, emisor, receptor, conceptos and impuestos are required;
/// the Complemento and each complement inside it are optional. Concepts and transferred taxes are
/// appended to c's existing lists, so c should be a fresh object. Exceptions are reduced to a short
/// message by the handler at the end.
/// </summary>
public static string lee_xml(lib_ef32.eComprobante c, string emp_id, string user, string buf) {
XmlDocument d;
XmlNamespaceManager nsmgr;
string errtxt="";

// Empty input is rejected before any parsing is tried.
if (buf == "") return " Archivo XML vacio";
try { 
d=new XmlDocument();
// With the resolver set to null, LoadXml does not fetch external DTDs or entities referenced by
// the document.
d.XmlResolver=null;
d.LoadXml(buf);
// Every XPath query below uses these prefixes. A prefix here only has to map to the same namespace
// URI as in the document, whatever prefix the document itself uses. A query that uses an
// unregistered prefix throws, so a new complement's namespace must be added here before it is
// queried.
nsmgr=new XmlNamespaceManager(d.NameTable);
nsmgr.AddNamespace("cfdi", "http://www.sat.gob.mx/cfd/3");
nsmgr.AddNamespace("tfd", "http://www.sat.gob.mx/TimbreFiscalDigital");
nsmgr.AddNamespace("detallista", "http://www.sat.gob.mx/detallista");
nsmgr.AddNamespace("ecc", "http://www.sat.gob.mx/EstadoDeCuentaCombustible");
nsmgr.AddNamespace("ecc11", "http://www.sat.gob.mx/EstadoDeCuentaCombustible");
nsmgr.AddNamespace("donat", "http://www.sat.gob.mx/donat");
nsmgr.AddNamespace("implocal", "http://www.sat.gob.mx/implocal");
nsmgr.AddNamespace("divisas", "http://www.sat.gob.mx/divisas");
nsmgr.AddNamespace("leyendasFisc", "http://www.sat.gob.mx/leyendasFiscales");
nsmgr.AddNamespace("pfic", "http://www.sat.gob.mx/pfic");
nsmgr.AddNamespace("tpe", "http://www.sat.gob.mx/TuristaPasajeroExtranjero");
nsmgr.AddNamespace("spei", "http://www.sat.gob.mx/spei");
nsmgr.AddNamespace("registrofiscal", "http://www.sat.gob.mx/registrofiscal");
nsmgr.AddNamespace("pagoenespecie", "http://www.sat.gob.mx/pagoenespecie");
nsmgr.AddNamespace("nomina", "http://www.sat.gob.mx/nomina");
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
nsmgr.AddNamespace("cce", "http://www.sat.gob.mx/ComercioExterior");
nsmgr.AddNamespace("cce11", "http://www.sat.gob.mx/ComercioExterior11");
nsmgr.AddNamespace("ecb", "http://www.sat.gob.mx/ecb");
nsmgr.AddNamespace("ventavehiculos", "http://www.sat.gob.mx/ventavehiculos");
nsmgr.AddNamespace("iedu", "http://www.sat.gob.mx/iedu");
nsmgr.AddNamespace("terceros", "http://www.sat.gob.mx/terceros");
nsmgr.AddNamespace("aieps", "http://www.sat.gob.mx/acreditamiento");

errtxt="";
// The root must be cfdi:Comprobante in the version 3 namespace. Anything else ends parsing before
// c is changed.
XmlNode nodo_cfdi=d.SelectSingleNode("/cfdi:Comprobante", nsmgr);
if(nodo_cfdi==null)return "No hay Nodo Comprobante";
c.emp_id=emp_id;
c.user=user;
c.tipo = R.xml4("tipoDeComprobante",nodo_cfdi);
c.version = R.xml4("version", nodo_cfdi);
// Only the exact text "3.2" is accepted, so another version or a missing attribute stops here. By
// that point c.tipo has already been set.
if(c.version!="3.2")return "CFDI no es version 3.2";
c.serie = R.xml4("serie", nodo_cfdi);
c.folio = R.xml4("folio", nodo_cfdi);
string fec= R.xml4("fecha", nodo_cfdi);
if(fec=="")return "No viene Fecha";
try {DateTime.TryParse(fec,out c.fecha);}
catch(Exception){return "Fecha del CFDI invalida: "+fec;}
if(c.fecha.Year==1900)return "Fecha del CFDI Invalida: "+fec;
// Amounts are converted with Q.tod but are not compared with each other here. verifica is where
// subtotal, discount, taxes and total are reconciled.
c.forma_pago = R.xml4("formaDePago"  , nodo_cfdi);
c.cond_pago = R.xml4("condicionesDePago", nodo_cfdi);
c.metodo_pago = R.xml4("metodoDePago", nodo_cfdi);
c.desc_motivo = R.xml4("motivoDescuento",nodo_cfdi);
c.moneda = R.xml4("Moneda", nodo_cfdi);
c.tipo_cambio= Q.tod(R.xml4("TipoCambio", nodo_cfdi));
c.subtotal = Q.tod(R.xml4("subTotal", nodo_cfdi));
c.descuento= Q.tod(R.xml4("descuento", nodo_cfdi));
c.total = Q.tod(R.xml4("total", nodo_cfdi));
c.num_cert = R.xml4("noCertificado", nodo_cfdi);
c.sello_orig = R.xml4("sello", nodo_cfdi);
c.cert = R.xml4("certificado", nodo_cfdi);
c.lugar_exp = R.xml4("LugarExpedicion", nodo_cfdi);
c.num_cta_pago= R.xml4("NumCtaPago", nodo_cfdi);

// The original-folio fields are optional. The date is parsed only when its attribute is present;
// otherwise ffo_fecha keeps its initial value. The amount is converted whatever it holds.
c.ffo_uuid = R.xml4("FolioFiscalOrig", nodo_cfdi);
string ffo_fecha = R.xml4("FechaFolioFiscalOrig", nodo_cfdi);
if(ffo_fecha!=""){
 try{DateTime dt;DateTime.TryParse(ffo_fecha,out dt);}
 catch(Exception){return "Fecha del Folio Fiscal Original invalida: "+ffo_fecha;}
 c.ffo_fecha = R.str_dt(ffo_fecha);
}
c.ffo_monto = Q.tod(R.xml4("MontoFolioFiscalOrig", nodo_cfdi));

XmlNodeList lista = null;

// Emisor and its rfc are required, and the RFC is stored upper-cased.
XmlNode nodo1 = nodo_cfdi.SelectSingleNode(@"./cfdi:Emisor", nsmgr);
if(nodo1==null)return "NO hay Emisor";
c.emisor_rfc = R.xml4("rfc", nodo1).ToUpper();
if(c.emisor_rfc=="")return "No hay RFC  Emisor";
c.emisor_nom = R.xml4("nombre", nodo1);
XmlNode nodo2;
// Both emisor addresses are optional. When a node is missing, the field keeps the eDomicilio it
// already had (an empty one on a new object). When the node is present, a fresh eDomicilio
// replaces it.
nodo2 = nodo1.SelectSingleNode(@"./cfdi:DomicilioFiscal", nsmgr);
if(nodo2!=null){
 c.emisor_dom1= new lib_complemento.eDomicilio();
 c.emisor_dom1.calle = R.xml4("calle", nodo2);
 c.emisor_dom1.noExterior = R.xml4("noExterior", nodo2);
 c.emisor_dom1.noInterior = R.xml4("noInterior", nodo2);
 c.emisor_dom1.colonia = R.xml4("colonia", nodo2);
 c.emisor_dom1.localidad = R.xml4("localidad", nodo2);
 c.emisor_dom1.referencia = R.xml4("referencia", nodo2);
 c.emisor_dom1.municipio = R.xml4("municipio", nodo2);
 c.emisor_dom1.estado = R.xml4("estado", nodo2);
 c.emisor_dom1.pais = R.xml4("pais", nodo2);
 c.emisor_dom1.cp = R.xml4("codigoPostal", nodo2);
}
nodo2 = nodo1.SelectSingleNode(@"./cfdi:ExpedidoEn", nsmgr);
if(nodo2!=null){
 c.emisor_dom2= new lib_complemento.eDomicilio();
 c.emisor_dom2.calle = R.xml4("calle", nodo2);
 c.emisor_dom2.noExterior = R.xml4("noExterior", nodo2);
 c.emisor_dom2.noInterior = R.xml4("noInterior", nodo2);
 c.emisor_dom2.colonia = R.xml4("colonia", nodo2);
 c.emisor_dom2.localidad = R.xml4("localidad", nodo2);
 c.emisor_dom2.referencia = R.xml4("referencia", nodo2);
 c.emisor_dom2.municipio = R.xml4("municipio", nodo2);
 c.emisor_dom2.estado = R.xml4("estado", nodo2);
 c.emisor_dom2.pais = R.xml4("pais", nodo2);
 c.emisor_dom2.cp = R.xml4("codigoPostal", nodo2);
}
// Each RegimenFiscal overwrites c.regimen, so with several entries the last one in document order
// wins. With none, regimen keeps its value, and verifica later rejects it if it is empty.
lista = nodo1.SelectNodes(@"./cfdi:RegimenFiscal", nsmgr);
if(lista==null)return "NO viene Regimen Fiscal";
foreach(XmlNode nodo in lista){
 c.regimen = R.xml4("Regimen", nodo);
} // foreach

// Receptor and its rfc are required. Its name and Domicilio are optional, as in the emisor block.
nodo1 = nodo_cfdi.SelectSingleNode(@"./cfdi:Receptor", nsmgr);
if(nodo1==null)return "NO hay Receptor";
c.receptor_rfc= R.xml4("rfc", nodo1).ToUpper();
if(c.receptor_rfc=="")return "No hay RFC  Receptor";
c.receptor_nom= R.xml4("nombre",nodo1);
nodo2 = nodo1.SelectSingleNode(@"./cfdi:Domicilio", nsmgr);
if(nodo2!=null){
 c.receptor_dom= new lib_complemento.eDomicilio();
 c.receptor_dom.calle     = R.xml4("calle",nodo2);
 c.receptor_dom.noExterior= R.xml4("noExterior",nodo2);
 c.receptor_dom.noInterior= R.xml4("noInterior",nodo2);
 c.receptor_dom.colonia   = R.xml4("colonia",nodo2);
 c.receptor_dom.localidad = R.xml4("localidad",nodo2);
 c.receptor_dom.referencia= R.xml4("referencia",nodo2);
 c.receptor_dom.municipio = R.xml4("municipio",nodo2);
 c.receptor_dom.estado    = R.xml4("estado",nodo2);
 c.receptor_dom.pais      = R.xml4("pais",nodo2);
 c.receptor_dom.cp        = R.xml4("codigoPostal",nodo2);
} // if nodo2
// Concepts are numbered from 1 in document order into partida. That number is used in later error
// messages, e.g. a third Concepto without a description gives "No viene descripcion en concepto
// 3". cantidad, descripcion, valorUnitario and importe must all be present, but only the
// description message carries the line number.
lista = nodo_cfdi.SelectNodes(@"./cfdi:Conceptos/cfdi:Concepto", nsmgr);
if(lista==null)return "No viene Conceptos";
int num=0;
foreach(XmlNode nodo in lista) {
 num++;
 eConcepto cp=new eConcepto();
 cp.partida=num;
 cp.cantidad= Q.tod(R.xml4("cantidad",nodo));
 if(R.xml4("cantidad",nodo)=="")return "No viene cantidad en concepto";
 cp.um= R.xml4("unidad",nodo);
 cp.identificacion= R.xml4("noIdentificacion",nodo);
 cp.descripcion= R.xml4("descripcion",nodo);
 if(cp.descripcion=="")return "No viene descripcion en concepto  "+num;
 if(R.xml4("valorUnitario",nodo)=="")return "No viene valorUnitario en concepto";
 cp.valor_unit= Q.tod(R.xml4("valorUnitario",nodo));
 if(R.xml4("importe",nodo)=="")return "No viene importe en concepto";
 cp.importe= Q.tod(R.xml4("importe",nodo));
 // CuentaPredial is optional, and only the first one under the concept is read.
 nodo1=nodo.SelectSingleNode("./cfdi:CuentaPredial", nsmgr);
 if(nodo1!=null){
  cp.predial= R.xml4("numero",nodo1);
 }
 // Only the first educational complement inside ComplementoConcepto is read. Its CURP must pass
 // R.valida_CURP, and rfcPago is checked with R.valida_RFC only when given. l_edu is created on
 // first use, so it stays null for other concepts. genera_xml relies on that null test when
 // deciding whether to declare the educational namespace.
 nodo2 = nodo.SelectSingleNode(@"./cfdi:ComplementoConcepto", nsmgr);
 if(nodo2!=null){
   nodo1=nodo2.SelectSingleNode("./iedu:instEducativas", nsmgr);
   if(nodo1!=null){
    lib_complemento.Educativas z=new lib_complemento.Educativas();
    z.nombreAlumno = R.xml4("nombreAlumno",nodo1);
    z.CURP         = R.xml4("CURP",nodo1);
    z.nivelEducativo   = R.xml4("nivelEducativo", nodo1);
    z.autRVOE     = R.xml4("autRVOE",nodo1);
    z.rfcPago    = R.xml4("rfcPago",nodo1);
    if(!R.valida_CURP(z.CURP))return "Error Partida "+cp.partida+"  CURP "+z.CURP+"  invalida";
    if(z.rfcPago!=""){
     if(!R.valida_RFC(z.rfcPago))return "Error Partida "+cp.partida+"  RFC  "+z.rfcPago+"  invalida";
    }
    if(cp.l_edu==null)cp.l_edu=new System.Collections.Generic.List<lib_complemento.Educativas>();
    cp.l_edu.Add(z);
   }
 }
 c.conceptos.Add(cp);
} // foreach
// The Impuestos node is required even when it carries no taxes. Retentions accept only IVA or ISR,
// and each sets its own field, so a repeated IVA entry replaces the earlier amount instead of
// adding to it. Any other key aborts with a message.
nodo1   = nodo_cfdi.SelectSingleNode(@"./cfdi:Impuestos", nsmgr);
if(nodo1==null)return "NO hay Nodo Impuestos";
decimal total_reten = 0;
decimal total_trasla= 0;
decimal importe=0;
decimal tasa=0;
string clave="";
lista = nodo1.SelectNodes(@"./cfdi:Retenciones/cfdi:Retencion", nsmgr);
if(lista!=null)foreach(XmlNode nodo in lista) {
 clave= R.xml4("impuesto",nodo);
 importe= Q.tod(R.xml4("importe",nodo));
 switch(clave){
  case "IVA": c.iva_reten=importe;break;
  case "ISR": c.isr_reten=importe;break;
  default: return "Error clave Impuestos retenidos: "+clave;
 } // switch
 total_reten+=importe;
}
// Transferred taxes accept IVA or IEPS and are appended one per node with rate and amount, in
// document order. Any other key aborts with a message.
lista = nodo1.SelectNodes(@"./cfdi:Traslados/cfdi:Traslado", nsmgr);
if(lista!=null)foreach(XmlNode nodo in lista) {
 clave= R.xml4("impuesto",nodo);
 tasa= Q.tod(R.xml4("tasa",nodo));
 importe= Q.tod(R.xml4("importe",nodo));
 switch(clave){
  case "IVA": break;
  case "IEPS": break;
  default: return "Error clave impuestos traspadados: "+clave;
 } // switch
 lib_ef32.eImpuestosTras z=new lib_ef32.eImpuestosTras();
 z.clave=clave;
 z.tasa=tasa;
 z.importe=importe;
 c.impuestos.Add(z);
 total_trasla+=importe;
}
// A document without Complemento is accepted as complete; c then gets no stamp data and no
// complement lists.
XmlNode nodo_comple = nodo_cfdi.SelectSingleNode("./cfdi:Complemento", nsmgr);  
if(nodo_comple==null)return "";
 XmlNodeList listaZ=null;
 lib_complemento.eIMPLocal il;
 lib_complemento.Donatarias di;
 lib_complemento.eDescInmueble di1;
 lib_complemento.eAdquiriente ep;
 lib_complemento.IneEntidad ie;
 // The stamp must be version 1.0, and its UUID is stored upper-cased. If the converted stamp date
 // has year 1900, the current local time is used instead.
 nodo1 = nodo_comple.SelectSingleNode("./tfd:TimbreFiscalDigital", nsmgr);
 if(nodo1!=null){
  if(R.xml4("version",nodo1)!="1.0")return "Version de TimbreFiscal no es 1.0";
  c.uuid= R.xml4("UUID",nodo1).ToUpper();
  c.fecha_timbre= R.str_dt(R.xml4("FechaTimbrado",nodo1));
  if(c.fecha_timbre.Year==1900)c.fecha_timbre=DateTime.Now;
  c.serie_sat = R.xml4("noCertificadoSAT",nodo1);
  c.sello_sat = R.xml4("selloSAT",nodo1);
 }
 // Local taxes become eIMPLocal entries tagged "R" (retained) or "T" (transferred). verifica uses
 // that tag to subtract the first kind and add the second when checking the total. An entry
 // without its tax name aborts. The list is created on first use, so it stays null when the node
 // has no entries.
 nodo1 = nodo_comple.SelectSingleNode("./implocal:ImpuestosLocales", nsmgr);
 if(nodo1!=null){
  listaZ=nodo1.SelectNodes("./implocal:RetencionesLocales", nsmgr);
  if(listaZ!=null)foreach(XmlNode nodoZ in listaZ){
   il=new lib_complemento.eIMPLocal();
   il.tipo="R";
   il.clave= R.xml4("ImpLocRetenido",nodoZ);
   il.tasa= Q.tod(R.xml4("TasadeRetencion",nodoZ));
   il.importe= Q.tod(R.xml4("Importe",nodoZ));
   if(il.clave=="")return "Impuesto Local Retenido invalido";
   if(c.implocal==null)c.implocal=new System.Collections.Generic.List
                                    <lib_complemento.eIMPLocal>();
   c.implocal.Add(il);
  }
  listaZ=nodo1.SelectNodes("./implocal:TrasladosLocales", nsmgr);
  if(listaZ!=null)foreach(XmlNode nodoZ in listaZ){
   il=new lib_complemento.eIMPLocal();
   il.tipo="T";
   il.clave= R.xml4("ImpLocTrasladado",nodoZ);
   il.tasa= Q.tod(R.xml4("TasadeTraslado",nodoZ));
   il.importe= Q.tod(R.xml4("Importe",nodoZ));
   if(il.clave=="")return "Impuesto Local Traslado invalido";
   if(c.implocal==null)c.implocal=new System.Collections.Generic.List
                                    <lib_complemento.eIMPLocal>();
   c.implocal.Add(il);
  }
 }
 // Only the first Donatarias node is read, but it is stored in a list created on demand.
 nodo1 = nodo_comple.SelectSingleNode("./donat:Donatarias", nsmgr);
 if(nodo1!=null){
  di = new lib_complemento.Donatarias();
  di.noAutorizacion= R.xml4("noAutorizacion",nodo1);
  di.fechaAutorizacion = Q.str_dt(R.xml4("fechaAutorizacion",nodo1));
  di.leyenda = R.xml4("leyenda", nodo1);
  if(c.donat==null)c.donat= 
           new System.Collections.Generic.List
                           <lib_complemento.Donatarias>();
  c.donat.Add(di);
 }
 // Reads NotariosPublicos into a new object and appends directly to its inmuebles, enajenantes and
 // adquirientes lists, so NotariosPublicos must create those lists itself. Each subsection is
 // optional, and only the first node of each is read.
 nodo1 = nodo_comple.SelectSingleNode("./notariospublicos:NotariosPublicos", nsmgr);
 if(nodo1!=null){
  c.notario = new lib_complemento.NotariosPublicos();
  nodo2= nodo1.SelectSingleNode("./notariospublicos:DescInmuebles", nsmgr);
  if(nodo2!=null){
   listaZ=nodo2.SelectNodes("./notariospublicos:DescInmueble", nsmgr);
   if(listaZ!=null)foreach(XmlNode nodoZ in listaZ){
    di1 = new lib_complemento.eDescInmueble();
    di1.TipoInmueble = R.xml4("TipoInmueble",nodoZ);
    di1.Calle        = R.xml4("Calle",nodoZ);
    di1.NoExterior   = R.xml4("NoExterior",nodoZ);
    di1.NoInterior   = R.xml4("NoInterior",nodoZ);
    di1.Colonia      = R.xml4("Colonia",nodoZ);
    di1.Localidad    = R.xml4("Localidad",nodoZ);
    di1.Referencia   = R.xml4("Referencia",nodoZ);
    di1.Municipio    = R.xml4("Municipio",nodoZ);
    di1.Estado       = R.xml4("Estado",nodoZ);
    di1.Pais         = R.xml4("Pais",nodoZ);
    di1.CodigoPostal = R.xml4("CodigoPostal",nodoZ);
    c.notario.lista_inmuebles.Add(di1);
   }
  }
  nodo2= nodo1.SelectSingleNode("./notariospublicos:DatosOperacion", nsmgr);
  if(nodo2!=null){
   c.notario.do_NumInstrumentoNotarial= R.xml4("NumInstrumentoNotarial",nodo2);
   c.notario.do_FechaInstNotarial= R.xml4("FechaInstNotarial",nodo2);
   c.notario.do_MontoOperacion= Q.tod(R.xml4("MontoOperacion",nodo2));
   c.notario.do_Subtotal= Q.tod(R.xml4("Subtotal",nodo2));
   c.notario.do_IVA= Q.tod(R.xml4("IVA",nodo2));
  }
  nodo2= nodo1.SelectSingleNode("./notariospublicos:DatosNotario", nsmgr);
  if(nodo2!=null){
   c.notario.dn_CURP= R.xml4("CURP",nodo2);
   c.notario.dn_NumNotaria= R.xml4("NumNotaria",nodo2);
   c.notario.dn_EntidadFederativa= R.xml4("EntidadFederativa",nodo2);
   c.notario.dn_Adscripcion= R.xml4("Adscripcion",nodo2);
  }
  // If CoproSocConyugalE is "NO" in any letter case, the single-person nodes are read and each
  // gets Porcentaje 100. Any other value reads the co-ownership list, where each person carries
  // its own Porcentaje; e.g. two DatosEnajenanteCopSC nodes with 60 and 40 give two entries of 60
  // and 40. Buyers below follow the same rule and use the same eAdquiriente type.
  nodo2= nodo1.SelectSingleNode("./notariospublicos:DatosEnajenante", nsmgr);
  if(nodo2!=null){
   c.notario.de_CoproSocConyugalE= R.xml4("CoproSocConyugalE",nodo2);
   if(c.notario.de_CoproSocConyugalE.ToUpper()=="NO"){
    listaZ=nodo2.SelectNodes("./notariospublicos:DatosUnEnajenante", nsmgr);
    if(listaZ!=null)foreach(XmlNode nodoZ in listaZ){
     ep = new lib_complemento.eAdquiriente();
     ep.Nombre = R.xml4("Nombre",nodoZ);
     ep.ApellidoPaterno = R.xml4("ApellidoPaterno",nodoZ);
     ep.ApellidoMaterno = R.xml4("ApellidoMaterno",nodoZ);
     ep.RFC = R.xml4("RFC",nodoZ);
     ep.CURP = R.xml4("CURP",nodoZ);
     ep.Porcentaje = 100;
     c.notario.lista_enajenantes.Add(ep);
    }
   } // no
   else {
    listaZ=nodo2.SelectNodes("./notariospublicos:DatosEnajenantesCopSC/notariospublicos:DatosEnajenanteCopSC", nsmgr);
    if(listaZ!=null)foreach(XmlNode nodoZ in listaZ){
     ep = new lib_complemento.eAdquiriente();
     ep.Nombre = R.xml4("Nombre",nodoZ);
     ep.ApellidoPaterno = R.xml4("ApellidoPaterno",nodoZ);
     ep.ApellidoMaterno = R.xml4("ApellidoMaterno",nodoZ);
     ep.RFC = R.xml4("RFC",nodoZ);
     ep.CURP = R.xml4("CURP",nodoZ);
     ep.Porcentaje = Q.tod(R.xml4("Porcentaje",nodoZ));
     c.notario.lista_enajenantes.Add(ep);
    }
   }
  }
  nodo2= nodo1.SelectSingleNode("./notariospublicos:DatosAdquiriente", nsmgr);
  if(nodo2!=null){
   c.notario.da_CoproSocConyugalE= R.xml4("CoproSocConyugalE",nodo2);
   if(c.notario.da_CoproSocConyugalE.ToUpper()=="NO"){
    listaZ=nodo2.SelectNodes("./notariospublicos:DatosUnAdquiriente", nsmgr);
    if(listaZ!=null)foreach(XmlNode nodoZ in listaZ){
     ep = new lib_complemento.eAdquiriente();
     ep.Nombre = R.xml4("Nombre",nodoZ);
     ep.ApellidoPaterno = R.xml4("ApellidoPaterno",nodoZ);
     ep.ApellidoMaterno = R.xml4("ApellidoMaterno",nodoZ);
     ep.RFC = R.xml4("RFC",nodoZ);
     ep.CURP = R.xml4("CURP",nodoZ);
     ep.Porcentaje = 100;
     c.notario.lista_adquirientes.Add(ep);
    }
   } // NO
   else {
    listaZ=nodo2.SelectNodes("./notariospublicos:DatosAdquirientesCopSC/notariospublicos:DatosAdquirienteCopSC", nsmgr);
    if(listaZ!=null)foreach(XmlNode nodoZ in listaZ){
     ep = new lib_complemento.eAdquiriente();
     ep.Nombre = R.xml4("Nombre",nodoZ);
     ep.ApellidoPaterno = R.xml4("ApellidoPaterno",nodoZ);
     ep.ApellidoMaterno = R.xml4("ApellidoMaterno",nodoZ);
     ep.RFC = R.xml4("RFC",nodoZ);
     ep.CURP = R.xml4("CURP",nodoZ);
     ep.Porcentaje = Q.tod(R.xml4("Porcentaje",nodoZ));
     c.notario.lista_adquirientes.Add(ep);
    }
   }
  }
 }
 // Payroll 1.2 is parsed before payroll 1.1. A non-empty message from either helper ends lee_xml
 // with that message.
 listaZ=nodo_comple.SelectNodes("./nomina12:Nomina", nsmgr);
 if(listaZ!=null) {
  errtxt="";
  errtxt=complementoNomina12(nodo_cfdi, listaZ, nsmgr, c);
  if(errtxt!="")return errtxt;
 }  
 listaZ=nodo_comple.SelectNodes("./nomina:Nomina", nsmgr);
 if(listaZ!=null) {
  errtxt="";
  errtxt=complementoNomina11(nodo_cfdi, listaZ, nsmgr, c);
  if(errtxt!="")return errtxt;
 }  
 // Reads the INE data. contaOrd comes from the INE node itself. For each Entidad, up to three
 // Contabilidad ids go into conta1, conta2 and conta3 in document order; a fourth or later one is
 // not stored.
 nodo1 = nodo_comple.SelectSingleNode("./ine:INE ", nsmgr);
 if(nodo1!=null){
  c.ine=new Ine();
  c.ine.version= R.xml4("Version",nodo1);
  c.ine.proceso= R.xml4("TipoProceso",nodo1);
  c.ine.comite = R.xml4("TipoComite", nodo1);
  c.ine.contaOrd= Q.toi(R.xml4("IdContabilidad",nodo1));
  listaZ=nodo1.SelectNodes("./ine:Entidad", nsmgr);
  if(listaZ!=null)foreach(XmlNode nodoZ in listaZ){
   ie=new IneEntidad();
   ie.estado = R.xml4("ClaveEntidad",nodoZ);
   ie.ambito= R.xml4("Ambito",nodoZ);
   listaZ=nodoZ.SelectNodes("./ine:Contabilidad", nsmgr);
   int cuantasC=0;
   if(listaZ!=null)foreach(XmlNode nodoZZ in listaZ){
    cuantasC++;
    switch(cuantasC){
     case 1: ie.conta1=Q.toi(R.xml4("IdContabilidad",nodoZZ));break;
     case 2: ie.conta2=Q.toi(R.xml4("IdContabilidad",nodoZZ));break;
     case 3: ie.conta3=Q.toi(R.xml4("IdContabilidad",nodoZZ));break;
    }
   }
   c.ine.entidades.Add(ie);
  }
 } //ine
 // The remaining complements are not parsed into objects. Each one found stores its name in
 // tipoComple and its raw XML in txtComple. These checks run in sequence and each overwrites the
 // previous pair, so with several such complements only the last one in this order remains. The
 // detallista text is also copied to c.detallista, which genera_xml writes back verbatim.
 nodo1 = nodo_comple.SelectSingleNode("./detallista:detallista", nsmgr);
 if(nodo1!=null){
  c.tipoComple="detallista";
  c.txtComple=nodo1.OuterXml;
  c.detallista=c.txtComple;
 } // detallista
 nodo1 = nodo_comple.SelectSingleNode("./spei:spei", nsmgr);
 if(nodo1!=null){
  c.tipoComple="spei";
  c.txtComple=nodo1.OuterXml;
 } // spei
 nodo1 = nodo_comple.SelectSingleNode("./decreto:renovacionysustitucionvehiculos", nsmgr);
 if(nodo1!=null){
  c.tipoComple="renovacionysustitucionvehiculos";
  c.txtComple=nodo1.OuterXml;
 } // renovacionysustitucionvehiculos
 nodo1 = nodo_comple.SelectSingleNode("./consumodecombustibles:ConsumoDeCombustibles", nsmgr);
 if(nodo1!=null){
  c.tipoComple="ConsumoDeCombustibles";
  c.txtComple=nodo1.OuterXml;
 } // ConsumoDeCombustibles
 nodo1 = nodo_comple.SelectSingleNode("./ecc11:EstadoDeCuentaCombustible", nsmgr);
 if(nodo1!=null){
  c.tipoComple="EstadoDeCuentaCombustible11";
  c.txtComple=nodo1.OuterXml;
 } // EstadoDeCuentaCombustible
 nodo1 = nodo_comple.SelectSingleNode("./ecc:EstadoDeCuentaCombustible", nsmgr);
 if(nodo1!=null){
  c.tipoComple="EstadoDeCuentaCombustible11";
  c.txtComple=nodo1.OuterXml;
 } // EstadoDeCuentaCombustible
 nodo1 = nodo_comple.SelectSingleNode("./divisas:Divisas", nsmgr);
 if(nodo1!=null){
  c.tipoComple="Divisas";
  c.txtComple=nodo1.OuterXml;
 } // Divisas
 nodo1 = nodo_comple.SelectSingleNode("./aerolineas:Aerolineas", nsmgr);
 if(nodo1!=null){
  c.tipoComple="Aerolineas";
  c.txtComple=nodo1.OuterXml;
 } // Aerolineas
 nodo1 = nodo_comple.SelectSingleNode("./leyendasFisc:LeyendasFiscales", nsmgr);
 if(nodo1!=null){
  c.tipoComple="LeyendasFisc";
  c.txtComple=nodo1.OuterXml;
 } // LeyendasFisc
 nodo1 = nodo_comple.SelectSingleNode("./pfic:PFintegranteCoordinado", nsmgr);
 if(nodo1!=null){
  c.tipoComple="PFintegranteCoordinado";
  c.txtComple=nodo1.OuterXml;
 } // PFintegranteCoordinado
 nodo1 = nodo_comple.SelectSingleNode("./registrofiscal:CFDIRegistroFiscal", nsmgr);
 if(nodo1!=null){
  c.tipoComple="CFDIRegistroFiscal";
  c.txtComple=nodo1.OuterXml;
 } // CFDIRegistroFiscal
 nodo1 = nodo_comple.SelectSingleNode("./pagoenespecie:PagoEnEspecie", nsmgr);
 if(nodo1!=null){ 
  c.tipoComple="PagoEnEspecie";
  c.txtComple=nodo1.OuterXml;
 } // PagoEnEspecie
 nodo1 = nodo_comple.SelectSingleNode("./valesdedespensa:ValesDeDespensa", nsmgr);
 if(nodo1!=null){
  c.tipoComple="ValesDeDespensa";
  c.txtComple=nodo1.OuterXml;
 } // ValesDeDespensa
 nodo1 = nodo_comple.SelectSingleNode("./tpe:TuristaPasajeroExtranjero", nsmgr);
 if(nodo1!=null){
  c.tipoComple="TuristaPasajeroExtranjero";
  c.txtComple=nodo1.OuterXml;
 } // TuristaPasajeroExtranjero
 nodo1 = nodo_comple.SelectSingleNode("./obrasarte:obrasarteantiguedades", nsmgr);
 if(nodo1!=null){
  c.tipoComple="ObrasArteAntiguedades";
  c.txtComple=nodo1.OuterXml;
 } // ObrasArteAntiguedades
 nodo1 = nodo_comple.SelectSingleNode("./destruccion:certificadodedestruccion", nsmgr);
 if(nodo1!=null){
  c.tipoComple="CertificadoDestruccionVehiculo";
  c.txtComple=nodo1.OuterXml;
 } // CertificadoDestruccionVehiculo
 nodo1 = nodo_comple.SelectSingleNode("./servicioparcial:parcialesconstruccion", nsmgr);
 if(nodo1!=null){
  c.tipoComple="ParcialesConstruccion";
  c.txtComple=nodo1.OuterXml;
 } // ParcialesConstruccion
 // Commerce 1.0 and 1.1 are matched through different namespaces and are told apart by the version
 // text stored in tipoComple.
 nodo1 = nodo_comple.SelectSingleNode("./cce:ComercioExterior", nsmgr);
 if(nodo1!=null){
  c.tipoComple="ComercioExterior 1.0";
  c.txtComple=nodo1.OuterXml;
 } // ComercioExterior
 nodo1 = nodo_comple.SelectSingleNode("./cce11:ComercioExterior", nsmgr);
 if(nodo1!=null){
  c.tipoComple="ComercioExterior 1.1";
  c.txtComple=nodo1.OuterXml;
 } // ComercioExterior
 nodo1 = nodo_comple.SelectSingleNode("./vehiculousado:VehiculoUsado", nsmgr);
 if(nodo1!=null){
  c.tipoComple="VehiculoUsado";
  c.txtComple=nodo1.OuterXml;
 } // VehiculoUsado
 
return "";
} catch(Exception e) {
// Cuts the exception text down to its message. Everything from the first " at System" (the start
// of the stack trace) is dropped, then everything up to the first colon (the type name). E.g.
// "System.FormatException: bad value\r\n   at System.Number..." becomes " bad value\r\n  ". If no
// frame begins with System, the trace is kept.
string t=e.ToString();
int w=t.IndexOf(" at System");
if(w<0)w=t.Length;
t=t.Substring(0,w);
w=t.IndexOf(":");
if(w > 0)t=t.Substring(w+1);
	return t;
}
} //lee_xml
/// <summary>
/// Appends one Nomina11 per payroll 1.1 node to c.nominas, creating the list if needed. It reads
/// header attributes and the Percepciones, Deducciones, Incapacidades and HorasExtras groups. Each
/// entry is added to the list before it is filled. The Clear calls require Nomina11 to create those
/// four lists itself. Nothing is validated here and the method returns "". Exceptions propagate to
/// lee_xml's handler.
/// </summary>
private static string complementoNomina11(XmlNode nodo_cfdi, XmlNodeList listaZ, XmlNamespaceManager nsmgr, eComprobante c)
{
 XmlNodeList lista=null;
 int cuantos=0;
 lib_complemento.Nomina11 fac=null;
 if(c.nominas==null)c.nominas=new System.Collections.Generic.List<lib_complemento.Nomina11>();
 foreach(XmlNode nodo in listaZ) {
  cuantos++;
  fac=new lib_complemento.Nomina11();
  c.nominas.Add(fac);
  fac.RegistroPatronal= R.xml4("RegistroPatronal",nodo);
  fac.NumEmpleado= R.xml4("NumEmpleado",nodo);
  fac.CURP= R.xml4("CURP",nodo);
  fac.TipoRegimen = R.xml4("TipoRegimen",nodo);
  fac.NumSeguridadSocial= R.xml4("NumSeguridadSocial",nodo);
  // Dates and numbers are converted with Q.str_dt, Q.tod and Q.toi, none of which report a bad
  // value back to this method.
  fac.FechaPago= Q.str_dt(R.xml4("FechaPago",nodo));
  fac.FechaInicialPago= Q.str_dt(R.xml4("FechaInicialPago",nodo));
  fac.FechaFinalPago= Q.str_dt(R.xml4("FechaFinalPago",nodo));
  fac.NumDiasPagados = Q.tod( R.xml4("NumDiasPagados",nodo));
  fac.Departamento= R.xml4("Departamento",nodo);
  fac.CLABE= R.xml4("CLABE",nodo);
  fac.Banco= R.xml4("Banco",nodo);
  fac.FechaInicioRelLaboral= Q.str_dt(R.xml4("FechaInicioRelLaboral",nodo));
  fac.Antiguedad= Q.toi(R.xml4("Antiguedad",nodo));
  fac.Puesto= R.xml4("Puesto",nodo);
  fac.TipoContrato= R.xml4("TipoContrato",nodo);
  fac.TipoJornada= R.xml4("TipoJornada",nodo);
  fac.PeriodicidadPago= R.xml4("PeriodicidadPago",nodo);
  fac.SalarioBaseCotApor= Q.tod(R.xml4("SalarioBaseCotApor",nodo));
  fac.RiesgoPuesto= R.xml4("RiesgoPuesto",nodo);
  fac.SalarioDiarioIntegrado= Q.tod(R.xml4("SalarioDiarioIntegrado",nodo));
  fac.percepciones.Clear();
  // A group's totals are read only when its node exists. Otherwise the totals keep the values of a
  // new Nomina11, and the detail list stays empty after the Clear.
  XmlNode nodo1=nodo.SelectSingleNode("./nomina:Percepciones", nsmgr);
  if(nodo1!=null){
   fac.Perc_TotalGravado= Q.tod(R.xml4("TotalGravado",nodo1));
   fac.Perc_TotalExento= Q.tod(R.xml4("TotalExento",nodo1));
   lista = nodo1.SelectNodes("./nomina:Percepcion", nsmgr);
   if(lista!=null)foreach(XmlNode nodo2 in lista) {
    lib_complemento.ePercepcion pe=new lib_complemento.ePercepcion();
    pe.TipoPercepcion=Q.toi( R.xml4("TipoPercepcion",nodo2));
    pe.Clave= R.xml4("Clave",nodo2);
    pe.Concepto= R.xml4("Concepto",nodo2);
    pe.ImporteGravado = Q.tod(R.xml4("ImporteGravado",nodo2));
    pe.ImporteExento = Q.tod(R.xml4("ImporteExento",nodo2));
    fac.percepciones.Add(pe);
   }
  }
  fac.deducciones.Clear();
  nodo1=nodo.SelectSingleNode("./nomina:Deducciones", nsmgr);
  if(nodo1!=null){
   fac.Deduc_TotalGravado= Q.tod(R.xml4("TotalGravado",nodo1));
   fac.Deduc_TotalExento= Q.tod(R.xml4("TotalExento",nodo1));
   lista = nodo1.SelectNodes("./nomina:Deduccion", nsmgr);
   if(lista!=null)foreach(XmlNode nodo2 in lista) {
    lib_complemento.eDeduccion de=new lib_complemento.eDeduccion();
    de.TipoDeduccion=Q.toi( R.xml4("TipoDeduccion",nodo2));
    de.Clave= R.xml4("Clave",nodo2);
    de.Concepto = R.xml4("Concepto",nodo2);
    de.ImporteGravado= Q.tod(R.xml4("ImporteGravado",nodo2));
    de.ImporteExento= Q.tod(R.xml4("ImporteExento",nodo2));
    fac.deducciones.Add(de);
   }
  }
  fac.incapacidades.Clear();
  nodo1=nodo.SelectSingleNode("./nomina:Incapacidades", nsmgr);
  if(nodo1!=null){
   lista = nodo1.SelectNodes("./nomina:Incapacidad", nsmgr);
   if(lista!=null)foreach(XmlNode nodo2 in lista) {
    lib_complemento.eIncapacidad x=new lib_complemento.eIncapacidad();
    x.DiasIncapacidad= Q.tod(R.xml4("DiasIncapacidad",nodo2));
    x.TipoIncapacidad= Q.toi(R.xml4("TipoIncapacidad",nodo2));
    x.Descuento= Q.tod(R.xml4("Descuento",nodo2));
    fac.incapacidades.Add(x);
   }
  }
  fac.horas_extra.Clear();
  nodo1=nodo.SelectSingleNode("./nomina:HorasExtras", nsmgr);
  if(nodo1!=null){
   lista = nodo1.SelectNodes("./nomina:HorasExtra", nsmgr);
   if(lista!=null)foreach(XmlNode nodo2 in lista) {
    lib_complemento.eHorasExtra x=new lib_complemento.eHorasExtra();
    x.Dias= Q.toi(R.xml4("Dias",nodo2));
    x.TipoHoras= R.xml4("TipoHoras",nodo2);
    x.HorasExtra= Q.toi(R.xml4("HorasExtra",nodo2));
    x.ImportePagado= Q.tod(R.xml4("ImportePagado",nodo2));
    fac.horas_extra.Add(x);
   }
  }
 }  // foreach
 return "";
} // complementoNomina11
/// <summary>
/// Appends one Nomina12 per payroll 1.2 node to c.nominas12 and reads the header, Emisor, Receptor
/// and four optional groups with their nested lists. paso is advanced as the work proceeds, so an
/// exception returns "ERR Nomina12  paso&lt;n&gt;" plus the full exception text; e.g. paso20 points
/// at a Deduccion entry. Emisor, Receptor and a parseable FechaPago are required. Each entry is
/// added to the list before those checks, so an early return leaves a partly filled Nomina12 in c.
/// </summary>
private static string complementoNomina12(XmlNode nodo_cfdi, XmlNodeList listaZ, XmlNamespaceManager nsmgr, eComprobante c)
{
 string buf="";
 string paso="1";
try {
 XmlNodeList lista=null;
 XmlNodeList lista2=null;
 XmlNode nodo;
 int cuantos=0;
 lib_complemento.Nomina12 na=null;
 if(c.nominas12==null)c.nominas12=new System.Collections.Generic.List<lib_complemento.Nomina12>();
 foreach(XmlNode nodo1 in listaZ) {
  cuantos++;
  paso="2";
  na=new lib_complemento.Nomina12();
  c.nominas12.Add(na);
  na.TipoNomina= R.xml4("TipoNomina",nodo1);
  buf = R.xml4("FechaInicialPago",nodo1);
  na.FechaInicialPago= Q.str_dt(buf);
  buf = R.xml4("FechaFinalPago",nodo1);
  na.FechaFinalPago= Q.str_dt(buf);
  // FechaPago is the only date here that is parsed with DateTime.TryParse and rejected on failure.
  // The other dates go through Q.str_dt unchecked.
  buf = R.xml4("FechaPago",nodo1); // requerido
  if(buf=="")return "No viene FechaPago en Nomina";
  if(!DateTime.TryParse(buf, out na.FechaPago))
      return "FechaPago de Nomina invalida: "+buf;
  na.NumDiasPagados = Q.tod( R.xml4("NumDiasPagados",nodo1));
  na.TotalPercepciones = Q.tod( R.xml4("TotalPercepciones",nodo1));
  na.TotalDeducciones = Q.tod( R.xml4("TotalDeducciones",nodo1));
  na.TotalOtrosPagos = Q.tod( R.xml4("TotalOtrosPagos",nodo1));
  // Emisor
  paso = "3";
  nodo = nodo1.SelectSingleNode("./nomina12:Emisor", nsmgr);
  if(nodo==null)return "NO hay Nodo Emisor de Nomina";
  na.EmisorCurp= R.xml4("Curp",nodo);
  na.RegistroPatronal = R.xml4("RegistroPatronal",nodo);
  na.RfcPatronOrigen= R.xml4("RfcPatronOrigen",nodo);
  paso = "4";
  // EntidadSNCF is optional, and only the first one is read.
  XmlNode nodo2 =nodo.SelectSingleNode("./nomina12:EntidadSNCF", nsmgr);
  if(nodo2!=null){
   na.SNCF_OrigenRecurso= R.xml4("OrigenRecurso",nodo2);
   na.SNCF_MontoRecursoPropio = Q.tod(R.xml4("MontoRecursoPropio",nodo2));
  }
  paso = "5";
  // receptor
  nodo = nodo1.SelectSingleNode("./nomina12:Receptor", nsmgr);
  if(nodo==null)return "NO hay Nodo Receptor de Nomina";
   na.CURP = R.xml4("Curp",nodo);
   na.NumSeguridadSocial= R.xml4("NumSeguridadSocial",nodo);
   na.FechaInicioRelLaboral= Q.str_dt(R.xml4("FechaInicioRelLaboral",nodo));
   // These attribute names keep their accented spelling (Antigüedad here, NumAñosServicio and Año
   // below), so lookups must match the XML characters exactly.
   na.Antiguedad= R.xml4("Antigüedad",nodo);
   na.TipoContrato= R.xml4("TipoContrato",nodo);
   na.Sindicalizado= R.xml4("Sindicalizado",nodo);
   na.TipoJornada= R.xml4("TipoJornada",nodo);
   na.TipoRegimen= R.xml4("TipoRegimen",nodo);
   na.NumEmpleado= R.xml4("NumEmpleado",nodo);
   na.Departamento= R.xml4("Departamento",nodo);
   na.Puesto= R.xml4("Puesto",nodo);
   na.RiesgoPuesto= R.xml4("RiesgoPuesto",nodo);
   na.PeriodicidadPago= R.xml4("PeriodicidadPago",nodo);
   na.Banco= R.xml4("Banco",nodo);
   na.CuentaBancaria= R.xml4("CuentaBancaria",nodo);
   na.ClaveEntFed= R.xml4("ClaveEntFed",nodo);
   na.SalarioBaseCotApor= Q.tod(R.xml4("SalarioBaseCotApor",nodo));
   na.SalarioDiarioIntegrado= Q.tod(R.xml4("SalarioDiarioIntegrado",nodo));
   paso = "6";
   // Nested lists like this one are created only when at least one node matches, so they stay null
   // otherwise. The group lists below (percepcion, jubilacion, separacion, deduccion, otrosPagos,
   // incapacidades) are created whenever SelectNodes returns a list, even an empty one.
   lista=nodo.SelectNodes("./nomina12:SubContratacion", nsmgr);
   if(lista!=null && lista.Count > 0) {
    if(na.subcontratacion==null)na.subcontratacion=
         new System.Collections.Generic.List
               <lib_complemento.eSubContratacion12>();
    foreach(XmlNode n2 in lista) {
     lib_complemento.eSubContratacion12 pc=new lib_complemento.eSubContratacion12();
     pc.RfcLabora= R.xml4("RfcLabora",n2);
     pc.PorcentajeTiempo= Q.tod(R.xml4("PorcentajeTiempo",n2));
     na.subcontratacion.Add(pc);
    } // foreach
   } //2
   lista=null;
   // Percepciones
   paso = "7";
   // Percepciones is optional. When it is missing, its totals keep the values of a new Nomina12.
   nodo2=nodo1.SelectSingleNode("./nomina12:Percepciones", nsmgr);
   if(nodo2==null){
   } else { // nodo2==null
    na.TotalSueldos= Q.tod(R.xml4("TotalSueldos",nodo2));
    na.TotalSeparacionIndemnizacion= Q.tod( R.xml4("TotalSeparacionIndemnizacion",nodo2));
    na.TotalJubiliacionPensionRetiro= Q.tod( R.xml4("TotalJubiliacionPensionRetiro",nodo2));
    na.Perc_TotalGravado= Q.tod( R.xml4("TotalGravado",nodo2));
    na.Perc_TotalExento= Q.tod( R.xml4("TotalExento",nodo2));
    paso = "8";
    lista = nodo2.SelectNodes("./nomina12:Percepcion", nsmgr);
    if(lista!=null) {
     if(na.percepcion==null)na.percepcion=
          new System.Collections.Generic.List
                <lib_complemento.ePercepcion12>();
     // A Percepcion can carry HorasExtra and AccionesOTitulos children, which go into lists on
     // that percepcion, not on the payroll entry.
     foreach(XmlNode nodoPe in lista) {
      paso = "9";
      lib_complemento.ePercepcion12 pe=new lib_complemento.ePercepcion12();
      pe.TipoPercepcion = R.xml4("TipoPercepcion",nodoPe);
      pe.Clave= R.xml4("Clave",nodoPe);
      pe.Concepto= R.xml4("Concepto",nodoPe);
      pe.ImporteGravado= Q.tod(R.xml4("ImporteGravado",nodoPe));
      pe.ImporteExento=  Q.tod(R.xml4("ImporteExento",nodoPe));
      na.percepcion.Add(pe);
      paso = "10";
      lista2 = nodoPe.SelectNodes("./nomina12:HorasExtra", nsmgr);
      if(lista2!=null && lista2.Count > 0) {
       if(pe.horasExtra==null)pe.horasExtra=
            new System.Collections.Generic.List
                  <lib_complemento.eHorasExtra12>();
       foreach(XmlNode nodoHE in lista2) {
        lib_complemento.eHorasExtra12 he=new lib_complemento.eHorasExtra12();
        he.Dias= Q.toi(R.xml4("Dias",nodoHE));
        he.TipoHoras= R.xml4("TipoHoras",nodoHE);
        he.HorasExtra= Q.tod(R.xml4("HorasExtra",nodoHE));
        he.ImportePagado= Q.tod(R.xml4("ImportePagado",nodoHE));
        pe.horasExtra.Add(he);
       } // foreach
      } //2
      paso = "11";
      lista2 = nodoPe.SelectNodes("./nomina12:AccionesOTitulos", nsmgr);
      if(lista2!=null && lista2.Count > 0) {
       if(pe.acciones==null)pe.acciones=
            new System.Collections.Generic.List
                  <lib_complemento.eAccionesOTitulos12>();
       foreach(XmlNode nodoAC in lista2) {
        lib_complemento.eAccionesOTitulos12 ac=new lib_complemento.eAccionesOTitulos12();
        ac.ValorMercado= Q.tod(R.xml4("ValorMercado",nodoAC));
        ac.PrecioAlOtorgarse= Q.tod(R.xml4("PrecioAlOtorgarse",nodoAC));
        pe.acciones.Add(ac);
       } // foreach
      } // 2
      paso = "12";
     } // foreach nodoPe
    } // 1
    // JubilacionPensionRetiro and SeparacionIndemnizacion are siblings of the Percepcion nodes, so
    // they are read from Percepciones itself.
    lista = nodo2.SelectNodes("./nomina12:JubilacionPensionRetiro", nsmgr);
    paso = "13";
    if(lista!=null) {
     if(na.jubilacion==null)na.jubilacion=
          new System.Collections.Generic.List
                <lib_complemento.eJubilacionPensionRetiro12>();
     foreach(XmlNode nodoJu in lista) {
       paso = "14";
      lib_complemento.eJubilacionPensionRetiro12 ju=new lib_complemento.eJubilacionPensionRetiro12();
      ju.TotalUnaExhibicion= Q.tod(R.xml4("TotalUnaExhibicion",nodoJu));
      ju.TotalParcialidad= Q.tod(R.xml4("TotalParcialidad",nodoJu));
      ju.MontoDiario= Q.tod(R.xml4("MontoDiario",nodoJu));
      ju.IngresoAcumulable= Q.tod(R.xml4("IngresoAcumulable",nodoJu));
      ju.IngresoNoAcumulable= Q.tod(R.xml4("IngresoNoAcumulable",nodoJu));
      na.jubilacion.Add(ju);
     } // foreach
    } // 1
    paso = "16";
    lista = nodo2.SelectNodes("./nomina12:SeparacionIndemnizacion", nsmgr);
    if(lista!=null) {
     if(na.separacion==null)na.separacion=
          new System.Collections.Generic.List
                <lib_complemento.eSeparacionIndemnizacion12>();
     foreach(XmlNode nodoSe in lista) {
       paso = "17";
      lib_complemento.eSeparacionIndemnizacion12 se=new lib_complemento.eSeparacionIndemnizacion12();
      se.TotalPagado= Q.tod(R.xml4("TotalPagado",nodoSe));
      se.NumAnosServicio= Q.toi(R.xml4("NumAñosServicio",nodoSe));
      se.UltimoSueldoMensOrd= Q.tod(R.xml4("UltimoSueldoMensOrd",nodoSe));
      se.IngresoAcumulable= Q.tod(R.xml4("IngresoAcumulable",nodoSe));
      se.IngresoNoAcumulable= Q.tod(R.xml4("IngresoNoAcumulable",nodoSe));
      na.separacion.Add(se);
     } // foreach
    } // 1
   } //nodo2!=null percepciones
   paso = "18";
   // Deducciones
   lista=null;
   // Deducciones totals are stored under the Deduc_ names to keep them apart from the perception
   // totals.
   nodo2=nodo1.SelectSingleNode("./nomina12:Deducciones", nsmgr);
   if(nodo2==null){
   } else { //No. Hay deducciones
    na.Deduc_TotalOtrasDeducciones = Q.tod(R.xml4("TotalOtrasDeducciones",nodo2));
    na.Deduc_TotalImpuestosRetenidos= Q.tod( R.xml4("TotalImpuestosRetenidos",nodo2));
    lista=nodo2.SelectNodes("./nomina12:Deduccion", nsmgr);
    paso = "19";
    if(lista!=null) { //1
     if(na.deduccion==null)na.deduccion=
          new System.Collections.Generic.List
                <lib_complemento.eDeduccion12>();
     foreach(XmlNode nodoD1 in lista) {
      paso = "20";
      lib_complemento.eDeduccion12 de=new lib_complemento.eDeduccion12();
      de.TipoDeduccion = R.xml4("TipoDeduccion",nodoD1);
      de.Clave= R.xml4("Clave",nodoD1);
      de.Concepto= R.xml4("Concepto",nodoD1);
      de.Importe= Q.tod( R.xml4("Importe",nodoD1));
      na.deduccion.Add(de);
     } // foreach
    } // 1
   } // no hay deducciones
   // otros pagos
   paso = "21";
   lista=null;
   // Each OtroPago can hold SubsidioAlEmpleo and CompensacionSaldosAFavor children, which are
   // stored on that OtroPago.
   nodo2=nodo1.SelectSingleNode("./nomina12:OtrosPagos", nsmgr);
   if(nodo2==null){
   } else { //1
    lista=nodo2.SelectNodes("./nomina12:OtroPago", nsmgr);
    paso = "22";
    if(lista!=null) { // 2
     if(na.otrosPagos==null)na.otrosPagos=
          new System.Collections.Generic.List
                <lib_complemento.eOtrosPagos12>();
     foreach(XmlNode nodoOP1 in lista) {
      paso = "23";
      lib_complemento.eOtrosPagos12 op=new lib_complemento.eOtrosPagos12();
      op.TipoOtroPago= R.xml4("TipoOtroPago",nodoOP1);
      op.Clave= R.xml4("Clave",nodoOP1);
      op.Concepto= R.xml4("Concepto",nodoOP1);
      op.Importe= Q.tod(R.xml4("Importe",nodoOP1));
      na.otrosPagos.Add(op);
      lista2=nodoOP1.SelectNodes("./nomina12:SubsidioAlEmpleo", nsmgr);
      paso = "24";
      if(lista2!=null && lista2.Count > 0) {
       if(op.subsidio==null)op.subsidio=
            new System.Collections.Generic.List
                  <lib_complemento.eSubsidioAlEmpleo12>();
       foreach(XmlNode nodoS2 in lista2) {
        lib_complemento.eSubsidioAlEmpleo12 su= new lib_complemento.eSubsidioAlEmpleo12();
        su.SubsidioCausado= Q.tod(R.xml4("SubsidioCausado",nodoS2));
        op.subsidio.Add(su);
       } // foreach
      } // 2
      lista2=nodoOP1.SelectNodes("./nomina12:CompensacionSaldosAFavor", nsmgr);
      paso = "25";
      if(lista2!=null && lista2.Count > 0) {
       if(op.saldoFavor==null)op.saldoFavor=
            new System.Collections.Generic.List
                  <lib_complemento.eCompensacionSaldosAFavor12>();
       foreach(XmlNode nodo3 in lista2) {
        lib_complemento.eCompensacionSaldosAFavor12 cs=new lib_complemento.eCompensacionSaldosAFavor12();
        cs.SaldoAFavor= Q.tod(R.xml4("SaldoAFavor",nodo3));
        cs.Ano= Q.toi(R.xml4("Año",nodo3));
        cs.RemanenteSalFav= Q.tod(R.xml4("RemanenteSalFav",nodo3));
        op.saldoFavor.Add(cs);
       } // foreach
      } // 2
     } // foreach OtroPago
    } // 2
   } // 1 OtrosPagos
   // incapacidades
   paso = "26";
   lista=null;
   // Incapacidades is optional. Its entries go to na.incapacidades with TipoIncapacidad kept as
   // text.
   nodo2=nodo1.SelectSingleNode("./nomina12:Incapacidades", nsmgr);
   if(nodo2==null){
   } else { //1
    lista=nodo2.SelectNodes("./nomina12:Incapacidad", nsmgr);
    paso = "27";
    if(lista!=null) { // 2
     if(na.incapacidades==null)na.incapacidades=
          new System.Collections.Generic.List
                <lib_complemento.eIncapacidad12>();
     foreach(XmlNode nodoOP1 in lista) {
      paso = "28";
      lib_complemento.eIncapacidad12 op=new lib_complemento.eIncapacidad12();
      op.DiasIncapacidad= Q.tod(R.xml4("DiasIncapacidad",nodoOP1));
      op.TipoIncapacidad= R.xml4("TipoIncapacidad",nodoOP1);
      op.ImporteMonetario= Q.tod(R.xml4("ImporteMonetario",nodoOP1));
      na.incapacidades.Add(op);
     } // foreach Incapacidad
    } // 2
    paso = "29";
   } // 1 Incapacidades
 } // foreach nomina12
 return "";
} catch(Exception e) { // Try
 return "ERR Nomina12  paso"+paso+"    "+e.ToString();
} // Try-catch
} // complementoNomina12
/// <summary>
/// Prepares a free-text value as an SQL literal by applying Q.sql_encode and then Q.sql. Graba uses
/// it for text fields; numbers, dates, emp_id, status and xa_acuse go through Q.sql alone.
/// </summary>
private static string sql(string val)
{
 string buf = Q.sql_encode(val);
 buf = Q.sql(buf);
 return buf;
}
/// <summary>
/// Saves the header to comprobantes. With id 0 it inserts a row and reads the new key from
/// e2.last_id; otherwise it updates the row whose cm_id is id. Only once a valid id exists are the
/// optional texts written to cadenas through pon_cadena, each under a one-letter type. Returns "",
/// "Error UPT: " with the connection error, "Error grabar" if no id came back, or the first
/// pon_cadena error. Conceptos, taxes and complements are not written by this method.
/// </summary>
public string Graba(lib_ss.ss e2, string emp_id)
{
string txt;
try {
txt="";
if(id==0){
// The column list and the value list must match one for one. Dates use the edit picture aaaa-mm-dd
// hh:mm:ss, and stamp (ti_), ff_factura and acuse (xa_) fields are included.
txt="insert into comprobantes (cm_emp_id,cm_tipo,cm_serie,cm_folio,cm_fecha," +
"cm_forma_pago,cm_cond_pago,cm_metodo_pago,cm_desc_motivo,cm_moneda,cm_tipo_cambio,cm_subtotal," +
"cm_descuento,cm_total,cm_emisor_rfc,cm_emisor_nom,cm_receptor_rfc,cm_receptor_nom," +
"cm_num_cert,cm_cert,cm_sello_orig,cm_user,cm_version,cm_status," +
" ti_uuid,ti_fecha,ti_serie,ti_sello_sat,ff_factura,xa_acuse,xa_fecha) values (" +
Q.sql(emp_id) + "," +
sql(tipo) + "," +
sql(serie) + "," +
sql(folio) + "," +
Q.sql(Q.editf(fecha,"aaaa-mm-dd hh:mm:ss")) + "," +
sql(forma_pago) + "," + 
sql(cond_pago) + "," + 
sql(metodo_pago) + "," +
sql(desc_motivo) + "," +
sql(moneda) + "," + 
Q.sql(tipo_cambio) + "," +
Q.sql(subtotal) + "," +
Q.sql(descuento) + "," +
Q.sql(total) + "," +
sql(emisor_rfc) + "," +
sql(emisor_nom) + "," +
sql(receptor_rfc) + "," +
sql(receptor_nom) + "," +
sql(num_cert) + "," +
sql(cert) + "," +
sql(sello_orig) + "," +
sql(user) + "," + 
sql(version) + "," + 
Q.sql(status) + "," +
sql(uuid) + "," +
Q.sql(Q.editf(fecha_timbre,"aaaa-mm-dd hh:mm:ss")) + "," +
sql(serie_sat) + "," +
sql(sello_sat) + "," +
Q.sql(ff_factura) + "," +
Q.sql(xa_acuse) + "," +
Q.sql(Q.editf(xa_fecha,"aaaa-mm-dd hh:mm:ss")) + ")";
}
else {
// The update rewrites every header column, including cm_emp_id, which is taken from the emp_id
// argument rather than the object's emp_id field.
txt = "update comprobantes set cm_emp_id="+Q.sql(emp_id)+",cm_tipo="+sql(tipo)+",cm_serie="+sql(serie)+",cm_folio="+sql(folio)+",";
txt+= "cm_fecha="+Q.sql(Q.editf(fecha,"aaaa-mm-dd hh:mm:ss"))+",";
txt+= "cm_forma_pago="+sql(forma_pago)+",cm_cond_pago="+sql(cond_pago)+",cm_metodo_pago="+sql(metodo_pago)+",";
txt+= "cm_desc_motivo="+sql(desc_motivo)+",cm_moneda="+sql(moneda)+",cm_tipo_cambio="+Q.sql(tipo_cambio)+",";
txt+= "cm_subtotal="+Q.sql(subtotal)+",cm_descuento="+Q.sql(descuento)+",";
txt+= "cm_total="+Q.sql(total)+",";
txt+= "cm_emisor_rfc="+sql(emisor_rfc)+",cm_emisor_nom="+sql(emisor_nom)+",cm_receptor_rfc="+sql(receptor_rfc)+",";
txt+= "cm_receptor_nom="+sql(receptor_nom)+",";
txt+= "cm_num_cert="+sql(num_cert)+",cm_cert="+sql(cert)+",cm_sello_orig="+sql(sello_orig)+",";
txt+= "cm_user="+sql(user)+",";
txt+= "cm_version="+sql(version)+",";
txt+= "cm_status="+Q.sql(status)+",";
txt+= "ti_uuid="+sql(uuid)+",";
txt+= "ti_fecha="+Q.sql(Q.editf(fecha_timbre,"aaaa-mm-dd hh:mm:ss"))+",";
txt+= "ti_serie="+sql(serie_sat)+",ti_sello_sat="+sql(sello_sat)+",";
txt+= "ff_factura="+Q.sql(ff_factura)+",";
txt+= "xa_acuse="+Q.sql(xa_acuse)+",";
txt+= "xa_fecha="+Q.sql(Q.editf(xa_fecha,"aaaa-mm-dd hh:mm:ss"))+"";
txt+= " where cm_id="+Q.sql(id);
}
// A negative result from sql_exec means the statement failed.
if(e2.sql_exec(txt)<0){
 return "Error UPT: "+e2.err_txt;
}
// After an insert, the new key comes from e2.last_id through Q.char_to_num. It is kept in id so
// that a second Graba call updates instead of inserting again.
if(id==0)
 id=Q.char_to_num(e2.last_id());
if(id==0)return "Error grabar";
// Each optional text is written only when non-empty, so an empty value leaves any row already
// stored for that letter in place. The letters are C observaciones, V vendedor, R remision, P
// ord_compra, F tipo_fact and Z hotel data.
if(observaciones!=""){
 txt=pon_cadena(e2, "C", observaciones);
 if(txt!="")return txt;
} // observaciones
if(vendedor!=""){
 txt=pon_cadena(e2, "V", vendedor);
 if(txt!="")return txt;
} // vendedor
if(remision!=""){
 txt=pon_cadena(e2, "R", remision);
 if(txt!="")return txt;
} // remision
if(ord_compra!=""){
 txt=pon_cadena(e2, "P", ord_compra);
 if(txt!="")return txt;
} // ord_compra
if(tipo_fact!=""){
 txt=pon_cadena(e2, "F", tipo_fact);
 if(txt!="")return txt;
} // tipo_fact
if(habitacion!=""){
 // Hotel data is stored as one pipe-joined string in the order
 // habitacion|huesped|reservacion|fecha_entrada|fecha_salida|noches|precio|otros_cargos|desc_otros_cargos|porc_ish.
 // E.g. room 101, guest G, reservation R1, two nights at 850, no other charges and the default 3
 // give "101|G|R1|<entrada>|<salida>|2|850|0||3". Numbers use ToString, so their text follows the
 // current culture.
 txt=habitacion+"|"+huesped+"|"+reservacion+"|"+fecha_entrada+"|"+fecha_salida+"|"+noches.ToString()+"|"+precio.ToString();
 txt+="|"+otros_cargos.ToString()+"|"+desc_otros_cargos+"|"+porc_ish.ToString();
 txt=pon_cadena(e2, "Z", txt);
 if(txt!="")return txt;
} // habitacion
} catch(Exception e) {
// Any exception, including one from the database layer, is returned as "Error Graba " plus the
// full exception text.
string mm="Comprobante:"+id+"  Error ="+e.ToString();
return "Error Graba "+e.ToString();
}
return "";
} // Graba
/// <summary>
/// Returns the ca_cadena value stored for a type letter and comprobante id, exactly as e2.sql_chr
/// returns it. That text is what pon_cadena wrote after Q.sql_encode, and no decoding is done here.
/// </summary>
public static string lee_cadena(lib_ss.ss e2, string tipo, string id)
{
string buf=e2.sql_chr("select ca_cadena from cadenas where ca_tipo="
 + Q.sql(tipo)+" and ca_id="+Q.sql(id));
return buf;
} // lee_cadena
/// <summary>
/// Stores str under the pair (this id, tipo) in cadenas. A count query decides whether to update
/// the existing row or insert a new one, so a pair keeps a single row as long as writes go through
/// here. id must already be set, which Graba ensures by calling this after saving the header.
/// Returns "" or "Error Cadena: " with the connection error.
/// </summary>
public string pon_cadena(lib_ss.ss e2, string tipo, string str)
{
string sql;
sql="select count(*) from cadenas where ca_id="+Q.sql(id)+" and ca_tipo="+Q.sql(tipo);
int num=e2.sql_num(sql);
if(num>0){
 sql = "update cadenas set ca_cadena="+Q.sql(Q.sql_encode(str)) +
       " where ca_id="+Q.sql(id)+" and ca_tipo="+Q.sql(tipo);
} // num>0
else {
 sql = "insert into cadenas(ca_id,ca_tipo,ca_cadena)values("+Q.sql(id)+","+Q.sql(tipo)+","+Q.sql(Q.sql_encode(str))+")";
} // num==0
if(e2.sql_exec(sql) < 0)
 return "Error Cadena: "+e2.err_txt;
return "";
} // pon_cadena
/// <summary>
/// Runs verifica without comparing the subtotal to the sum of concept amounts.
/// </summary>
public static string verifica(lib_ef32.eComprobante cm1)
{
return verifica(cm1,false);
}
/// <summary>
/// Checks an invoice and returns the first problem as text, or "" when all checks pass. It also
/// changes cm1 in place: text fields are trimmed, num_cta_pago is upper-cased, and addresses that
/// dom_vacio finds empty are set to null. Callers keep those changes even when a later check fails.
/// Each trimmed text field is also rejected if it contains '|'. With valida_subtotal set, subtotal
/// must exactly equal the sum of the concept importe values.
/// </summary>
public static string verifica(lib_ef32.eComprobante cm1,bool valida_subtotal)
{
 string buf="";
 try {
 // The type must be one of the three lowercase words, so "Ingreso" with a capital fails.
 if(!(cm1.tipo=="ingreso" || cm1.tipo=="egreso" || cm1.tipo=="traslado"))
	return "TipoComprobante Invalido:"+cm1.tipo+" (ingreso,egreso,traslado)";
 cm1.folio = cm1.folio.Trim();
 if(cm1.folio.Contains("|"))return "Folio tiene |";
 if(cm1.fecha.Year < 1900)return "Fecha Comprobante invalida";
 cm1.forma_pago= cm1.forma_pago.Trim();
 if(cm1.forma_pago.Contains("|"))return "Forma De Pago tiene |";
 if(cm1.forma_pago=="")return "No hay Forma de Pago";
 cm1.cond_pago = cm1.cond_pago.Trim();
 if(cm1.cond_pago.Contains("|"))return "Condiciones De Pago tiene |";
 cm1.metodo_pago = cm1.metodo_pago.Trim();
 if(cm1.metodo_pago.Contains("|"))return "Metodo de Pago tiene |";
 cm1.desc_motivo = cm1.desc_motivo.Trim();
 if(cm1.desc_motivo.Contains("|"))return "Motivo Descuento tiene |";
 cm1.moneda = cm1.moneda.Trim();
 if(cm1.moneda.Contains("|"))return "Moneda tiene |";
 if(cm1.tipo_cambio < 0)return "Tipo de Cambio Invalido";
 decimal suma1;
 decimal suma2;
 decimal total;
 // The expected total is subtotal minus descuento, plus every transferred tax and every local tax
 // not tagged "R", minus the IVA and ISR retentions and local "R" taxes. It is compared exactly,
 // as decimals, with no rounding tolerance. E.g. subtotal 1000, descuento 0, IVA transferred 160,
 // IVA retained 106.67 and ISR retained 100 require total 953.33; 953.34 fails with a message
 // listing each part.
 suma1 = cm1.subtotal-cm1.descuento;
 suma2 = cm1.iva_reten+cm1.isr_reten;
 total=0;
 foreach(eImpuestosTras imp in cm1.impuestos){
  total+=imp.importe;
 } // foreach
 if(cm1.implocal!=null) {
  foreach(lib_complemento.eIMPLocal im in cm1.implocal){
   if(im.tipo=="R")suma2+=im.importe; else total+=im.importe;
   if(im.clave=="")return "Clave Impuesto Local vacia";
   if(im.tasa<0)return "Tasa Impuesto Local "+im.clave+"  menor cero";
  } // foreach
 }
 suma1 = suma1+total-suma2;
 if(cm1.total!=suma1)
  return "Total mal calculado debe ser ("+suma1+
   ")  subtotal="+cm1.subtotal+
   "  -descuento="+cm1.descuento+
   "  +impuestos_trasladados="+total+
   "   -impuestos_retenidos="+suma2+
   "  c.total="+cm1.total;
 if(cm1.regimen=="")return "No hay Regimen Fiscal";
 if(cm1.lugar_exp=="")return "Lugar Expedicion vacio";
 // Any value other than empty or the three fixed texts must be exactly four characters. Only the
 // length is checked, so "1234" and "AB12" pass while "12345" fails. The value is upper-cased
 // first, so "no aplica" is accepted too.
 cm1.num_cta_pago = cm1.num_cta_pago.ToUpper();
 if(cm1.num_cta_pago!="" && 
    cm1.num_cta_pago!="NO IDENTIFICADO" && cm1.num_cta_pago!="NO APLICA" &&
    cm1.num_cta_pago!="NO IDENTIFICADA"){
  if(cm1.num_cta_pago.Length!=4){
   return "Num Cuenta pago debe ser 4 digitos o  NO IDENTIFICADO o NO APLICA";
  }
 }
 // When an original folio is given, it must be 36 characters long, have a date no earlier than the
 // fixed minimum in the code, and have a positive amount.
 if(cm1.ffo_uuid!=""){
  if(cm1.ffo_uuid.Length!=36)return "Folio Fiscal Original no tiene 36 caracteres";
  if(cm1.ffo_fecha < new DateTime(2012,1,1))return "Fecha Folio Fiscal Original Invalida";
  if(cm1.ffo_monto<=0)return "Folio Fiscal Original Monto en Cero";
 }
 cm1.emisor_rfc = cm1.emisor_rfc.Trim();
 if(cm1.emisor_rfc.Contains("|"))return "RFC Emisor tiene |";
 if(cm1.emisor_rfc=="")return "RFC Emisor an blanco";
 cm1.emisor_nom = cm1.emisor_nom.Trim();
 if(cm1.emisor_nom.Contains("|"))return "Nombre Emisor tiene |";
 if(cm1.emisor_nom=="")return "Nombre Emisor Requerido";
 cm1.receptor_rfc = cm1.receptor_rfc.Trim();
 if(cm1.receptor_rfc.Contains("|"))return "RFC Receptor tiene |";
 if(cm1.receptor_rfc=="")return "RFC Receptor en blanco";
 cm1.receptor_nom = cm1.receptor_nom.Trim();
 if(cm1.receptor_nom.Contains("|"))return "Nombre Receptor tiene |";
 // Addresses with no data become null before validation, so an unused empty eDomicilio does not
 // fail the required-field checks. A partly filled address is validated in full.
 if(dom_vacio(cm1.receptor_dom))cm1.receptor_dom=null;
 if(dom_vacio(cm1.emisor_dom2))cm1.emisor_dom2=null;
 if(dom_vacio(cm1.emisor_dom1))cm1.emisor_dom1=null;
 if(cm1.emisor_dom1!=null){
  buf=verifica_domicilio(cm1.emisor_dom1);
  if(buf!="")return "Domicilio Fiscal Emisor "+buf;
 } // emisor_dom1
 if(cm1.emisor_dom2!=null){
  buf=verifica_domicilio(cm1.emisor_dom2);
  if(buf!="")return "Domicilio Emisor Expedido en "+buf;
 } // emisor_dom2
 if(cm1.receptor_dom!=null){
  buf=verifica_domicilio(cm1.receptor_dom);
  if(buf!="")return "Domiclio Receptor "+buf;
 } // receptor_dom

 // At least one concept is required. On each line, cantidad must be above zero and unidad must be
 // non-empty.
 if(cm1.conceptos.Count==0)return "No hay Conceptos";
 decimal importepart=0;
 foreach(eConcepto cp in cm1.conceptos) {
  if(cp.cantidad<=0)return "Partida "+cp.partida+" tiene cantidad cero";
  if(cp.um=="")return "Partida "+cp.partida+" tiene Unidad Medida vacia";
  cp.um = cp.um.Trim();
  if(cp.um.Contains("|"))return "Partida: "+cp.partida+" Unidad Medida contiene |";
  cp.identificacion = cp.identificacion.Trim();
  if(cp.identificacion.Contains("|"))return "Partida: "+cp.partida+" Identificacion contiene |";
  cp.descripcion = cp.descripcion.Trim();
  if(cp.descripcion.Contains("|"))return "Partida: "+cp.partida+" Descripcion contiene |";
  if(cp.descripcion=="")return "Partida: "+cp.partida+"  no tiene descripcion";
  importepart+=cp.importe;
  buf="";
  // All of the line's complements are validated and their messages joined, so for example a bad
  // customs entry and a bad educational entry come back together under one partida number.
  buf+=CC.valida(cp.inf_adu);
  buf+=CC.valida(cp.l_edu);
  buf+=CC.valida(cp.veh);
  buf+=CC.valida(cp.terceros);
  if(buf!="")return "Partida: "+cp.partida+"  "+buf;
 } // foreach
 if(valida_subtotal){
  if(cm1.subtotal!=importepart)
        return "No concueran importe partidas con Subtotal";
 } // valida_subtotal
 if(cm1.uuid!=""&&cm1.uuid.Length!=36)return "UUID no es de 36 caracteres";
 // Payroll 1.2 invoices must meet extra rules: a five-character LugarExpedicion, no addresses left
 // after the empty ones are nulled, a three-character regimen, type egreso, metodo_pago exactly
 // "NA", and TipoCambio 0 or 1. The discount reason, account number and original-folio fields must
 // not be set, and ffo_fecha must still hold its initial value.
 if(cm1.nominas12!=null && cm1.nominas12.Count>0){ // c. Nomina 1.2
 if(cm1.lugar_exp.Length!=5)return "Lugar de Expedicion en Nomina 1.2 debe ser solo el Codigo Postal de 5 numeros";
 if(cm1.emisor_dom1!=null||cm1.emisor_dom2!=null||cm1.receptor_dom!=null)return "No debe haber domicilios en Nomina 1.2";
 if(cm1.regimen.Length!=3)return "Regimen Fiscal debe ser solo 3 numeros para Nomina 1.2";
 if(cm1.cond_pago!="")return "No debe haber condicionesDePago con Nomina 1.2";
 if(cm1.tipo!="egreso")return "Tipo CFDI debe ser egreso";
 if(cm1.metodo_pago!="NA")return "metodoDePago debe ser NA";
 if((cm1.tipo_cambio!=0) && (cm1.tipo_cambio!=1.0M))return "TipoCambio o no existe . o es 1";
 if(cm1.desc_motivo!="")return "No debe haber motivoDescuento";
 if(cm1.num_cta_pago!="")return "No debe haber NumCtaPago";
 if(cm1.ffo_uuid!="")return "No debe haber SerieFolioFiscalOrig";
 if(cm1.ffo_fecha!=new DateTime(1900,1,1))return "NO debe haber FechaFolioFiscalOrig";
 if(cm1.ffo_monto > 0)return "No debe haber MontoFolioFiscalOrig";
 }
 // Every complement validator runs and their messages are joined, so one call can report problems
 // from several complements at once.
 buf="";
 buf+=CC.valida(cm1.implocal);
 buf+=CC.valida(cm1.donat);
 buf+=CC.valida(cm1.nominas);
 buf+=CC.valida(cm1.nominas12);
 buf+=CC.valida(cm1.notario);
 buf+=CC.valida(cm1.ine);
 buf+=CC.valida(cm1.divisas);
 buf+=CC.valida(cm1.aerolineas);
 buf+=CC.valida(cm1.leyendas);
 buf+=CC.valida(cm1.pfic);
 buf+=CC.valida(cm1.registrofiscal);
 buf+=CC.valida(cm1.pagoenespecie);
 buf+=CC.valida(cm1.valesdedespensa);
 buf+=CC.valida(cm1.tpe);
 buf+=CC.valida(cm1.arte);
 buf+=CC.valida(cm1.destruccion);
 buf+=CC.valida(cm1.parciales);
 buf+=CC.valida(cm1.cce);
 buf+=CC.valida(cm1.cce11);
 buf+=CC.valida(cm1.ecc11);
 buf+=CC.valida(cm1.cdc);
 buf+=CC.valida(cm1.renova);
 buf+=CC.valida(cm1.spei);
 buf+=CC.valida(cm1.vu);
 buf+=CC.valida(cm1.detallista2);
 if(cm1.detallista!=""&& cm1.detallista2==null) buf+=CC.valida(cm1.detallista2);
 if(buf!="")return buf;
 } catch(Exception e) {
  return "ERR Verifica: "+e.Message;
 } // Try-catch
 return "";
} // verifica
/// <summary>
/// Treats an address as empty when calle, noExterior, localidad, municipio, estado, pais and cp are
/// all "". noInterior, colonia and referencia are not looked at, so an address holding only a
/// colonia counts as empty. A null address returns false, and verifica handles it through its
/// separate null tests.
/// </summary>
public static bool dom_vacio(lib_complemento.eDomicilio d)
{
if(d==null)return false;
if( d.calle!=""||d.noExterior!=""||
    d.localidad!=""||d.municipio!=""||
    d.estado!="" || d.pais!="" || d.cp!="")return false;
return true;
}
/// <summary>
/// Trims every part of the address in place and returns the first error. calle, municipio, estado,
/// pais and cp are required, the other parts are optional, and no part may contain '|'. A null
/// address passes.
/// </summary>
public static string verifica_domicilio(lib_complemento.eDomicilio d)
{
if(d==null)return "";
d.calle = d.calle.Trim();
if(d.calle.Contains("|"))return "Calle contiene |";
if(d.calle=="")return "Calle es requerida";
d.noExterior = d.noExterior.Trim();
if(d.noExterior.Contains("|"))return "Num Exterior contiene |";
d.noInterior = d.noInterior.Trim();
if(d.noInterior.Contains("|"))return "Num Interior contiene |";
d.colonia = d.colonia.Trim();
if(d.colonia.Contains("|"))return "Colonia contiene |";
d.localidad = d.localidad.Trim();
if(d.localidad.Contains("|"))return "Localidad contiene |";
d.referencia = d.referencia.Trim();
if(d.referencia.Contains("|"))return "Referencia contiene |";
d.municipio = d.municipio.Trim();
if(d.municipio.Contains("|"))return "Municipio contiene |";
if(d.municipio=="")return "Municipio es requerido";
d.estado = d.estado.Trim();
if(d.estado.Contains("|"))return "Estado contiene |";
if(d.estado=="")return "Estado es requerido";
d.pais = d.pais.Trim();
if(d.pais.Contains("|"))return "Pais contiene |";
if(d.pais=="")return "Pais es requerido";
d.cp = d.cp.Trim();
if(d.cp.Contains("|"))return "Codigo Postal contiene |";
if(d.cp=="")return "Codigo postal es requerido";
return "";
}//verifica_domicilio
/// <summary>
/// Renders with flg_imp "S", which writes both tax total attributes even when they are zero.
/// </summary>
public static string genera_xml(lib_ef32.eComprobante c1)
{
return genera_xml(c1,"S");
}
/// <summary>
/// Formats an amount with R.t_importe. When es_nomina12 is true it uses Q.editn with a two-decimal
/// picture instead, trimmed of surrounding spaces.
/// </summary>
private static string importe6o2(decimal val, bool es_nomina12)
{
string buf="";
if(!es_nomina12)buf=R.t_importe(val);
else {
 buf=Q.editn(val,"z(12).9(2)").Trim();
}
return buf;
}
/// <summary>
/// Formats amounts by currency. With decimales_mon 2 it uses Q.editn with the picture z(12).9(2),
/// which gives two decimal places, trimmed of spaces; any other count uses R.t_importe. genera_xml
/// gets decimales_mon from DOM.decimales_moneda for the invoice's moneda.
/// </summary>
private static string importeMon(decimal val, int decimales_mon)
{
string buf="";
if(decimales_mon==2) {
 buf=Q.editn(val,"z(12).9(2)").Trim();
 return buf;
} // if decimales_moneda==2
buf=R.t_importe(val);
return buf;
} // importeMon
/// <summary>
/// Writes the invoice as CFDI 3.2 XML text by appending strings in a fixed order: the root with
/// namespace declarations and schema locations, the header attributes, Emisor, Receptor, Conceptos,
/// Impuestos and Complemento. Nothing is validated here. Text values pass through R.b, while the
/// certificate, seals, UUID and account number are appended as they are. Returns the XML text, or
/// an error text when both detallista forms are set.
/// </summary>
public static string genera_xml(lib_ef32.eComprobante c1, string flg_imp)
{
if(c1.detallista2!=null && c1.detallista!="")return "ERROR vienen 2 Detallistas";
// These flags record whether any concept uses educational, vehicle-sale or third-party
// complements, so each namespace and schema location is added once for the whole document, not
// once per concept.
bool CP11=false;
bool VENTA11=false;
bool CUENTATERCEROS11=false;
int decimales_mon=lib_domicilio.DOM.decimales_moneda(c1.moneda);
foreach(eConcepto cp3 in c1.conceptos){
 if(cp3.l_edu!=null)CP11=true;
 if(cp3.veh!=null)VENTA11=true;
 if(cp3.terceros!=null)CUENTATERCEROS11=true;
}
System.Text.StringBuilder bld=new System.Text.StringBuilder();
bld.Append("<?xml version=\"1.0\" encoding=\"utf-8\"?>\n");
bld.Append("<cfdi:Comprobante "
+"xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:cfdi=\"http://www.sat.gob.mx/cfd/3\"\n");
// Each complement adds its xmlns declaration here ("NS") and its schema-location pair inside
// xsi:schemaLocation below ("S"). Both passes list the same complements in the same order, and the
// CC helpers are called even when the field is null.
bld.Append(lib_complemento.CC.getNS("NS",c1.implocal));
bld.Append(lib_complemento.CC.getNS("NS",c1.donat));
bld.Append(lib_complemento.CC.getNS("NS",c1.nominas));
bld.Append(lib_complemento.CC.getNS("NS",c1.nominas12));
bld.Append(lib_complemento.CC.getNS("NS",c1.notario));
bld.Append(lib_complemento.CC.getNS("NS",c1.ine));
bld.Append(lib_complemento.CC.getNS("NS",c1.divisas));
bld.Append(lib_complemento.CC.getNS("NS",c1.aerolineas));
bld.Append(lib_complemento.CC.getNS("NS",c1.leyendas));
bld.Append(lib_complemento.CC.getNS("NS",c1.pfic));
bld.Append(lib_complemento.CC.getNS("NS",c1.registrofiscal));
bld.Append(lib_complemento.CC.getNS("NS",c1.pagoenespecie));
bld.Append(lib_complemento.CC.getNS("NS",c1.valesdedespensa));
bld.Append(lib_complemento.CC.getNS("NS",c1.tpe));
bld.Append(lib_complemento.CC.getNS("NS",c1.arte));
bld.Append(lib_complemento.CC.getNS("NS",c1.destruccion));
bld.Append(lib_complemento.CC.getNS("NS",c1.parciales));
bld.Append(lib_complemento.CC.getNS("NS",c1.cce));
bld.Append(lib_complemento.CC.getNS("NS",c1.cce11));
bld.Append(lib_complemento.CC.getNS("NS",c1.ecc11));
bld.Append(lib_complemento.CC.getNS("NS",c1.cdc));
bld.Append(lib_complemento.CC.getNS("NS",c1.renova));
bld.Append(lib_complemento.CC.getNS("NS",c1.spei));
bld.Append(lib_complemento.CC.getNS("NS",c1.vu));
bld.Append(lib_complemento.CC.getNS("NS",c1.detallista2));
if(c1.detallista!="")bld.Append(lib_complemento.CC.getNSDetallista("NS"));
if(CP11)bld.Append(lib_complemento.CC.getNS_Educativas("NS"));
if(VENTA11)bld.Append(lib_complemento.CC.getNS_VentaVehiculos11("NS"));
if(CUENTATERCEROS11)bld.Append(lib_complemento.CC.getNS_PorCuentadeTerceros11("NS"));
// The schemaLocation value opens here and is closed by the quote appended after the complement
// pairs, so every "S" call writes into this one attribute.
bld.Append("xsi:schemaLocation=\"http://www.sat.gob.mx/cfd/3 http://www.sat.gob.mx/sitio_internet/cfd/3/cfdv32.xsd");
bld.Append(lib_complemento.CC.getNS("S",c1.implocal));
bld.Append(lib_complemento.CC.getNS("S",c1.donat));
bld.Append(lib_complemento.CC.getNS("S",c1.nominas));
bld.Append(lib_complemento.CC.getNS("S",c1.nominas12));
bld.Append(lib_complemento.CC.getNS("S",c1.notario));
bld.Append(lib_complemento.CC.getNS("S",c1.ine));
bld.Append(lib_complemento.CC.getNS("S",c1.divisas));
bld.Append(lib_complemento.CC.getNS("S",c1.aerolineas));
bld.Append(lib_complemento.CC.getNS("S",c1.leyendas));
bld.Append(lib_complemento.CC.getNS("S",c1.pfic));
bld.Append(lib_complemento.CC.getNS("S",c1.registrofiscal));
bld.Append(lib_complemento.CC.getNS("S",c1.pagoenespecie));
bld.Append(lib_complemento.CC.getNS("S",c1.valesdedespensa));
bld.Append(lib_complemento.CC.getNS("S",c1.tpe));
bld.Append(lib_complemento.CC.getNS("S",c1.arte));
bld.Append(lib_complemento.CC.getNS("S",c1.destruccion));
bld.Append(lib_complemento.CC.getNS("S",c1.parciales));
bld.Append(lib_complemento.CC.getNS("S",c1.cce));
bld.Append(lib_complemento.CC.getNS("S",c1.cce11));
bld.Append(lib_complemento.CC.getNS("S",c1.ecc11));
bld.Append(lib_complemento.CC.getNS("S",c1.cdc));
bld.Append(lib_complemento.CC.getNS("S",c1.renova));
bld.Append(lib_complemento.CC.getNS("S",c1.spei));
bld.Append(lib_complemento.CC.getNS("S",c1.vu));
bld.Append(lib_complemento.CC.getNS("S",c1.detallista2));
if(c1.detallista!="")bld.Append(lib_complemento.CC.getNSDetallista("S"));
if(CP11)bld.Append(lib_complemento.CC.getNS_Educativas("S"));
if(VENTA11)bld.Append(lib_complemento.CC.getNS_VentaVehiculos11("S"));
if(CUENTATERCEROS11)bld.Append(lib_complemento.CC.getNS_PorCuentadeTerceros11("S"));

bld.Append("\"\n");
bld.Append("version=\"3.2\" ");
bld.Append("tipoDeComprobante=\""+c1.tipo+"\" ");
// Optional header attributes are written only when they hold a value. serie, folio,
// condicionesDePago, motivoDescuento, Moneda, metodoDePago, LugarExpedicion and NumCtaPago are
// written when non-empty; descuento and TipoCambio only when above zero. TipoCambio uses
// decimal.ToString, not the currency formatter.
if(c1.serie!="") { bld.Append("serie=\""); bld.Append(R.b(c1.serie)); bld.Append("\" "); }
if(c1.folio!="") { bld.Append("folio=\""); bld.Append(R.b(c1.folio)); bld.Append("\" "); }
bld.Append("fecha=\"");
bld.Append(R.fecha_xml(c1.fecha));
bld.Append("\" ");
bld.Append("formaDePago=\"");
bld.Append(R.b(c1.forma_pago));
bld.Append("\" ");
if(c1.cond_pago!="") {
 bld.Append("condicionesDePago=\"");
 bld.Append(R.b(c1.cond_pago));
 bld.Append("\" ");
}
bld.Append("subTotal=\"");
// subTotal, total, descuento and each concept importe follow the currency's decimal count.
// valorUnitario, the taxes and MontoFolioFiscalOrig always use R.t_importe.
bld.Append(importeMon(c1.subtotal, decimales_mon));
bld.Append("\" ");
bld.Append("total=\"");
bld.Append(importeMon(c1.total, decimales_mon));
bld.Append("\" ");
if(c1.descuento > 0) {
 bld.Append("descuento=\"");
 bld.Append(importeMon(c1.descuento, decimales_mon));
 bld.Append("\" ");
}
if(c1.desc_motivo!="") {
 bld.Append("motivoDescuento=\"");
 bld.Append(R.b(c1.desc_motivo));
 bld.Append("\" ");
}
if(c1.tipo_cambio > 0) {
 bld.Append("TipoCambio=\"");
 bld.Append(c1.tipo_cambio.ToString());
 bld.Append("\" ");
}
if(c1.moneda!="") {
 bld.Append("Moneda=\"");
 bld.Append(R.b(c1.moneda));
 bld.Append("\" ");
}
if(c1.metodo_pago!=""){
 bld.Append("metodoDePago=\"");
 bld.Append(R.b(c1.metodo_pago));
 bld.Append("\" ");
}
if(c1.lugar_exp!=""){// requerido
 bld.Append("LugarExpedicion=\"");
 bld.Append(R.b(c1.lugar_exp));
 bld.Append("\" ");
}
if(c1.num_cta_pago!=""){
 bld.Append("NumCtaPago=\"");
 bld.Append(c1.num_cta_pago);
 bld.Append("\" ");
}
// The three original-folio attributes are written together, based on ffo_uuid alone.
if(c1.ffo_uuid!=""){
 bld.Append("FolioFiscalOrig=\"");
 bld.Append(c1.ffo_uuid);
 bld.Append("\" ");
 bld.Append("FechaFolioFiscalOrig=\"");
 bld.Append(R.fecha_xml(c1.ffo_fecha));
 bld.Append("\" ");
 bld.Append("MontoFolioFiscalOrig=\"");
 bld.Append(R.t_importe(c1.ffo_monto));
 bld.Append("\" ");
}
bld.Append("\n");
// noCertificado, sello and certificado are left out while they are empty.
if(c1.num_cert!="") {
 bld.Append("noCertificado=\""); // requerido
 bld.Append(c1.num_cert);
 bld.Append("\" ");
}
if(c1.sello_orig!="") {
 bld.Append("sello=\"");	// requerido
 bld.Append(c1.sello_orig);
 bld.Append("\" ");
}
if(c1.cert!="") {
 bld.Append("\n");
 bld.Append("certificado=\"");	// requerido
 bld.Append(c1.cert);
 bld.Append("\" ");
}
bld.Append(" >\n");
bld.Append("<cfdi:Emisor rfc=\"");
bld.Append(R.b(c1.emisor_rfc));
bld.Append("\" nombre=\"");
bld.Append(R.b(c1.emisor_nom));
bld.Append("\">\n");
// An address is written only when it exists and has a non-empty calle, through CC.xml_domicilio
// under the given element name.
if(c1.emisor_dom1!=null) if(c1.emisor_dom1.calle!=""){
bld.Append(CC.xml_domicilio(c1.emisor_dom1,"cfdi:DomicilioFiscal"));
}
if(c1.emisor_dom2!=null) if(c1.emisor_dom2.calle!=""){
bld.Append(CC.xml_domicilio(c1.emisor_dom2,"cfdi:ExpedidoEn"));
}
// RegimenFiscal is always written, even when regimen is empty.
bld.Append("<cfdi:RegimenFiscal Regimen=\"");
bld.Append(R.b(c1.regimen));
bld.Append("\" />\n");
bld.Append("</cfdi:Emisor>\n");
// Receptor
bld.Append("<cfdi:Receptor rfc=\"");
bld.Append(R.b(c1.receptor_rfc));
bld.Append("\"");
if(c1.receptor_nom!="") {
 bld.Append(" nombre=\"");
 bld.Append(R.b(c1.receptor_nom));
 bld.Append("\"");
}
bld.Append(" >\n");
if(c1.receptor_dom!=null) {
 if(c1.receptor_dom.calle!=""){
  bld.Append(CC.xml_domicilio(c1.receptor_dom,"cfdi:Domicilio"));
 }
}
bld.Append("</cfdi:Receptor> \n");

bld.Append("<cfdi:Conceptos> \n");
bool has_compcon;
foreach(eConcepto cp in c1.conceptos) {
 has_compcon=false;
 // cantidad is written with decimal.ToString, while valorUnitario uses R.t_importe and importe
 // uses the currency formatter.
 bld.Append("<cfdi:Concepto cantidad=\"");
 bld.Append(cp.cantidad.ToString());
 bld.Append("\" ");
 if(cp.um != "") {
  bld.Append("unidad=\"");
  bld.Append(R.b(cp.um));
  bld.Append("\" ");
 }
 if(cp.identificacion != "") {
  bld.Append("noIdentificacion=\"");
  bld.Append(R.b(cp.identificacion));
  bld.Append("\" ");
 }
 bld.Append("descripcion=\"");
 bld.Append(R.b(cp.descripcion));
 bld.Append("\" ");
 bld.Append("valorUnitario=\"");
 bld.Append(R.t_importe(cp.valor_unit));
 bld.Append("\" ");
 bld.Append("importe=\"");
 bld.Append(importeMon(cp.importe, decimales_mon));
 bld.Append("\" ");
 bld.Append(">\n");
 // Customs entries are written as InformacionAduanera elements with the date in aaaa-mm-dd form.
 if(cp.inf_adu!=null){ // cfdi:Informacion Aduanera
  foreach(lib_complemento.eInf_aduanera ia in cp.inf_adu){
   bld.Append("<cfdi:InformacionAduanera numero=\"");
   bld.Append(R.b(ia.documento));
   bld.Append("\" fecha=\"");
   bld.Append(Q.editf(ia.fecha,"aaaa-mm-dd"));
   bld.Append("\" aduana=\"");
   bld.Append(R.b(ia.aduana));
   bld.Append("\" />\n");
  }
 }
 if(R.b(cp.predial)!=""){
  bld.Append("<cfdi:CuentaPredial numero=\"");
  bld.Append(R.b(cp.predial));
  bld.Append("\" />\n");
 } // predial
 // ComplementoConcepto is opened by whichever comes first of vehicle data, a non-empty educational
 // list or third-party data. It is closed once after all three, so the element appears at most
 // once per concept.
 if(cp.veh!=null){ // vehiculos
    has_compcon=true;
    bld.Append("<cfdi:ComplementoConcepto>\n");
    bld.Append(CC.genXML(cp.veh));
 } // Vehiculos
 if(cp.l_edu!=null && cp.l_edu.Count>0){
   if(!has_compcon){
    bld.Append("<cfdi:ComplementoConcepto>\n");
    has_compcon=true;
   } // has_compcon
  foreach(lib_complemento.Educativas ed in cp.l_edu){
   bld.Append(CC.genXML(ed));
  }
 }
 if(cp.terceros!=null){
  if(!has_compcon){
   bld.Append("<cfdi:ComplementoConcepto>\n");
   has_compcon=true;
  } // has_compcon
  bld.Append(CC.genXML(cp.terceros));
 } // cp.terceros
 if(has_compcon)bld.Append("</cfdi:ComplementoConcepto>\n");
 bld.Append("</cfdi:Concepto> \n");
} // foreach conceptos
bld.Append("</cfdi:Conceptos> \n");
// impuesto y total

decimal total_impuestos_reten = c1.iva_reten + c1.isr_reten;
// The retention total comes only from iva_reten and isr_reten; local taxes are not part of this
// node. has_impuestos becomes true as soon as one transferred tax exists, even one with importe 0.
decimal total_impuestos_tras= 0;
bool has_impuestos=false;
if(c1.impuestos!=null)foreach(eImpuestosTras it in c1.impuestos) {
 total_impuestos_tras+=it.importe;
 has_impuestos=true;
}
// A payroll 1.2 invoice with no retained and no transferred tax gets an empty <cfdi:Impuestos/>.
// Otherwise the node is opened with totals. With flg_imp "S", both total attributes are written,
// so an invoice with no taxes shows both as zero. With any other flag, each total appears only for
// a retention above zero or for at least one transferred tax.
if(total_impuestos_reten==0 && total_impuestos_tras==0 && c1.nominas12!=null && c1.nominas12.Count>0){
 bld.Append("<cfdi:Impuestos/>\n");
}
else {

bld.Append("<cfdi:Impuestos  ");
if(flg_imp=="S" || total_impuestos_reten > 0) {
 bld.Append(" totalImpuestosRetenidos=\"");
 bld.Append(R.t_importe(total_impuestos_reten));
 bld.Append("\" ");
}
if(flg_imp=="S" || has_impuestos) {
 bld.Append(" totalImpuestosTrasladados=\"");
 bld.Append(R.t_importe(total_impuestos_tras));
 bld.Append("\" ");
}
bld.Append(" >\n");
 
// The Retenciones block opens when the retention sum is non-zero and lists IVA and ISR separately,
// each only when its own amount is non-zero.
if(total_impuestos_reten!=0) {
 bld.Append("<cfdi:Retenciones>\n");

  if(c1.iva_reten!=0) { // IVA
   bld.Append("<cfdi:Retencion impuesto=\"IVA\" importe=\"");
   bld.Append(R.t_importe(c1.iva_reten));
   bld.Append("\"/>\n");
  }
  if(c1.isr_reten!=0) { // ISR
   bld.Append("<cfdi:Retencion impuesto=\"ISR\" importe=\"");
   bld.Append(R.t_importe(c1.isr_reten));
   bld.Append("\"/>\n");
  }
 bld.Append("</cfdi:Retenciones>\n");
} // retenciones
if(has_impuestos) {
 bld.Append("<cfdi:Traslados>\n");
 string impu;
 // An entry keyed "IEP" is skipped when its importe is 0 and otherwise written as "IEPS". Other
 // keys, including "IEPS" itself, are written as stored, and their zero amounts are kept.
 foreach(eImpuestosTras it in c1.impuestos) {
  if(it.clave=="IEP")
   if(it.importe==0)continue;
  impu=it.clave;
  if(impu=="IEP")impu="IEPS";
  bld.Append("<cfdi:Traslado impuesto=\""+impu+"\" importe=\"");
  bld.Append(R.t_importe(it.importe));
  bld.Append("\"  tasa=\"");
  bld.Append(R.t_importe(it.tasa));
  bld.Append("\"/>\n");
 }
 bld.Append("</cfdi:Traslados>\n");
} // traslados
bld.Append("</cfdi:Impuestos>\n");
} // impuestos
// COMPLEMENTO
bld.Append("<cfdi:Complemento>\n");
if(c1.uuid!="") {
 bld.Append("<tfd:TimbreFiscalDigital xmlns:tfd=\"http://www.sat.gob.mx/TimbreFiscalDigital\" ");
 bld.Append("xsi:schemaLocation=\"http://www.sat.gob.mx/TimbreFiscalDigital TimbreFiscalDigital.xsd\" version=\"1.0\" ");
 bld.Append("UUID=\"");
 bld.Append(c1.uuid);
 bld.Append("\" ");
 bld.Append("FechaTimbrado=\"");
 bld.Append(R.fecha_xml(c1.fecha_timbre));
 bld.Append("\" ");
 bld.Append("selloCFD=\"");
 bld.Append(c1.sello_orig);
 bld.Append("\" ");
 bld.Append("noCertificadoSAT=\"");
 bld.Append(R.b(c1.serie_sat));
 bld.Append("\" ");
 bld.Append("selloSAT=\"");
 bld.Append(c1.sello_sat);
 bld.Append("\" ");
 bld.Append("/>\n");
} // uuid
bld.Append(CC.genXML(c1.implocal));
bld.Append(CC.genXML(c1.donat));
bld.Append(CC.genXML(c1.nominas));
bld.Append(CC.genXML(c1.nominas12));
bld.Append(CC.genXML(c1.notario));
bld.Append(CC.genXML(c1.ine));
bld.Append(CC.genXML(c1.divisas));
bld.Append(CC.genXML(c1.aerolineas));
bld.Append(CC.genXML(c1.leyendas));
bld.Append(CC.genXML(c1.pfic));
bld.Append(CC.genXML(c1.registrofiscal));
bld.Append(CC.genXML(c1.pagoenespecie));
bld.Append(CC.genXML(c1.valesdedespensa));
bld.Append(CC.genXML(c1.tpe));
bld.Append(CC.genXML(c1.arte));
bld.Append(CC.genXML(c1.destruccion));
bld.Append(CC.genXML(c1.parciales));
bld.Append(CC.genXML(c1.cce));
bld.Append(CC.genXML(c1.cce11));
bld.Append(CC.genXML(c1.ecc11));
bld.Append(CC.genXML(c1.cdc));
bld.Append(CC.genXML(c1.renova));
bld.Append(CC.genXML(c1.spei));
bld.Append(CC.genXML(c1.vu));
bld.Append(CC.genXML(c1.detallista2));
if(c1.detallista!="") {
 bld.Append(c1.detallista);
}
bld.Append("</cfdi:Complemento>\n");

bld.Append("</cfdi:Comprobante>");
return bld.ToString();
} //genera_xml
/// <summary>
/// Builds a readable multi-line summary, each line ended by lf. It covers the stamp, header,
/// parties, receptor address, each concept through crea_txtConc, the taxes, and the complements
/// through crea_txt_general. Amounts use default decimal text. serie and folio are joined with no
/// separator, so serie A and folio 15 print as "A15". A null invoice gives "".
/// </summary>
public static string crea_txt_comple(lib_ef32.eComprobante c1)
{
string buf="";
if(c1==null)return "";
buf="";
buf+="Folio Fiscal(UUID)= "+c1.uuid+lf;
buf+="FechaTimbre= "+Q.editf(c1.fecha_timbre,"aaaa-mm-dd hh:mm:ss")+lf;
buf+="Num Certificado SAT= "+c1.serie_sat+lf;
// The version text here is fixed rather than read from the version field, and it shares a line
// with tipo.
buf+="version= 3.2   ";
buf+="tipo= "+c1.tipo+lf;
buf+="serie/folio= "+c1.serie+c1.folio+"   ";
buf+="fecha CFDI= "+Q.editf(c1.fecha,"aaaa-mm-dd hh:mm:ss")+lf;
buf+="Emisor= "+c1.emisor_rfc+"   "+c1.emisor_nom+lf;
buf+="Receptor= "+c1.receptor_rfc+"   "+c1.receptor_nom+lf;
buf+="formaPago= "+c1.forma_pago+"  ";
buf+="CondPago= "+c1.cond_pago+lf;
buf+="MetodoPago= "+c1.metodo_pago+"   NumCuenta= "+c1.num_cta_pago+lf;
buf+="Descuento=  "+c1.descuento+"   motivo= "+c1.desc_motivo+lf;
buf+="Subtotal=  "+c1.subtotal+"   total= "+c1.total+"   "+c1.moneda+"  tipoCambio= "+c1.tipo_cambio+lf;
buf+="LugarExpedicion= "+c1.lugar_exp+lf;
buf+="Num Cert CFDI= "+c1.num_cert+lf;
if(c1.receptor_dom!=null){
buf+="Domicilio receptor  calle= "+
    c1.receptor_dom.calle+"  "+
    c1.receptor_dom.noExterior+"  "+
    c1.receptor_dom.noInterior+lf;
buf+=c1.receptor_dom.colonia+"   "+
    c1.receptor_dom.localidad+"   "+
    c1.receptor_dom.municipio+"   "+
    c1.receptor_dom.estado+
    c1.receptor_dom.pais+"  "+
    c1.receptor_dom.cp+lf;
}
foreach(lib_ef32.eConcepto cp in c1.conceptos)
 buf+=crea_txtConc(cp);
if(c1.iva_reten>0||c1.isr_reten>0)
buf+="Impuestos Retenidos  IVA= "+c1.iva_reten+"     ISR="+c1.isr_reten+lf;
// The taxes heading is written even when there are no taxes; each transferred tax then gets its
// own line.
buf+="Impuestos Trasladados: ";
foreach(lib_ef32.eImpuestosTras imp in c1.impuestos)
 buf+=imp.clave+"   $"+imp.importe+"   tasa= "+imp.tasa+lf;
buf+=crea_txt_general(c1);
return buf;
} // crea_txt_comple
/// <summary>
/// Describes one concept as text: partida, quantity, unit and description, then optional
/// identification and predial lines, one line per customs entry, and the educational, vehicle and
/// third-party texts from CC.txt when present. A null concept gives "".
/// </summary>
public static string crea_txtConc(lib_ef32.eConcepto cp3)
{
string buf="";
if(cp3==null)return "";
buf="";
buf="Concepto  Partida= "+cp3.partida+lf;
buf+="Cantidad= "+cp3.cantidad+"   "+cp3.um+"    "+cp3.descripcion+lf;
if(cp3.identificacion!="")
 buf+="Identificacion= "+cp3.identificacion+lf;
buf+="ValorUnit= $"+cp3.valor_unit+"    Importe= $"+cp3.importe+lf;
if(cp3.predial!="")
 buf+="CuentaPredial= "+cp3.predial+lf;
if(cp3.inf_adu!=null && cp3.inf_adu.Count>0){
 foreach(lib_complemento.eInf_aduanera ia in cp3.inf_adu){
  buf+="Inf.Aduanera Documento= "+ia.documento+"   ";
  buf+="Fecha= "+Q.editf(ia.fecha,"aaaa-mm-dd")+"   ";
  buf+="Aduana= "+ia.aduana+lf;
 }
}
if(cp3.l_edu!=null && cp3.l_edu.Count>0)buf+=CC.txt(cp3.l_edu);
if(cp3.veh!=null)buf+=CC.txt(cp3.veh);
if(cp3.terceros!=null)buf+=CC.txt(cp3.terceros);
return buf;
}
/// <summary>
/// Joins the CC.txt output of every complement field, then the raw detallista XML, then the
/// tipoComple and txtComple pair that lee_xml keeps for complements it does not parse. A null
/// invoice gives "".
/// </summary>
public static string crea_txt_general(lib_ef32.eComprobante c1)
{
string buf="";
if(c1==null)return "";
buf="";
buf+=CC.txt(c1.implocal);
buf+=CC.txt(c1.aerolineas);
buf+=CC.txt(c1.leyendas);
buf+=CC.txt(c1.ine);
buf+=CC.txt(c1.donat);
buf+=CC.txt(c1.nominas);
buf+=CC.txt(c1.nominas12);
buf+=CC.txt(c1.notario);
buf+=CC.txt(c1.divisas);
buf+=CC.txt(c1.pfic);
buf+=CC.txt(c1.registrofiscal);
buf+=CC.txt(c1.pagoenespecie);
buf+=CC.txt(c1.valesdedespensa);
buf+=CC.txt(c1.tpe);
buf+=CC.txt(c1.arte);
buf+=CC.txt(c1.destruccion);
buf+=CC.txt(c1.parciales);
buf+=CC.txt(c1.cce);
buf+=CC.txt(c1.cce11);
buf+=CC.txt(c1.ecc11);
buf+=CC.txt(c1.cdc);
buf+=CC.txt(c1.renova);
buf+=CC.txt(c1.spei);
buf+=CC.txt(c1.vu);

buf+=CC.txt(c1.detallista2);
if(c1.detallista!="") {
 buf+=c1.detallista+lf;
}
if(c1.tipoComple!="" || c1.txtComple!="") {
 buf+="Complemento "+c1.tipoComple+lf;
 buf+=c1.txtComple+lf;
}
return buf;
} // crea_txtgeneral
/// <summary>
/// Database key of the comprobantes row. 0 means not yet saved, which makes Graba insert and then
/// store the new key here.
/// </summary>
public int id=0;
/// <summary>
/// Set by lee_xml, but Graba writes its own emp_id argument to the row instead.
/// </summary>
public string emp_id="";
public string user="";
/// <summary>
/// genera_xml and crea_txt_comple write 3.2 literally. This field only reaches cm_version through
/// Graba.
/// </summary>
public string version="3.2";
public string tipo="ingreso";
public string serie="";
public string folio="";
/// <summary>
/// Initial value, overwritten by lee_xml. verifica rejects only years before 1900.
/// </summary>
public DateTime fecha= new DateTime(1900,1,1);
public string forma_pago="";
public string cond_pago="";
public string metodo_pago="";
public string desc_motivo="";
/// <summary>
/// Selects the amount format in genera_xml through DOM.decimales_moneda.
/// </summary>
public string moneda="MN";
/// <summary>
/// 0 means absent. genera_xml omits TipoCambio unless it is above zero, and payroll 1.2 accepts
/// only 0 or 1.
/// </summary>
public decimal tipo_cambio=0;
public decimal subtotal=0;
public decimal descuento=0;
public decimal total=0;
public string emisor_rfc="";
public string emisor_nom="";
/// <summary>
/// Addresses start as empty objects rather than null. verifica sets them to null when dom_vacio
/// finds no data, and genera_xml skips any whose calle is empty.
/// </summary>
public lib_complemento.eDomicilio emisor_dom1=new lib_complemento.eDomicilio();
public lib_complemento.eDomicilio emisor_dom2=new lib_complemento.eDomicilio();
public string receptor_rfc="";
public string receptor_nom="";
public lib_complemento.eDomicilio receptor_dom=new lib_complemento.eDomicilio();
/// <summary>
/// Concept and transferred-tax lists start empty, and lee_xml appends to them in document order.
/// </summary>
public System.Collections.Generic.List<lib_ef32.eConcepto> conceptos
 = new System.Collections.Generic.List<lib_ef32.eConcepto>();
public System.Collections.Generic.List<lib_ef32.eImpuestosTras> impuestos
 = new System.Collections.Generic.List<lib_ef32.eImpuestosTras>();
// retenciones de IVA y ISR
public decimal isr_reten=0;
/// <summary>
/// Retentions are single amounts per tax, not lists. genera_xml writes one Retencion for each
/// non-zero amount.
/// </summary>
public decimal iva_reten=0;
public decimal tasa_iva_reten=0;
public decimal tasa_isr_reten=0;
public string lugar_exp="";
public string num_cta_pago="";
/// <summary>
/// Empty means there is no original folio. verifica and genera_xml test only this field to decide
/// whether ffo_fecha and ffo_monto apply.
/// </summary>
public string ffo_uuid="";
public DateTime ffo_fecha= new DateTime(1900,1,1);
public decimal ffo_monto=0;
public string regimen="";
public string cadena_orig="";
public string cert="";
public string num_cert="";
/// <summary>
/// Also written as selloCFD inside the stamp when uuid is set.
/// </summary>
public string sello_orig="";
/// <summary>
/// A non-empty uuid makes genera_xml write the TimbreFiscalDigital block, and verifica then
/// requires it to be 36 characters long.
/// </summary>
public string uuid="";
public string cadena_timbre="";
public System.DateTime fecha_timbre= new DateTime(1900,1,1);
public string serie_sat="";
public string sello_sat="";
/// <summary>
/// Written to cm_status by Graba; no method in this class changes it.
/// </summary>
public string status="N";
public int ff_factura=0;
public string xa_acuse="";
public System.DateTime xa_fecha= new DateTime(1900,1,1);
public string addenda="";
/// <summary>
/// Complement fields default to null, meaning absent. They are still passed to CC.getNS, CC.genXML,
/// CC.valida and CC.txt while null.
/// </summary>
public System.Collections.Generic.List<lib_complemento.eIMPLocal> implocal=null;
public System.Collections.Generic.List<lib_complemento.Donatarias> donat=null;
public System.Collections.Generic.List<lib_complemento.Nomina11> nominas=null;
public System.Collections.Generic.List<lib_complemento.Nomina12> nominas12=null;
public lib_complemento.NotariosPublicos notario=null;
public lib_complemento.Ine ine=null;
public System.Collections.Generic.List<lib_complemento.LeyendasF> leyendas=null;
public lib_complemento.Aerolineas aerolineas=null;
public lib_complemento.Divisas divisas=null;
public lib_complemento.PFintegranteCoordinado pfic=null;
public lib_complemento.CFDIRegistroFiscal registrofiscal=null;
public lib_complemento.PagoEnEspecie pagoenespecie=null;
public lib_complemento.ValesDeDespensa valesdedespensa=null;
public lib_complemento.TuristaPasajeroExtranjero tpe=null;
public lib_complemento.ObrasArteAntiguedades arte=null;
public lib_complemento.CertificadoDestruccion destruccion=null;
public lib_complemento.ParcialesConstruccion parciales=null;
public lib_complemento.ComercioExterior cce=null;
public lib_complemento.ComercioExterior11 cce11=null;
public lib_complemento.EstadoDeCuentaCombustible11 ecc11=null;
public lib_complemento.ConsumoDeCombustible cdc=null;
public lib_complemento.RenovacionVehiculos renova=null;
public lib_complemento.VehiculoUsado vu=null;
public System.Collections.Generic.List<lib_complemento.SPEI> spei=null;
public lib_complemento.Detallista detallista2=null;
/// <summary>
/// Raw detallista XML kept as text. genera_xml treats it and detallista2 as exclusive and returns
/// an error when both are set.
/// </summary>
public string detallista="";
/// <summary>
/// Name and raw XML of the last unparsed complement found by lee_xml. Only crea_txt_general prints
/// them; genera_xml does not write them back.
/// </summary>
public string txtComple="";
public string tipoComple="";
/// <summary>
/// Graba saves each of these texts that is non-empty into cadenas under its own letter.
/// </summary>
public string observaciones="";
public string remision="";
public string vendedor="";
public string ord_compra="";
public string embarque_por="";
public string pedido_por="";
public string num_cliente="";
public string talon_embarque="";
public string num_pedido="";
public decimal descuento_ppago=0;
public string tipo_fact="";
public string dia_revision="";
/// <summary>
/// Hotel stay data that Graba saves together as the pipe-joined "Z" cadena, only when habitacion is
/// non-empty.
/// </summary>
public string habitacion="";
public string huesped="";
public string reservacion="";
public string fecha_entrada="";
public string fecha_salida="";
public int noches=0;
public decimal precio=0;
public decimal otros_cargos=0;
public string desc_otros_cargos="";
/// <summary>
/// Defaults to 3 and is carried only in the "Z" cadena.
/// </summary>
public decimal porc_ish=3;
/// <summary>
/// Line ending used by the text dumps. It is static, so changing it affects the output for every
/// invoice.
/// </summary>
public static string lf="\n";
} // eComprobante
} // lib_ef32
