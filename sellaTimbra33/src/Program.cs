/*
 * Signs a CFDI 3.3 or retention XML file with the given key and certificate, sends it to the
 * stamping host, and saves the stamped XML next to the input. For CFDI input it can also write a
 * PDF or a QR image. Main goes through validation, signing, stamping and output in order; any
 * failure jumps to the fin label with its message in ee. At fin, ee is written to a ".sat" file,
 * which holds either an error or the key=value summary from getDatosSat or getDatosSatReten.
 */
using System;
using System.IO;
using System.Text;
using lib_r;
using lib_q;
using lib_sella;
using lib_cfdi33Xslt;
using cte_tim5;
using lib_ef33;
using lib_ef33pdf;
using lib_jpg33;
using lib_reten;
using System.Collections.Generic;

public class CfdiStamper
{
	public static void Main (string[] args)
	{
		// Eight positional arguments are required and a ninth, a parameters file, is optional;
		// with fewer, only the usage line is printed and no ".sat" file is written.
		if(args.Length<8)
		{
			Console.WriteLine("sellaTimbra33.exe  usuario  pwd   archivo  host  PDF  pve   archivo_key  archivo_cer [archParams]");
			return;
		}
		try{
			string g="";
			string ee="";
			
			string usuario=args[0];
			string pwd=args[1];
			string archivo=args[2];
			// Only a short name is expected here, because the fixed domain suffix is appended to
			// it.
			string host=args[3] + ".stamp-service.example";
			string showPDF=args[4];
			string pve=args[5];
			string arch_key=args[6];
			string arch_cer=args[7];
			string archParams=""; if(args.Length>=9) archParams=args[8];
			
			if(showPDF=="") 	showPDF="NO";
	
			// The mode must be one of PDF, JPG, CBB, SI or NO (empty counts as NO); CBB is then
			// treated as JPG and SI as PDF, so later code tests only PDF and JPG.
			if(!Q.dentro(showPDF,"PDF,JPG,CBB,SI,NO")) { ee="error en PDF"; goto fin; }
			if(showPDF=="CBB") showPDF="JPG";
			if(showPDF=="SI") showPDF="PDF";
			
			if(!File.Exists(archivo))
			{
				ee="No hay Archivo "+archivo;
				goto fin;
			}
			string err="";
			
			// The final true lets StreamReader detect a byte order mark, so UTF-16 input with a
			// BOM is also read correctly.
			string xml=""; using(StreamReader s = new StreamReader(archivo, Encoding.UTF8, true)) xml=s.ReadToEnd(); 
			if(xml=="") { ee=archivo + "  vacio"; goto fin; }
			string satUUID=""; string satFSello="";
			string params1="";
			if(archParams!="") {
				string arch; using(StreamReader s = new StreamReader(archParams, Encoding.UTF8, true)) arch=s.ReadToEnd();
				params1=arch.Replace("\r","");
			}
			// An optional leading comment carries '|' separated data: for "<!--a|b|U|d|F-->"
			// satUUID becomes "U" and satFSello "F". The XML is then cut to start at "<?xml", so
			// the comment is never sent.
			if(xml.Substring(0,4)=="<!--")
			{
				int n4=xml.IndexOf("-->");
				string datos=xml.Substring(4,n4-4);
				string[]D=datos.Split('|');
				if(D.Length>=3) satUUID=D[2];
				if(D.Length>=5) satFSello=D[4];
				n4=xml.IndexOf("<?xml");
				xml=xml.Substring(n4);
			}
			// ********************** SELLAR EL CFDI *****************************
			if(!File.Exists(arch_key))
			{
				ee="NO hay archivo Key  "+arch_key;
				goto fin;
			}
			if(!File.Exists(arch_cer))
			{
				ee="NO hay archivo Certificado " + arch_cer;
				goto fin;
			}
			byte[] l_key= R.file_bytes(arch_key);
			if(l_key==null) { ee="Error leer llave privada "+arch_key; goto fin;}
			
			byte[] l_cer= R.file_bytes(arch_cer);
			if(l_cer==null)  { ee="Error leer llave publica "+arch_cer; goto fin;}
			// The Base64 certificate is both parsed here and embedded in the document as the
			// Certificado or Cert attribute.
			string l_cer64=Convert.ToBase64String(l_cer);
					
			DateTime fdesde= new DateTime();
			DateTime fhasta= new DateTime();
			string rfc=""; string serie=""; string NoCert="";
			// NoCert is written into the XML, and rfc is later used to find the logo files.
			err=Sella.cert_data(l_cer64, out NoCert, out fdesde,out fhasta,out rfc,out serie);
			if(err!="") {ee="error CER = "+err; goto fin;}
			// The key is opened with the pve password into pwd2, which is then passed as the PEM
			// to every signing call.
			string pwd2=""; err=Sella.key_to_pem(l_key, pve, out pwd2);
			if(err!="") { ee="Error Desencriptar CSD "+err; goto fin;}
			
			string sello;
			bool reten=false;
			string Reten;
					
			// Retention documents are signed by sellaReten and skip the CFDI 3.2 check and the
			// PDF/JPG step.
			if(xml.Contains("<retenciones:Retenciones"))
			{
				Reten="";
				err=sellaReten(xml, l_cer64, pwd2, NoCert,out Reten);
				if(err!="") { ee=err; goto fin;}
				xml=Reten;
				reten=true;
			}
			else
			{
				if(xml.Contains("http://www.sat.gob.mx/sitio_internet/cfd/3/cfdv32.xsd")) {
					ee="Error CFDI es version 3.2";
					goto fin;
				}
				
				// NoCertificado and Certificado must be inserted before the original string is
				// computed so that they are covered by the signature; Sello is added only
				// afterwards.
				xml=xml.Replace("<cfdi:Comprobante ",   "<cfdi:Comprobante  NoCertificado=\"" + NoCert + "\" Certificado=\"" + l_cer64 + "\" ");
				string cadOrig= cfdi33Xslt.calc_cadena_orig(xml, out err);  if(err!="") { ee=err; goto fin;}
				
				byte[] s_sol;
				err=Sella.sellar256_pem( Encoding.UTF8.GetBytes(cadOrig), pwd2, out s_sol);
				if(err!="") { ee="Error Generar Sello Orignal de este CFDI = "+err; goto fin;}
				try {
					sello=Convert.ToBase64String(s_sol);
				}catch(Exception ex) {   ee="Error  conv sello a Base64= "+ex.ToString();  goto fin;}
				xml=xml.Replace("<cfdi:Comprobante ",   "<cfdi:Comprobante Sello=\"" + sello +"\" ");
			}
			byte[] pdf=null;
			// ******************* TIMBRADO CFDI ***********************************
			
			string ret_xml="";
			string ret_acuse="";
			string ret_sat="";
			int ret_advert=0; int ret_error=0;
			string archOut1="",archOut2="",archPDF="";
		
			// satUUID and satFSello from the leading comment are passed to the stamping call with
			// the signed bytes; archOut1 carries a service message used in error texts.
			T5.timbrarV5Xml(host, usuario, pwd, "XML", Encoding.UTF8.GetBytes(xml), satUUID, satFSello, out ret_error,out ret_sat, out ret_xml, out archOut1,out ret_advert,out ret_acuse);
			// On a stamping error the whole submitted XML is appended to the message so it lands
			// in the ".sat" file.
			if(ret_error!=0) { ee=archOut1 + "  "+ret_error+"  "+ret_sat+"\n"+xml; goto fin;}
			if(ret_xml=="") { ee=archOut1 + "  Regreso Timbre Vacio"; goto fin;}
		
			// ******************* GRABAR XML DE SALIDA *****************************
			archOut2=archivo+".xml";
			// Output names append to the full input name, so "f.txt" gives "f.txt.xml"; an
			// existing file is removed first. The pdf buffer is reused here for the XML bytes.
			if(File.Exists(archOut2)) File.Delete(archOut2);
			pdf=Encoding.UTF8.GetBytes(ret_xml);
			err=R.saveFile5(archOut2, pdf); 
			if(err!="") { ee="\nError Grabar archivo XML timbrado "+archOut2+"\n"; goto fin;}
			
			if(reten)
			{
				ee=getDatosSatReten(ret_xml);
				goto fin;
			}
			
			// ********************** GENERAR PDF Y JPG  **********************************
			if(showPDF=="PDF")
			{
				byte[]	logo;
				int 	y_ini, y_fin;
				lee_logo(rfc,  out logo, out y_ini, out y_fin);
				string tipo_logo="JPG";
				if(logo==null) tipo_logo="";
				
				string rem="", ven="", oco="", emp="",tem="", pep="", ncl="", npe="", tfa="";
				// Each parameter line is KEY=VALUE and unknown keys are ignored; OBS values are
				// appended to satFSello, which then becomes the observaciones printed in the PDF.
				if(params1!="") {
					params1=params1.Replace("\r","");	
					string[]Params= params1.Split('\n');
					foreach(string str in Params) {
						string[]str2= str.Split('=');
						switch(str2[0]) {
						case "REM": rem=str2[1]; break;
						case "VEN": ven=str2[1]; break;
						case "OCO": oco=str2[1]; break;
						case "EMP": emp=str2[1]; break;
						case "TEM": tem=str2[1]; break;
						case "PEP": pep=str2[1]; break;
						case "NCL": ncl=str2[1]; break;
						case "NPE": npe=str2[1]; break;
						case "OBS": satFSello+=" "+str2[1]; break;
						case "TFA": tfa=str2[1]; break;
						}
					}
				}
				eComprobante33 cfdi1= new eComprobante33();
				err=eComprobante33.lee_xml(cfdi1, "CFDI", ret_xml );
				if(err!="") { ee="Error leer xml:"+err; goto fin;}
				cfdi1.observaciones=satFSello;
				cfdi1.remision=rem;
				cfdi1.vendedor=ven;
				cfdi1.ord_compra=oco;
				cfdi1.embarque_por=emp;
				cfdi1.talon_embarque=tem;
				cfdi1.pedido_por=pep;
				cfdi1.num_cliente=ncl;
				cfdi1.num_pedido=npe;
				cfdi1.tipo_fact= tfa;
				
				string Nodo="";
				err=R.get_nodoTimbre(ret_xml, out Nodo);
				if(err!="") { ee="Error leer nodo timbre:"+err; goto fin;}
				// The stamp's own chain string is rebuilt from the stamp node and printed in the
				// PDF.
				cfdi1.cadena_timbre=R.gen_cadena_tim11( Nodo);
				
				ef33pdf ef33=new ef33pdf();
				err=ef33.crea_pdf(cfdi1, out pdf, logo, tipo_logo,y_ini,y_fin,false,false);
				if(err!="") { ee="Error generar PDF:"+err; goto fin;}
				
				archPDF=archivo	+ ".pdf";
				if(File.Exists(archPDF)) File.Delete(archPDF);
				err = R.saveFile5(archPDF, pdf);
				if(err!="") { ee="\nError Grabar archivo PDF timbrado "+archPDF+"\n"; goto fin;}
				
			}
			else if(showPDF=="JPG")
			{
				eComprobante33 cfdi1= new eComprobante33();
				err=eComprobante33.lee_xml(cfdi1, "USER",ret_xml);
				if(err!="") {ee=archOut1+" ERR leer xml "+err; goto fin;}
				string selloFe="";
				// The fe field takes the last 8 characters of the original seal, only when it is
				// longer than 10; a 344-character seal gives characters 336 to 343.
				if(cfdi1.sello_orig!=null && cfdi1.sello_orig.Length>10) selloFe= cfdi1.sello_orig.Substring(cfdi1.sello_orig.Length-8);
				// The verification URL holds the UUID, both RFCs, the total and the seal tail, and
				// is encoded by gen_cbb into the JPG.
				string abi="https://verificacfdi.facturaelectronica.sat.gob.mx/default.aspx?id=" + cfdi1.uuid + "&re=" + cfdi1.emisor_rfc +  "&rr="+cfdi1.receptor_rfc +  "&tt="+ cfdi1.total.ToString() +  "&fe="+selloFe;
				pdf=null;
				err=jpg33.gen_cbb(abi, out pdf);
				if(err!="" || pdf==null) {
					if(err=="" && pdf==null) err="viene vacio JPG";
					pdf=null; ee="ERR genera JPG "+err; goto fin;}
				
				archPDF=archivo	+ ".jpg";
				if(File.Exists(archPDF)) File.Delete(archPDF);
				err = R.saveFile5(archPDF, pdf);
				if(err!="") { ee="\nError Grabar JPG "+archPDF+"\n"; goto fin;}
			
			}
			
			ee=getDatosSat(ret_xml);
			
			goto fin;
// Every path that leaves through this label, success or failure, overwrites "<archivo>.sat" with
// ee; exceptions caught below only go to the console.
fin:
			archPDF=archivo + ".sat";
			if(File.Exists(archPDF)) File.Delete(archPDF);
			byte[] pdf2=Encoding.UTF8.GetBytes(ee); 
			g = R.saveFile5(archPDF, pdf2);
		}catch(Exception ex) {
			Console.WriteLine("Error "+ex.ToString());
		}

	}
	
