/*
 * Stamps an XML invoice file through a remote service and writes the results beside the input
 * file. Main reads the file and may pull an email and legend from a leading "<!-- ... -->" header.
 * It sends the XML and saves the returned XML as file.xml. It then writes either a PDF, using
 * lee_logo for a per-user logo and offsets, or a CBB image. Except on a PDF-creation failure or an
 * exception, it ends by writing a status text, "OK" or an error message, to file.sat.
 */
using System;
using System.Text;

class CfdiStamper
{
    public static void Main(string[] args)
    {
	int a;

    // Five arguments are required: user, password, input path, host prefix and output mode.
    if (args.Length < 5)
    {
        log("Uso:  quavoto  usuario  pwd   archivo  host  PDF  ");
		return ;
    }
    try
    {

		string error = "";
		string err ="";
		string archivo = "";
		string archivoSAT=""; 
		string usuario = args[0];
		string pwd = args[1];
		string arch = args[2];
		// The host prefix gets a fixed domain suffix appended.
		string host= args[3]+".cfdi-service.example";	

		string pdf = args[4];
		// Any mode other than "CBB" or "SI" becomes "NO", so only the stamped XML is written.
		if ( pdf != "CBB" && pdf != "SI" )
			pdf = "NO";
		if (! System.IO.File.Exists(arch))
		{
			error = "No hay Archivo " + arch ;
		}
		else
		{
		string xml = "";
		using ( System.IO.StreamReader s = new System.IO.StreamReader(arch,System.Text.Encoding.UTF8,true))
			xml = s.ReadToEnd();
		if ( xml == "" )
		{
			error = arch + "  vacio";
		}
		else
		{
	
		byte[] bufPdf = null, bufXml = null;
		string desError = "", emisorEmail = "";
		string Leyenda = ""; 
		// A header like "<!-- a|b|mail|c|legend -->" gives emisorEmail from the third field and
		// Leyenda from the fifth. Everything before "<?xml" is then dropped before sending.
		if (xml.Substring(0, 5) == "<!-- ")
		{
			a = xml.IndexOf(" -->");
			string texto  = xml.Substring(5, a - 5);
			string[] parte = texto.Split('|');
			
			emisorEmail = parte[2];
			Leyenda = parte[4];
			
			a = xml.IndexOf("<?xml");
			xml =  xml.Substring(a);	
		}
		
		byte[] bufXmlEntrada  = System.Text.Encoding.UTF8.GetBytes(xml);
		int codRetorno = 0;
		int nread = 0;
		string validacion = "";
		string infoTimbre = "";
		// On success the stamped XML comes back in desError, which the later steps save and
		// render.
		cte_tim5.T5.timbrarV5Xml(host, usuario, pwd,"XML", bufXmlEntrada, emisorEmail, Leyenda, 
		out codRetorno, out validacion, out desError, out infoTimbre, out nread, out archivoSAT);
		// An empty desError counts as failure even when the return code is zero.
		if (codRetorno != 0 || desError == "")
		{
            if (validacion == "" && desError == "")
                validacion = "XML timbrado vacio";
			error = "Error Timbrar: \n"+validacion;
		}
		else
		{
		
		archivo = arch + ".xml";
		if (System.IO.File.Exists(archivo)) 
			System.IO.File.Delete(archivo);
		bufXml = System.Text.Encoding.UTF8.GetBytes(desError);
		err = lib_r.R.saveFile5(archivo,bufXml);
		if (err != "")
		{
			error = "\nError Grabar archivo XML timbrado " + archivo + "\n";
		}
		else
		{
		if (pdf == "SI")
		{
            byte[] logo = null;
            int x = 0, x1 = 0;
            lee_logo(usuario, out logo, out x, out x1);
            err = lib_genpdf.genpdf.creaPdf(desError, out bufPdf, logo, "JPG", x, x1, true, false, Leyenda, "");
			if (err != "" || bufPdf == null)
			{
				log("ERR   crear PDF  " + err);
				// Returns without writing the .sat status file.
				return ;
			}
			archivo = arch + ".pdf";

			if (System.IO.File.Exists(archivo)) 
			System.IO.File.Delete(archivo);

			err = lib_r.R.saveFile5(archivo, bufPdf);
			if (err != "")
			{
				error = "\nError Grabar archivo PDF timbrado " + archivo + "\n";
			}
		}
		else
		{
			if (pdf == "CBB")
			{
				byte[] bufJpg = null;

				err = lib_jpg33.jpg33.gen_cbb_de_xml(desError, out bufJpg);

				if (err != "")
				{
					error = "Error generar CBB " + err;
				}
				else
				{
				archivo = arch + ".jpg";

				if (System.IO.File.Exists(archivo))
					System.IO.File.Delete(archivo);

				err = lib_r.R.saveFile5(archivo, bufJpg);
				if (err != "")
				{
					error = "\nError Grabar archivo PDF timbrado " + archivo + "\n";
				}
				}
			}
		}
		// Reached only after the stamped XML was saved; a later save error keeps its own message
		// instead of "OK".
		if (error == "")
			error = "OK";
		}
		}
		}
		}
    	
	    // Written even when the input was missing or stamping failed, so the outcome can be read
	    // from this file.
	    archivo = arch + ".sat";
		if (System.IO.File.Exists(archivo)) 
			System.IO.File.Delete(archivo);

		byte[] bufSat = System.Text.Encoding.UTF8.GetBytes(error);
		err = lib_r.R.saveFile5(archivo, bufSat);
    }
    catch (Exception x) 
    {
    	log ("Error " + x.ToString());
    }
	}

    public static void log ( string s)
    {
		System.Console.WriteLine(s);
    }
	
	/// <summary>
	/// Looks for "&lt;rfc&gt;.jpg" as the logo and "&lt;rfc&gt;.y" holding "start,end" numbers.
	/// Missing files or non-numeric parts leave null and zero; for example, "40,120" gives y_ini 40
	/// and y_fin 120.
	/// </summary>
	public static void lee_logo(string rfc, out byte[] logo, out int y_ini, out int y_fin)
    {
		 logo = null;
        y_ini = 0;
        y_fin = 0;
        string archivo = "";
       

        archivo = rfc + ".jpg";
        if (System.IO.File.Exists(archivo))
        {
            logo = lib_r.R.file_bytes(archivo);
        }
		archivo = rfc + ".y";
        if (System.IO.File.Exists(archivo))
        {
            archivo = lib_r.R.lee_arch_ut8(archivo);
            string[] x = archivo.Split(',');
            if ( x.Length > 0 && lib_q.Q.es_num(x[0]))
            {
				y_ini = lib_q.Q.char_to_num(x[0]);

				if (x.Length >= 2 && lib_q.Q.es_num(x[1]))
					y_fin = lib_q.Q.char_to_num(x[1]);
            }
        }
    }
}
