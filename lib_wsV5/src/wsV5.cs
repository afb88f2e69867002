/*
 * Exposes the remote service's operations as static methods that each return an integer code, 0 on
 * success, along with a message and, where there is one, a payload. Retrieval by UUID goes through
 * H5.getTodo, and the newline- or pipe-separated requests go through H5.ws2. getSaldo and getUUID
 * issue their own HTTP calls with the URL-encoded credentials in the query string. getCfdiPorXML
 * chains getUUID and getCfdiPorUUID, so a stamped document can be fetched from the unstamped XML
 * alone. Every URL is built from the shared static host field, and every method sets code 999
 * before doing anything else.
 */
using System;
using System.Net;
using System.Text;
using System.IO;
using System.Web;
using lib_q;

namespace lib_wsV5
{
public class wsV5 {

  /// <summary>
  /// Forms the base of every endpoint URL here and in H5.getTodo. It is public and mutable, so
  /// assigning it redirects all later calls from either class.
  /// </summary>
  public static string host = "https://app2.timbrado.example";

  /// <summary>
  /// On success the text body from getTodo is re-encoded as UTF-8 bytes. On failure mensaje carries
  /// getTodo's error text, which is the server body when the server reported the error, and the
  /// string code is converted with Q.toi.
  /// </summary>
  public static void getCfdiPorUUID(string usr_ws, string pwd_ws,
                                     string rfcEmisor, string uuid,
                   out int codigo, out string mensaje, out byte[] cfdi_timbrado) {
     codigo = 999; mensaje=""; cfdi_timbrado = null;


     string cod,resp;
   bool v1 = H5.getTodo(usr_ws, pwd_ws, rfcEmisor, uuid, "XML",
                           out cod, out mensaje, out resp);
     if (v1)
     {
       codigo = 0;
       mensaje = "OK";
       cfdi_timbrado = System.Text.Encoding.UTF8.GetBytes(resp);
     }
     else
       codigo = Q.toi(cod);
  }

  /// <summary>
  /// Follows the same path with ARCH=CANC; acuse_sat is filled straight from getTodo, which clears
  /// it on a server-reported failure.
  /// </summary>
  public static void getAcuseCanc(string usr_ws, string pwd_ws,
                                     string rfcEmisor, string uuid,
                  out int codigo, out string mensaje, out string acuse_sat) {
   codigo = 999; mensaje=""; acuse_sat = "";

     string cod;
    bool v1 = H5.getTodo(usr_ws, pwd_ws, rfcEmisor, uuid, "CANC",
                          out cod, out mensaje, out acuse_sat);
    if (v1)
    {
      codigo = 0;
      mensaje = "OK";
    }
    else
      codigo = Q.toi(cod);
  }