	/// <summary>
	/// Signs a retention document and returns "" on success or an error text; serie receives the
	/// certificate number, and the signed XML is returned through xml2.
	/// </summary>
	public static string sellaReten(string xml1, string cer64, string pem, string serie, out string xml2) {
		xml2="";
		if(xml1=="" ) return "XML vacio";
		if(cer64=="" || pem=="" )  return "LLaves invalidas";
		string err="",err2="";
		
		try {
			string rfc_em=R.get_xml(xml1,"RFCEmisor=");
			if(rfc_em=="") return "No hay RFC";
			
			// As with CFDI, NumCert and Cert go in before the original string is computed, and
			// Sello goes in after signing.
			xml1=xml1.Replace("<retenciones:Retenciones ",   "<retenciones:Retenciones NumCert=\"" + serie + "\" Cert=\"" + cer64 + "\" ");
			string cadOrig= Retencion.calc_cadena_orig(xml1, out err2);
			if(err2!="") return err2;
			string sello="";
			err=Sella.sellar_pem(cadOrig ,pem,out sello);
			if(err!="") return "Error Generar Sello Orignal de este CFDI = "+err;
			
			xml1=xml1.Replace("<retenciones:Retenciones ",   "<retenciones:Retenciones Sello=\"" + sello +"\" ");
			
			xml2=xml1;
			return "";
		}catch(Exception ex) {
			return "ERR "+ex.ToString();
		}
	}
	
