/*
 * Sends plain-text POST requests to the remote service and reduces each reply to three things: a
 * success flag, a string code from the response header codigo, and a text body. getTodo validates
 * its inputs and builds a newline-separated KEY=value body for wsV5.host. ws2 posts any
 * caller-built body to any URL. Both substitute 991 for a missing code header and report 003 with
 * the exception text when the request throws.
 */
using System;
using System.Net;
using System.Text;
using System.IO;
using System.Web;
using lib_q;

namespace lib_wsV5
{
public class H5 {

  /// <summary>
  /// Returns true only when the body is non-empty and Q.toi of the header code is 0; then acuse
  /// holds the body and desc_err stays empty.
  /// </summary>
  public static bool getTodo(string usr,string pwd,string rfc,string uuid,string tipo,
              out string codigo,out string desc_err,out string acuse) {
      codigo=""; desc_err=""; acuse="";
      HttpWebRequest req = null;
      HttpWebResponse resp = null;

      // Credentials are checked before any network call: the user must be 12 or 13 characters and
      // the password non-empty, otherwise code 701.
      if(usr.Length<12 || usr.Length>13 || pwd=="") {
        codigo = "701";
        desc_err = "usuario/password invalido";
        return false;
      }
      // An empty RFC is allowed and is sent as an empty RFCE line; a non-empty one must have 12 or
      // 13 characters.
      if (rfc!="" && (rfc.Length < 12 || rfc.Length > 13)) {
           codigo = "799";
           desc_err = "799 RFC invalido";
           return false;
      }
      if (uuid.Length != 36) {
           codigo = "798";
           desc_err = "798 UUID invalida";
           return false;
      }

      String url = wsV5.host + "/x3/getTodo";
          string arch = "USRW=" + usr + "\nPWDW=" + pwd + "\nRFCE=" + rfc +
             "\nUUID=" + uuid + "\nARCH=" + tipo + "\n";
      try
        {
          Byte[] requestBytes =
          System.Text.Encoding.UTF8.GetBytes(arch);
          req = (HttpWebRequest)WebRequest.Create(url);
          req.Method = "POST";
          req.ContentType = "text/plain";
          req.Timeout = 90000;
          req.ContentLength = requestBytes.Length;
          //get a reference to the request stream
          Stream postStream = req.GetRequestStream();
          postStream.Write(requestBytes, 0, requestBytes.Length);
          postStream.Close();

          resp = (HttpWebResponse)req.GetResponse();
          HttpStatusCode status = resp.StatusCode;
          if (status != HttpStatusCode.OK) {
              codigo = "998";
              desc_err = "Error HTTP " + status.ToString();
              return false;
          }
            StreamReader sr = new StreamReader(resp.GetResponseStream());
            acuse = sr.ReadToEnd();
            sr.Close();
          // A missing or empty header gives 991, which then goes through the same Q.toi test as a
          // code sent by the server.
          if (String.IsNullOrEmpty(resp.GetResponseHeader("codigo")))
              codigo = "991";
          else
            codigo = resp.GetResponseHeader("codigo");
          if(acuse=="") {
               desc_err = "@@Error Respuesta vacia";
               return false;
          }
          if (Q.toi(codigo) == 0)
              return true;
          // On a failure code the server body becomes the error text and acuse is cleared, so the
          // failure text travels in desc_err and not in acuse.
          desc_err = acuse;
          acuse = "";
          return false;
        }
        catch (Exception ex)
        {
            // Any exception lands here with 003, including a WebException that GetResponse raises
            // for an HTTP error status. The message quotes the URL, which carries no credentials
            // because those travel in the body.
            codigo = "003";
            desc_err = "Error TXM " + url  +
                "   err=" + ex.Message;
            return false;
        }
  }




  /// <summary>
  /// Performs the same exchange as getTodo but without input checks and with a 9-second timeout
  /// instead of 90. On a non-zero server code resp keeps the body, unlike getTodo.
  /// </summary>
  public static bool ws2(string url1, string txt,
                  out string codigo, out string resp) {
     codigo = "999"; resp="";
     HttpWebRequest req = null;
     HttpWebResponse resp1 = null;
      try
        {
          Byte[] requestBytes =
          System.Text.Encoding.UTF8.GetBytes(txt);
          req = (HttpWebRequest)WebRequest.Create(url1);
          req.Method = "POST";
          req.ContentType = "text/plain";
          req.Timeout = 9000;
          req.ContentLength = requestBytes.Length;
          //get a reference to the request stream
          Stream postStream = req.GetRequestStream();
          postStream.Write(requestBytes, 0, requestBytes.Length);
          postStream.Close();

          resp1 = (HttpWebResponse)req.GetResponse();
          HttpStatusCode status = resp1.StatusCode;
          if (status != HttpStatusCode.OK) {
              codigo = "998";
              resp = "Error HTTP " + status.ToString();
              return false;
          }
            StreamReader sr = new StreamReader(resp1.GetResponseStream());
            resp = sr.ReadToEnd();
            sr.Close();
          if (String.IsNullOrEmpty(resp1.GetResponseHeader("codigo")))
              codigo = "991";
          else
            codigo = resp1.GetResponseHeader("codigo");
          if (resp == "") {
               codigo = "991";
               resp = "@@Error Respuesta vacia";
               return false;
          }
          if (Q.toi(codigo) == 0)
              return true;
          return false;
        }
        catch (Exception ex)
        {
            codigo = "003";
            resp = "Error  TXM " + url1  +
                "   err=" + ex.Message;
            return false;
        }
  }

} // end clase

} // end nspace