  /// <summary>
  /// Sends the credentials as query parameters of a GET and reads the balance from the response
  /// body, which mensaje keeps as raw text.
  /// </summary>
  public static void getSaldo(string usr_ws, string pwd_ws,
                  out int codigo, out string mensaje, out int saldo) {
     codigo = 999; mensaje=""; saldo=0;
     HttpWebRequest req = null;
     HttpWebResponse resp = null;

     // Returns 701 when the user is not 12 or 13 characters long or Q.checkForSQLInjection reports
     // it, and 702 for an empty password; both checks run on the unencoded values.
     if(usr_ws.Length<12 || usr_ws.Length>13 || Q.checkForSQLInjection(usr_ws))
     {
         codigo = 701;
         mensaje = "701  Error Usuario/Password Invalido";
         return;
     }
     if (pwd_ws == "")
     {
         codigo = 702;
         mensaje = "702  Error usuario/password invalido";
         return;
     }

     // Encoding keeps characters such as & or = in the password from splitting the query. The user
     // is upper-cased after encoding, so any %xx escapes are upper-cased too.
     usr_ws = HttpUtility.UrlEncode(usr_ws).ToUpper();
     pwd_ws = HttpUtility.UrlEncode(pwd_ws);

     String urlBase = host + "/x3/saldo";
     String url = urlBase + "?usr=" + usr_ws + "&pwd=" + pwd_ws;

      try
        {
          req = (HttpWebRequest)WebRequest.Create(url);
          req.Method = "GET";
          req.ContentType = "text/plain";
          req.Timeout = 9000;
          req.ContentLength = 0;

          resp = (HttpWebResponse)req.GetResponse();
          HttpStatusCode status = resp.StatusCode;
          if (status != HttpStatusCode.OK)
          {
              codigo = 998;
              mensaje = "Error HTTP " + status.ToString();
              return;
          }
            StreamReader sr = new StreamReader(resp.GetResponseStream());
            mensaje = sr.ReadToEnd();
            sr.Close();

          // Without a code header the body is replaced by a fixed message and saldo stays 0.
          if (String.IsNullOrEmpty(resp.GetResponseHeader("codigo")))
          {
              codigo = 991;
              mensaje = "No viene codigo error";
              return;
          }
          // The balance is parsed before the code is inspected, so saldo is set from the body even
          // when the server code is an error.
          saldo = Q.toi(mensaje);
          String cod = resp.GetResponseHeader("codigo");
          // Only the exact text 000 counts as success. A header of 0 or 00 skips this branch and
          // reaches Q.es_num, and a value that fails Q.es_num becomes 994.
          if (cod=="000")
          {
            codigo = 0;
            return;
          }
          if (!Q.es_num(cod))
          {
              codigo = 994;
              return;
          }
          codigo = Q.toi(cod);
        }
        catch (Exception ex)
        {
            // The message quotes urlBase rather than url, so the encoded credentials in the query
            // do not appear in it.
            codigo = 3;
            mensaje = "Error CANC TXM " + urlBase +
                "   err=" + ex.Message;
            return;
        }
  }