	/// <summary>
	/// Builds the success summary from a stamped CFDI; it returns "" when the stamp node cannot be
	/// read, and an exception while building the stamp chain only leaves CADENA-TIMBRE empty.
	/// </summary>
	public static string getDatosSat(string xml1)
	{
		string cer= R.get_xml(xml1,"NoCertificado=");
		string Nodo=""; string err="";
			
		err=R.get_nodoTimbre(xml1, out Nodo);
		if(err!="") return "";
			
		string uuid="",selloT="",sello=""; string cad_t="";
		string rfcprov,  soft, noser;
		DateTime fe;
		R.get_timbre11(Nodo, out uuid, out fe,  out selloT, out noser, out sello, out rfcprov, out soft);
		try {
			cad_t=R.gen_cadena_tim11( uuid, fe,  rfcprov, sello, noser, selloT,soft);
		}catch(Exception) { cad_t="";}
			
	 	// The first line is "OK", followed by one KEY=value line per field, which is the format of
	 	// the ".sat" file on success.
	 	err="OK\nUUID="+uuid+
	 		"\nFECHA-TIMBRE="+R.fecha_xml(fe)+
	 		"\nSERIE-SAT="+noser+
	 		"\nSELLO-SAT="+selloT+
	 		"\nCADENA-TIMBRE="+cad_t+
	 		"\nSERIE-CER="+ cer+
	 		"\nSELLO-ORIG="+sello+"\n";	
	 	return err;
	}
	
