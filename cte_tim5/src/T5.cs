/*
 * Submits an unsigned CFDI XML to a remote stamping web service and reports the outcome through
 * out parameters. timbrarV5Xml calls timbrarV5XmlS repeatedly, repeating only on the timeout code
 * 831. timbrarV5XmlS checks the credentials, the payload, the email and the observations locally,
 * then builds the URL from the host. It POSTs the raw bytes with the parameters in request headers
 * and reads the stamped XML from the body and the status fields from response headers.
 */
using System;
using System.Net;
using System.IO;
using System.Security.Cryptography.X509Certificates;
using lib_q;
using lib_r;

// v5 2023aug24

namespace cte_tim5
{   
    public class T5
    {
        public static void timbrarV5Xml(
              string host
            , string usr_ws
            , string pwd_ws
            , string tipo2
            , byte[] cfdi_sin_timbrar
            // adicionales
            , string email
            , string obs1
            // regresa
            , out int codigo
            , out string errMsg
            , out string xml_tim
            , out string uuid
            , out int saldo
            , out string errEmail)
        {
            // Counts the repeats after timeouts: the first call plus up to three repeats makes at
            // most four attempts, and after a fourth 831 the count reaches 4 and the loop exits
            // with that result.
            int reintentar = 0;
            while(true)
            {
                timbrarV5XmlS(host,usr_ws,pwd_ws,tipo2,cfdi_sin_timbrar,email,obs1,out codigo,out errMsg,out xml_tim,out uuid,out saldo,out errEmail);
                // Any code other than 831, including local validation failures, ends the loop
                // after a single call.
                if (codigo == 831)
                {
                    reintentar++;
                    if (reintentar <= 3)
                        continue;
                }
                break;
            }
        }
        // ================================================================================================
        // ================================================================================================
        public static void timbrarV5XmlS(
              string host
            , string usr_ws 
            , string pwd_ws
            , string tipo2
            , byte[] cfdi_sin_timbrar
            // adicionales
            , string email
            , string obs1
            // regresa
            , out int codigo
            , out string errMsg
            , out string xml_tim
            , out string uuid
            , out int saldo
            , out string errEmail)
        {
            // Every out parameter gets a value before the first return, as C# requires; 999 stays
            // only if no later step sets a code.
            codigo = 999;
            errMsg = "";
            xml_tim = "";
            uuid = "";
            saldo = 0;
            errEmail = "";

            // The user must be 12 or 13 characters long and must not be flagged by
            // Q.checkForSQLInjection, otherwise the call returns 701.
            if(usr_ws.Length<12 || usr_ws.Length>13 || Q.checkForSQLInjection(usr_ws) == true)
            {
                codigo = 701;
                errMsg = "701  Error Usuario/Password Invalido";
                return;
            }
            if (pwd_ws == "")
            {
                codigo = 702;
                errMsg = "702  Error usuario/password invalido";
                return;
            }
            // A null payload or one under 200 bytes returns 711 without contacting the server.
            if (cfdi_sin_timbrar==null || cfdi_sin_timbrar.Length < 200)
            {
                codigo = 711;
                errMsg = "711 Contenido XML vacio";
                return;
            }
            if (email != "")
            {
                // A single address is validated directly; a semicolon-separated list is split and
                // each piece is checked, so the first failing piece is named in the 771 message.
                if (email.Contains(";") == false)
                {
                    if (R.valida_email(email) == false)
                    {
                        codigo = 771;
                        errMsg = "771  Error email Invalido " + email;
                        return;
                    }
                }
                else
                {
                    string[] xs = email.Split(';');
                    foreach(string x in xs)
                    {
                        if(R.valida_email(x)==false)
                        {
                            codigo = 771;
                            errMsg = "771  Error email Invalido " + x;
                            return;                            
                        }
                    }
                }
            }
            // Observations are checked only when non-empty, using the same routine as the user
            // name.
            if(obs1!="")
            {
                if(Q.checkForSQLInjection(obs1) == true)
                {
                    codigo = 772;
                    errMsg = "772  Error Observaciones Invalidas";
                    return;
                }
            }

            // An empty host falls back to the default test host.
            if (host == "")
                host = "pruebas.stamping.example";

            HttpWebRequest Http = null;
            HttpWebResponse HttpResp = null;

            string url = "https://";
            // The listed host patterns use plain http. Any other host that lacks the default
            // domain suffix gets it appended and uses https.
            if(host.Contains("10.1.1"))
                url = "http://";
            else if (host.Contains("10.2.1"))
                url = "http://";
            else if (host == "localhost")
                url = "http://";
            else if (host == "pruebas6")
                url = "http://";
            else if(host.Contains("stamping.example")==false)
                host += ".stamping.example";
            url = url + host + "/timbre/timbrarV5.aspx";

            try {          
                Http = (HttpWebRequest)WebRequest.Create(url);
                Http.Method = "POST";
                Http.ContentType = "text/plain";
                // A timeout of 15000 ms raises a WebException with status Timeout, which becomes
                // code 831 and can trigger a repeat in timbrarV5Xml.
                Http.Timeout = 15000;
                // The content length must equal the number of bytes written to the request stream
                // below.
                Http.ContentLength = cfdi_sin_timbrar.Length;
                // añado parametros a los headers (mas facil para acceder en el otro lado.
                Http.Headers.Add("usrws", usr_ws);
                Http.Headers.Add("pwdws", pwd_ws);
                Http.Headers.Add("tipo", tipo2);

                // parametros adicionales
                if(email != "")
                {
                    // The address is lowercased only for the header, after validation; obs1 is
                    // sent only when an email is also present.
                    email = email.ToLower();
                    Http.Headers.Add("email", email);
                    if (obs1 != "")
                    {
                        Http.Headers.Add("obs1", obs1);
                    }
                }

                Stream output = Http.GetRequestStream();
                output.Write(cfdi_sin_timbrar, 0, cfdi_sin_timbrar.Length);
                
                output.Close();
                // GetResponse throws WebException for HTTP error statuses, so the check below only
                // handles statuses that did not throw but are not 200.
                HttpResp = (HttpWebResponse)Http.GetResponse();
                HttpStatusCode st = HttpResp.StatusCode;
                // código ===============================
                if (st != HttpStatusCode.OK)
                {
                    codigo = 998;
                    errMsg = "998 Error HTTP " + st.ToString();
                    return;
                }
                // =======================================
                StreamReader strReader = new StreamReader(HttpResp.GetResponseStream());                
                // The body is returned as xml_tim whatever code the server reports in its headers.
                xml_tim = strReader.ReadToEnd();
                strReader.Close();
                
                string tval = "";

                // saldo
                tval = "";
                // Each response header is read only if present; a missing one leaves the default
                // set at the top.
                if(HttpResp.GetResponseHeader("saldo")!=null)
                {
                    tval = HttpResp.GetResponseHeader("saldo");
                    saldo = Q.toi(tval);
                }
                // uuid
                if(HttpResp.GetResponseHeader("uuid")!=null)
                {
                    uuid = HttpResp.GetResponseHeader("uuid");
                }
                // errmsg
                if (HttpResp.GetResponseHeader("errmsg") != null)
                {
                    errMsg = HttpResp.GetResponseHeader("errmsg");
                }
                // erremail
                if (HttpResp.GetResponseHeader("erremail") != null)
                {
                    errEmail = HttpResp.GetResponseHeader("erremail");
                }
                
                // código
                if (String.IsNullOrEmpty(HttpResp.GetResponseHeader("codigo")))
                    codigo = 991;
                else { 
                    tval = HttpResp.GetResponseHeader("codigo");
                    codigo = Q.toi(tval);
                }

            }//...try
            catch (WebException ex2)
            {    
                // The error response is closed before returning so its connection is released.
                if (ex2.Response != null)
                    ex2.Response.Close();
                if(ex2.Status == WebExceptionStatus.Timeout)
                {
                    codigo = 831;
                    errMsg = "831 TimeOut";
                    return;
                }
                codigo = 832;
                // Non-timeout web failures include the URL and the exception message to show which
                // endpoint failed.
                errMsg = "832 Error TXM " + url + "   err=" + ex2.Message;
                return;
            }
            catch (Exception ex)
            {
                // Any other exception, such as a failure from Q.toi or in the stream calls, maps
                // to 833.
                codigo = 833;
                errMsg = "833 Error TXM " + url + "   err=" + ex.Message;
                return;
            }
            return;
        }
    }
}