  /// <summary>
  /// Posts the raw XML bytes unchanged as the body, with the credentials in the query. On code 000
  /// it takes the issuer RFC and UUID from the response headers rfc and uuid rather than from the
  /// body, which mensaje keeps.
  /// </summary>
  public static void getUUID(string usr_ws, string pwd_ws, byte[] cfdi_sin_timbrar,
                  out int codigo, out string mensaje,
                  out string rfcEmisor, out string uuid) {
     codigo = 999; mensaje=""; rfcEmisor=""; uuid="";
     HttpWebRequest req = null;
     HttpWebResponse resp = null;

     if(usr_ws.Length<12 || usr_ws.Length>13 || Q.checkForSQLInjection(usr_ws))
     {
         codigo = 701;
         mensaje = "701  Error Usuario/Password Invalido";
         return;
     }
     if (pwd_ws == "")
     {
         codigo = 702;
         mensaje = "702  Error usuario/password invalido";
         return;
     }
     // Null input or fewer than 200 bytes returns 711 before any request; larger input is sent
     // without further inspection.
     if (cfdi_sin_timbrar == null || cfdi_sin_timbrar.Length<200)
     {
         codigo = 711;
         mensaje = "Contenido XML vacio";
         return;
     }

     usr_ws = HttpUtility.UrlEncode(usr_ws).ToUpper();
     pwd_ws = HttpUtility.UrlEncode(pwd_ws);

     String urlBase = host + "/x3/getUuid";
     String url = urlBase + "?usr=" + usr_ws + "&pwd=" + pwd_ws;

      try
        {
          req = (HttpWebRequest)WebRequest.Create(url);
          req.Method = "POST";
          req.ContentType = "text/plain";
          req.Timeout = 9000;
          req.ContentLength= cfdi_sin_timbrar.Length;
          //escribimos el body
          Stream postStream = req.GetRequestStream();
          postStream.Write(cfdi_sin_timbrar, 0, cfdi_sin_timbrar.Length);
          postStream.Close();

          resp = (HttpWebResponse)req.GetResponse();
          HttpStatusCode status = resp.StatusCode;
          if (status != HttpStatusCode.OK)
          {
              codigo = 998;
              mensaje = "Error HTTP " + status.ToString();
              return;
          }
            StreamReader sr = new StreamReader(resp.GetResponseStream());
            mensaje = sr.ReadToEnd();
            sr.Close();

          if (String.IsNullOrEmpty(resp.GetResponseHeader("codigo")))
          {
              codigo = 991;
              mensaje = "No viene codigo error";
              return;
          }
          String cod = resp.GetResponseHeader("codigo");
          if (cod== "000")
          {
            if (resp.GetResponseHeader("rfc")!=null)
                rfcEmisor = resp.GetResponseHeader("rfc");
            if (resp.GetResponseHeader("uuid")!=null)
                uuid = resp.GetResponseHeader("uuid");
            codigo = 0;
            return;
          }
          // Non-zero numeric codes pass through Q.toi, while non-numeric ones give 994; in both
          // cases mensaje still holds the body.
          if (!Q.es_num(cod))
          {
            codigo = 994;
            return;
          }
          codigo = Q.toi(cod);
        }
        catch (Exception ex)
        {
            codigo = 3;
            mensaje = "Error CANC TXM " + urlBase +
                "   err=" + ex.Message;
            return;
        }
  }


/// <summary>
/// Validates the credentials, then asks getUUID for the RFC and UUID in the XML and fetches the
/// stamped document with them. The second call runs only when the first leaves codigo at 0;
/// otherwise getUUID's code and message are what the caller sees.
/// </summary>
public static void getCfdiPorXML(string usr_ws, string pwd_ws, byte[] cfdi_sin_timbrar,
                  out int codigo, out string mensaje, out byte[] cfdi_timbrado)
 {
     codigo = 999; mensaje = ""; cfdi_timbrado = null;
     if (usr_ws.Length < 12 || usr_ws.Length > 13 || Q.checkForSQLInjection(usr_ws))
     {
         codigo = 701;
         mensaje = "701  Error Usuario/Password Invalido";
         return;
     }
     if (pwd_ws == "")
     {
         codigo = 702;
         mensaje = "702  Error usuario/password invalido";
         return;
     }

     // obtener datos desde el XML
     string rfcEmisor, uuid;
     rfcEmisor = "";uuid = "";
     getUUID(usr_ws, pwd_ws, cfdi_sin_timbrar,
                   out codigo, out mensaje,
                   out rfcEmisor, out uuid);
     if (codigo != 0)
         return;
     getCfdiPorUUID(usr_ws, pwd_ws,
                      rfcEmisor, uuid,
                      out codigo, out mensaje, out cfdi_timbrado);
     return;
  }

/// <summary>
/// Looks up a stamped document by issuer, series, folio, total, receiver and date instead of by
/// UUID, through H5.ws2.
/// </summary>
public static void getCfdiPorDatos(string usr_ws, string pwd_ws, string tipoCFDI,
                   string rfcEmisor, 
                                   string serie, string folio, decimal total, string rfcReceptor, 
                                   DateTime fechaCfdi,
                  out int codigo, out string mensaje, out byte[] cfdi_timbrado)
 {
     codigo = 999; mensaje = ""; cfdi_timbrado = null;
     if (usr_ws.Length < 12 || usr_ws.Length > 13 || Q.checkForSQLInjection(usr_ws))
     {
         codigo = 701;
         mensaje = "701  Error Usuario/Password Invalido";
         return;
     }
     if (pwd_ws == "")
     {
         codigo = 702;
         mensaje = "702  Error usuario/password invalido";
         return;
     }
     // Pipe-separated KEY=value request. The values are not escaped, so a '|' in any field would
     // shift the fields that follow. The total is written with the invariant culture, so the
     // decimal separator is always a point.
     string v = "RFC1=" + usr_ws + "|PWDW=" + pwd_ws + 
         "|VERS=3.2|TIPO=" + tipoCFDI +
         "|RFC2=" + rfcEmisor + "|SERI=" + serie + "|FOLI=" + folio + "|TOTA=" +
         total.ToString(System.Globalization.CultureInfo.InvariantCulture) + "|RFC3=" + rfcReceptor + "|FECH=" +
         Q.editf(fechaCfdi, "aaaa-mm-dd");
     string resp;
     // ws2's out parameters are its code and its body, so resp receives the code string and
     // mensaje the body. On success that body is returned as UTF-8 bytes in cfdi_timbrado.
     bool b = H5.ws2(host + "/x3/getCfdiPorDatos", v, out resp, out mensaje);
     if  (!b)
     {
         codigo = Q.toi(resp);
     }
     else
     {
         codigo = 0;
         cfdi_timbrado = System.Text.Encoding.UTF8.GetBytes(mensaje);
     }
  }