	/// <summary>
	/// For retentions the stamp values are read from the whole XML, and the cer value read first is
	/// replaced by the one get_timbre returns.
	/// </summary>
	public static string getDatosSatReten(string xml1)
	{
		string cer= R.get_xml(xml1,"NoCertificado=");
		string err="";
			
		string uuid="";
		string noser,selloT, CadenaT, fSello;
		DateTime fe;
		R.get_timbre(xml1, out uuid, out fe,  out selloT, out noser, out fSello, out CadenaT,out cer);
		
	 	err="OK\nUUID="+uuid+
	 		"\nFECHA-TIMBRE="+R.fecha_xml(fe)+
	 		"\nSERIE-SAT="+noser+
	 		"\nSELLO-SAT="+selloT+
	 		"\nCADENA-TIMBRE="+CadenaT+
	 		"\nSERIE-CER="+ cer+
	 		"\nSELLO-ORIG="+fSello+"\n";	
	 	return err;
	}
	
	/// <summary>
	/// Parses KEY=VALUE lines into a dictionary; a repeated key makes Dictionary.Add throw, and a
	/// line without '=', such as the single empty line from empty input, fails on camp1[1].
	/// </summary>
	static Dictionary<string, string> leeOtros(string campos)
	{
		Dictionary<string, string> D= new Dictionary<string, string>();
			
		string[]camp1;
		campos=campos.Replace("\r","");
		string[] alineas = campos.Split('\n'); 
		foreach(string a in alineas)
		{
			camp1=a.Split('=');
			D.Add(camp1[0], camp1[1]);
		}	
		
		return D;
	}
	/// <summary>
	/// Looks in the working directory for "&lt;rfc&gt;.jpg" as the logo and "&lt;rfc&gt;.y" holding
	/// "start,end" vertical positions; "120,340" gives y_ini 120 and y_fin 340. A missing file or
	/// non-numeric part leaves the value at 0, and logo stays null when no image exists.
	/// </summary>
	static void lee_logo(string rfc, out byte[] logo, out int y_ini, out int y_fin)
	{
		logo=null;
		y_ini=0;
		y_fin=0;
		
		string dir=Directory.GetCurrentDirectory()+Path.DirectorySeparatorChar;
		string kk;
		kk=dir +rfc+".jpg";
		if(File.Exists(kk)) {
			logo = R.file_bytes(kk);
		}
		kk=dir +rfc+".y";
		if(File.Exists(kk)) {
			kk= R.lee_arch_ut8(kk);
			string[] f2=kk.Split(',');
			if(f2.Length<=0) return;
			if(!Q.es_num(f2[0])) return;
			y_ini = Q.char_to_num(f2[0]);
			
			if(f2.Length<2) return;
			if(!Q.es_num(f2[1])) return;
			y_fin = Q.char_to_num(f2[1]);

		}
	}

}