  /// <summary>
  /// Checks run in order and the first failure decides the code: 701 for the user length, 702 for
  /// an empty password, 711 and 713 for issuer and receiver RFCs outside 12 to 13 characters, 712
  /// for a UUID that is not 36 characters, and 714 for an empty email.
  /// </summary>
  public static void emailUUID(string usr_ws, string pwd_ws,
                                     string rfcEmisor, string uuid, string rfcReceptor,
                                     string email, string obs,
                  out int codigo, out string mensaje) {
   codigo = 999; mensaje="";

     if (usr_ws.Length < 12 || usr_ws.Length > 13)
     {
         codigo = 701;
         mensaje = "701  Error Usuario/Password Invalido";
         return;
     }
     if (pwd_ws == "")
     {
         codigo = 702;
         mensaje = "702  Error usuario/password invalido";
         return;
     }
     if (rfcEmisor.Length < 12 || rfcEmisor.Length > 13)
     {
         codigo = 711;
         mensaje = "711 Error en RFC Emisor";
         return;
     }
     if (uuid.Length != 36)
     {
         codigo = 712;
         mensaje = "712 Error UUID invalida";
         return;
     }
     if (rfcReceptor.Length < 12 || rfcReceptor.Length > 13)
     {
         codigo = 713;
         mensaje = "713 Error en RFC Receptor";
         return;
     }
     if (email=="")
     {
         codigo = 714;
         mensaje = "714 Error email invalido";
         return;
     }
     string crlf = "\n";
     // obs must fit on its OBS line, so CR is dropped and each LF is replaced by the @@LF@@
     // marker; for example a, CR, LF, b is sent as a@@LF@@b.
     obs = obs.Replace("\r", "");
     obs = obs.Replace("\n", "@@LF@@");
     String url = "USR=" + usr_ws + crlf +
         "PWD=" + pwd_ws + crlf +
         "RFC=" + rfcEmisor + crlf +
         "UUID=" + uuid + crlf +
         "RFCR=" + rfcReceptor + crlf +
         "EMAIL=" + email + crlf +
         "OBS=" + obs + crlf;
     string resp;
     // On success the server body is replaced by a fixed confirmation. On failure mensaje keeps
     // ws2's body or error text, and the code string is converted with Q.toi.
     bool b = H5.ws2(host + "/x3/emailUuid", url, out resp, out mensaje);
     if  (!b)
     {
         codigo = Q.toi(resp);
     }
     else {
        codigo = 0; mensaje = "000 Email Enviado";
     }

  }

  /// <summary>
  /// Only the user, password, RFC, name and first email are required, otherwise 051; every other
  /// field is sent even when empty.
  /// </summary>
  public static void altaEmpresa(string usr_ws, string pwd_ws,
          string rfc_contribuyente, string nombre_contribuyente,
          string calle, string noExterior, string noInterior, string colonia, string localidad,
          string municipio, string estado, string pais, string cp, string contacto,
          string telefono, string email1,
          string representante_nombre, string representante_rfc, string email_fact,              
          string pwd_asignado,
          out int codigo, out string mensaje) {
   codigo = 999; mensaje="";

   if (usr_ws=="" || pwd_ws=="" ||
                rfc_contribuyente=="" ||
                nombre_contribuyente=="" ||
                email1=="")
   {
       codigo = 51;
       mensaje = "051 Faltan datos";
       return;
   }
       string crlf = "\n";
       // Writes one key=value line per field in a fixed order; no value has its newlines replaced
       // the way obs is in emailUUID.
       String url = "usr_ws=" + usr_ws + crlf +
           "pwd_ws=" + pwd_ws + crlf +
           "rfc_contribuyente=" + rfc_contribuyente + crlf +
           "nombre_contribuyente=" + nombre_contribuyente + crlf +
           "calle=" + calle + crlf +
           "noExterior=" + noExterior + crlf +
           "noInterior=" + noInterior + crlf +
           "colonia=" + colonia + crlf +
           "localidad=" + localidad + crlf +
           "municipio=" + municipio + crlf +
           "estado=" + estado + crlf +
           "pais=" + pais + crlf +
           "cp=" + cp + crlf +
           "contacto=" + contacto + crlf +
           "telefono=" + telefono + crlf +
           "email=" + email1 + crlf +
           "rep_nom=" + representante_nombre + crlf +
           "rep_rfc=" + representante_rfc + crlf +
           "email_fact=" + email_fact + crlf + 
           "pwd_asignado=" + pwd_asignado + crlf;
      string resp="";
      bool b = H5.ws2(host + "/x3/altaEmpresa", url, out resp, out mensaje);
      if  (!b)
      {
          codigo = Q.toi(resp);
      }
      else {
         codigo = 0; mensaje = "000 Empresa Grabada";
      }

  } // end metodo


  /// <summary>
  /// numTimbres must be positive, and the count is written into the body as decimal text.
  /// </summary>
  public static void altaTimbres(string usr_ws, string pwd_ws, string rfcRecibe, 
          int numTimbres, 
          out int codigo, out string mensaje) {
   codigo = 999; mensaje="";

   if (usr_ws=="" || pwd_ws=="" || rfcRecibe=="" || numTimbres<=0)
   {
       codigo = 51;
       mensaje = "051 Faltan datos";
       return;
   }
       string crlf = "\n";
       String url = "usr_ws=" + usr_ws + crlf +
           "pwd_ws=" + pwd_ws + crlf +
           "rfc_recibir=" + rfcRecibe + crlf +
           "num_timbres=" + numTimbres + crlf;
       
      string resp="";
      bool b = H5.ws2(host + "/x3/altaTimbres", url, out resp, out mensaje);
      if  (!b)
      {
          codigo = Q.toi(resp);
      }
      else {
         codigo = 0; mensaje = "000 Empresa Grabada";
      }

  } // end metodo


  public static void pedirCfdis(string usr_ws, string pwd_ws, string rfcEmisor, 
          DateTime inicio, DateTime final, bool enviar_pdf, string email,
          out int codigo, out string mensaje) {
       codigo = 999; mensaje="";
   // Requires user, password, RFC and email, otherwise 051; enviar_pdf is sent as S or N in the
   // IPDF line.
   if (usr_ws=="" || pwd_ws=="" || rfcEmisor=="" || email=="")
   {
       codigo = 51;
       mensaje = "051 Faltan datos";
       return;
   }
   string pdf = "N"; 
   if(enviar_pdf)
       pdf="S";
       string crlf = "\n";
       String url = "USRW="+usr_ws+crlf+
           "PWDW="+pwd_ws+crlf+
                  "RFCE=" + rfcEmisor + crlf +
                   "INIC=" + Q.editf(inicio, "aaaa-mm-dd") + crlf +
                    "TERM=" + Q.editf(final, "aaaa-mm-dd") + crlf +
                    "IPDF=" + pdf + crlf +
                    "EMAI=" + email + crlf ;
      string resp = "";
      bool b = H5.ws2(host + "/x3/pedirCfdis", url, out resp, out mensaje);
      if (!b)
      {
          codigo = Q.toi(resp);
      }
      else
      {
          // Success keeps the server body in mensaje, unlike emailUUID, altaEmpresa and
          // altaTimbres, which replace it with fixed text.
          codigo = 0;
      }
            
  } // end metodo


} // end clase

} // end nspace
