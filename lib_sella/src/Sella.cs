/*
 * Reads X.509 certificates and password-protected private keys, and makes and checks RSA
 * signatures over UTF-8 text. Certificate bytes or base64 text become an X509Certificate, and
 * cert_data takes from it the validity dates, a shortened serial, a value from the subject and the
 * public key as .NET XML. Encrypted keys go through Pkcs8Signature.RsaKey to become PEM, XML or an
 * RSACryptoServiceProvider. The signing methods take a PEM key to OpenSSL or an XML key to .NET,
 * hash with SHA1 or SHA256 and return the signature, mostly in base64. Most methods that return a
 * string give "" on success and an error text otherwise, with results in out parameters, while the
 * verifiers return a bool and fill err.
 */
using System.IO;
using System.Security;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System;
using OpenSSL;
using OpenSSL.Core;
using OpenSSL.Crypto;

using lib_r;

/* 
    Tiene lo necesrio para sellar, usando openssl, rsa.signdata,
    y con rsakey.pm de visual studio... genera cadenas pkcs8
*/

namespace lib_sella
{
    /// <summary>
    /// All members are static and there are no fields, so each call stands alone and the methods
    /// can be called in any order.
    /// </summary>
    public class Sella
    {
        // convierte el texto certificado64 a objeto x509
        //
        public static X509Certificate cert64_x509(string certificado64)
        {
            byte[] data;
            X509Certificate x509cert;

            // Only the empty string is rejected here; a null string reaches FromBase64String, and
            // its exception lands in the catch below, so it also gives null.
            if (certificado64 == "") return null;

            try
            {
                data = Convert.FromBase64String(certificado64);
                if (data == null) return null;

                // Bytes that do not form a certificate make the constructor throw, and malformed
                // base64 throws earlier; both end in the catch and return null.
                x509cert = new X509Certificate(data);
                return x509cert;
            }
            catch (Exception)
            {
                // no es un certificado
                return null;
            }
        }


        // obtiene datos importantes del cert en base64
        //
        public static string cert_data(string certificado, out string serie,
                out DateTime fecha_expira, out DateTime fecha_inicia, out string rfc, 
                out string public_key)
        {
            // The outs get defaults before any check so every return path, errors included, leaves
            // them set: empty strings and 1900-01-01 for both dates.
            serie = "";
            rfc = "";
            fecha_expira = new DateTime(1900, 1, 1);
            public_key = "";
            fecha_inicia = fecha_expira;


            // The return value is the status: "" means the outs were filled, any other text
            // describes why not.
            if (certificado == "") return "No viene Certificado";

            try
            {
                X509Certificate x509cert = cert64_x509(certificado);
                if (x509cert == null) return "Certficado invalido";

                // es_csd exists only to fill the out parameter of the overload called next; its
                // value is dropped.
                bool es_csd = false; // ahora no me interesa

                return cert_data(x509cert, out serie, out fecha_expira, 
                            out fecha_inicia, out rfc, out public_key, out es_csd);
            }
            catch (Exception ex)
            {
                return "Certificado Invalido = " + ex.Message;
            }
        }


        // mas o menos el mismo chisme, pero lo recibe como byte[] los bits del cert
        //
        public static string cert_data(byte[] cert, out string serie, out DateTime fecha_expira,
                out DateTime fecha_inicia, out string rfc, out string public_key, out bool es_csd)
        {
            serie = "";
            rfc = "";
            fecha_expira = new DateTime(1900, 1, 1);
            public_key = "";
            fecha_inicia = fecha_expira;
            es_csd = false;

            // Null or zero-length input is refused before parsing; other failures come back as
            // 'Certificado Invalido = ' plus the exception text.
            if (cert == null || cert.Length <= 0) return "No viene Certificado";

            try
            {
                X509Certificate x509cert = new X509Certificate(cert);
                return cert_data(x509cert, out serie, out fecha_expira, out 
                                 fecha_inicia, out rfc, out public_key, out es_csd);
            }
            catch (Exception ex)
            {
                return "Certificado Invalido = " + ex.Message;
            }
        }


        // obtiene el numero de serie, la fecha en que vence y el rfc correspondiente al
        // objeto da la x509cert
        // recibe un objeto x509cert
        //
        public static string cert_data(X509Certificate x509cert, out string serie, out DateTime fecha_expira,
                out DateTime fecha_inicia, out string rfc, out string public_key, out bool es_csd)
        {
            serie = "";
            rfc = "";
            fecha_expira = new DateTime(1900, 1, 1);
            public_key = "";
            fecha_inicia = fecha_expira;
            es_csd = false;

            // If x509cert is null, the first member access throws inside this try, and the method
            // returns the invalid-certificate text with the defaults still in the outs.
            try
            {
                string cert_dt = "";

                // obtiene la fecha en que vence el certificado
                cert_dt = x509cert.GetExpirationDateString();
                // Both dates come from the runtime's text form of the validity period and are
                // turned into DateTime by R.str_dt2; a parse failure there ends in the catch.
                fecha_expira = R.str_dt2(cert_dt);
                cert_dt = x509cert.GetEffectiveDateString(); // la de inicio de vigencia
                fecha_inicia = R.str_dt2(cert_dt);

                // obtiene el numero de serie del certificado
                serie = x509cert.GetSerialNumberString();
                // The serial comes as hex text; conv_serie_par3 keeps only 40-character serials
                // and halves them, so any other length leaves serie empty.
                serie = conv_serie_par3(serie);

                //utilizado para obtener el rfc
                string key = x509cert.Subject;

                // es csd ?
                bool hay_ou = false;
                // The subject is split on commas only, so a value that itself holds a comma is cut
                // across two parts.
                var parts = key.Split(',');
                foreach (string part in parts)
                {
                    // A part holding 'OU=' or 'OU =' anywhere marks the certificate as es_csd;
                    // nothing else sets it.
                    if (part.Contains("OU=")) hay_ou = true;
                    if (part.Contains("OU =")) hay_ou = true;
                    // Example: the part ' OID.2.5.4.45="ABC / XYZ"' splits on '=' to '"ABC /
                    // XYZ"', the space split keeps '"ABC' and the quotes are removed, giving
                    // 'ABC'; if several parts match, the last one wins.
                    if (part.Contains("OID.2.5.4.45="))
                    {
                        var split = part.Split('=');
                        if (split.Length < 2) continue;
                        var sv = split[1];
                        var split2 = sv.Split(' ');

                        if (split2.Length < 1) continue;
                        rfc = split2[0];
                        rfc = rfc.Replace("\"", "");
                    }
                }
                if (hay_ou) es_csd = true;

                // When the key bytes do not have the layout CertToXMLKey expects, public_key
                // becomes null while the method still returns success.
                public_key = CertToXMLKey(x509cert);
            }
            catch (Exception ex)
            {
                return "Certificado Invalido = " + ex.Message;
            }

            return "";
        }

        /// <summary>
        /// Accepts exactly 40 characters and returns the 20 at even indexes from one (second,
        /// fourth and so on); for example '3330' as the start gives '30'. Any other length returns
        /// "".
        /// </summary>
        public static string conv_serie_par3(string in1)
        {
            string sserie;
            int param = 0;

            if (in1.Length != 40) return "";

            sserie = "";
            param = 0;
            foreach (char param1 in in1)
            {
                // param flips on every character: the first of each pair is skipped and the second
                // appended.
                if (param == 0) param = 1; else { param = 0; sserie += param1; }
            }

            return sserie;
        }


        //Transforma el byte array key del certificado en la llave para usar en el to sello
        //
        public static String CertToXMLKey(X509Certificate cert)
        {
            string result = null;

            // For an RSA key these bytes are the DER encoding of a SEQUENCE holding the modulus
            // INTEGER and then the exponent INTEGER, which the reader below walks by hand.
            byte[] pkBytes = cert.GetPublicKey();

            MemoryStream ms = new MemoryStream(pkBytes);
            BinaryReader rdr = new BinaryReader(ms);
            ushort twobytes = 0;
            byte lowbyte = 0x00;
            byte highbyte = 0x00;

            byte[] modulus = null;

            byte[] exponent = null;

            try
            {
                // ReadUInt16 is little-endian, so the tag 0x30 followed by 0x81 reads as 0x8130;
                // 0x81 means one length byte follows and 0x82 two, and they are skipped. Any other
                // start, including a short-form length, returns null.
                twobytes = rdr.ReadUInt16();

                if (twobytes == 0x8130)
                    rdr.ReadByte();
                else if (twobytes == 0x8230)
                    rdr.ReadInt16();
                else
                    return null;

                // The modulus INTEGER (tag 0x02) must also use a one- or two-byte long-form
                // length; with two, the first byte read is the high one.
                twobytes = rdr.ReadUInt16();

                if (twobytes == 0x8102)
                    lowbyte = rdr.ReadByte();
                else if (twobytes == 0x8202)
                {
                    highbyte = rdr.ReadByte();
                    lowbyte = rdr.ReadByte();
                }
                else
                    return null;

                // The bytes are laid out low first for BitConverter; for example 0x02 0x82 0x01
                // 0x01 gives highbyte 1, lowbyte 1 and a length of 257.
                byte[] lowhigh = { lowbyte, highbyte, 0x00, 0x00 };

                int length = BitConverter.ToInt32(lowhigh, 0);

                // DER puts a zero byte in front of a modulus whose top bit is set; it is consumed
                // and the length cut by one, so 257 becomes a 256-byte modulus.
                int count = (int)rdr.PeekChar();

                if (count == 0x00)
                {
                    rdr.ReadByte();
                    length -= 1;
                }

                modulus = rdr.ReadBytes(length);

                // The exponent must be an INTEGER with one short-form length byte, such as 0x02
                // 0x03 followed by three bytes.
                if (rdr.ReadByte() != 0x02)
                    return null;

                int expbytes = (int)rdr.ReadByte();

                exponent = rdr.ReadBytes(expbytes);

                // Bytes left after the exponent mean the layout differs from the one expected, and
                // the method returns null.
                if (rdr.PeekChar() != -1)
                    return null;

                // Only Modulus and Exponent are imported, and ToXmlString(false) exports just
                // those, the public XML that Verifica takes.
                RSACryptoServiceProvider rsa = new RSACryptoServiceProvider();
                RSAParameters RSAKeyInfo = new RSAParameters();
                RSAKeyInfo.Modulus = modulus;
                RSAKeyInfo.Exponent = exponent;
                rsa.ImportParameters(RSAKeyInfo);
                result = rsa.ToXmlString(false);
                return result;
            }
            catch (Exception)
            {
                return null;
            }
            finally
            {
                // Closing the reader also closes its MemoryStream; the finally runs on every
                // return, the early nulls included.
                rdr.Close();
            }
        }


        // ofrece una posibilidad de usar la llave privada en otras versiones y OS
        // devuelve la clave extraida en formato XML, para luego reconstruirlo con
        // RSACrpytoServiceProvider (.NET/C#) o para ser usado por OpenSSL en otros
        // ambientes de desarrollo ¡Gracias a Dios por OpenSSL !
        //
        public static string key_to_rsa(byte[] certBytes, string pve, out RSACryptoServiceProvider rsa)
        {
            // rsa stays null on every failure; "" comes back only when the decoder returned a
            // provider.
            rsa = null;
            try
            {
                // le da todo el trabajo a Pcks8signature
                rsa = Pkcs8Signature.RsaKey.DecodeEncryptedKeytoRSACSP(certBytes, pve);
                // A null from the decoder is reported as ERR82; an exception becomes ERR83 with
                // its message.
                if (rsa == null) return "ERR82 Desencriptar llave";
                return "";
            }
            catch (Exception ex)
            {
                return "ERR83 desencriptar Key " + ex.Message;
            }
        }


        public static string key_to_xml(byte[] certBytes, string pve, out string xml1)
        {
            xml1 = "";

            try
            {
                // le da todo el trabajo a Pcks8signature
                
                RSACryptoServiceProvider rsa = Pkcs8Signature.RsaKey.DecodeEncryptedKeytoRSACSP(certBytes, pve);
                if (rsa == null) return "ERR82X Desencriptar llave";
                
                // ToXmlString(true) includes the private parameters, so xml1 holds a full private
                // key, the form sellar3 signs with.
                xml1 = rsa.ToXmlString(true);

                return "";
            }
            catch (Exception ex)
            {
                return "ERR83X desencriptar Key " + ex.Message;
            }
        }


        // este si te da la llave en pem
        //
        public static string key_to_pem(byte[] certBytes, string pve, out string pem)
        {
            pem = "";

            try
            {
                // le da todo el trabajo a Pcks8signature

                string pem2 = Pkcs8Signature.RsaKey.DecodeEncryptedKeytoPem(certBytes, pve);

                // A null from the PEM decoder gives the ERR82 text and pem stays empty; exceptions
                // give ERR83 with their text.
                if (pem2 == null) return "ERR82 Desencriptar llave";

                pem = pem2    ;

                return "";
            }
            catch (Exception ex)
            {
                return "ERR83 desencriptar Key " + ex.Message;
            }
        }


        // lee la llave de un archivo y la devuelve en xml
        //
        public static string get_priv_key_xml(string filename, string pve)
        {
            // The result is either the XML or a text starting with '@', so callers tell the two
            // apart by the first character.
            byte[] key1 = R.file_bytes(filename);
            if (key1 == null) return "@Error leer archivo " + filename;

            string mensa = "", xml = "";
            mensa = key_to_xml(key1, pve, out xml);
            // An empty xml counts as failure even when key_to_xml returned no message.
            if (mensa != "" || xml == "") return "@ERROR " + mensa;

            return xml;
        }


        // verifica facil de usar, para PEMS
        //
        public static string revisa_priv_key(string cve_priv, string pve)
        {
            // cve_priv must be base64; this decode is outside any try, so a malformed value throws
            // to the caller.
            byte[] key_bytes = Convert.FromBase64String(cve_priv);

            // metodo que funciona en win y unix
            string pem = "";
            // The key and password are checked by decoding to PEM; the PEM itself is dropped and
            // only the outcome returned.
            string merr = key_to_pem(key_bytes, pve, out pem);

            if (merr != "" || pem == null || pem == "" )
                return "Error en Clave Privada/Password " + merr;

            return "";
        }


        // Esto transforma la llave pkcs8 encriptada y le quita la encriptacion y
        // dejarla en forma xml
        //
        public static string LoadPkcs8Encrypted(byte[] certBytes, string pve)
        {
            // Same result contract as get_priv_key_xml, but the encrypted key bytes come from the
            // caller instead of a file.
            string mensa = "";
            string xml="";
            mensa = key_to_xml(certBytes, pve, out xml);
            if (mensa != "" || xml == "") return "@ERROR "+ mensa;

            return xml;
        }

        //Genera la nueva llave ya con password de pkcs8
        //
        public static RSACryptoServiceProvider decryptKey(byte[] privateKey, string pve)
        {
            string mensa = "";
            RSACryptoServiceProvider rsa = null;

            // lee la llave y la pone en rsa
            mensa = key_to_rsa(privateKey, pve, out rsa);
            // Any message from key_to_rsa is dropped; the caller only sees null on failure.
            if (mensa != "" || rsa == null)
                return null;
            else 
                return rsa;
        }


        public static string sellar256_key(string cadena_orig, byte[] key_bytes, string pve, out string sello)
        {
            sello = "";

            // The empty string and the bare separator strings '|||' and '||||' are refused, as are
            // keys under 700 bytes and an empty password, all before any decoding.
            if (cadena_orig == "" || cadena_orig == "|||" || cadena_orig == "||||") return "@@no hay cadena";
            if (key_bytes == null || key_bytes.Length <700) return "@@no hay KEY";
            if (pve == "") return "@@No hay password key";

            byte[] bytes1 = null;
            try
            {
                // The UTF-8 bytes are what gets signed, so a verifier must be given the same UTF-8
                // bytes.
                bytes1 =  System.Text.Encoding.UTF8.GetBytes(cadena_orig);
            }
            catch (Exception ex)
            {
                return "@@ERR cadena: " + ex.ToString();
            }

            string pem = "";
            // The key is decrypted to PEM and passed to sellar256_pem, so the hash is SHA256 and
            // Verifica256OpenSSL, not the SHA1 verifiers, checks the result.
            string mensa = key_to_pem(key_bytes, pve, out pem);
            if (mensa != "") return "@@ERR abrir llave " + mensa;
            if (pem == "") return "@@ERR abrir llave(2)";

            byte[] sello_bytes = null;
            mensa = sellar256_pem(bytes1, pem, out sello_bytes);
            if (mensa != "") return "@@ERR sellarPem " + mensa;
            
            try
            {
                // Errors from this method start with '@@', unlike the '@ERROR' texts of sella1.
                sello = System.Convert.ToBase64String(sello_bytes);
            }
            catch (Exception ex)
            {
                return "@@ERR sello B64: " + ex.ToString();
            }

            return "";
        }


        // sellar256_pem() : funcion basica para sellar con SHA256
        //
        public static string sellar256_pem(byte[] cadena, string llave_pem, out byte[] sello)
        {
            sello = null;

            // Null or empty data and an empty PEM are refused; sello stays null on every error
            // path.
            if (cadena == null || cadena.Length < 1) return "@@ cadena vacia";
            if (llave_pem == "") return "@@ no hay llave";

            try
            {
                // crea objeto tipo memorystream con la llave
                BIO bio = new BIO(llave_pem);
                // Create new RSA object
                OpenSSL.Crypto.RSA rsa = OpenSSL.Crypto.RSA.FromPrivateKey(bio);

                // instancia el CryptoKey rsa
                OpenSSL.Crypto.CryptoKey signingKey = new OpenSSL.Crypto.CryptoKey(rsa);

                MessageDigest digest = MessageDigest.SHA256;

                MessageDigestContext digestContext = new MessageDigestContext(digest);

                // Sign hashes cadena with SHA256 and signs the digest, returning raw bytes; base64
                // is left to the caller.
                sello = digestContext.Sign(cadena, signingKey);

                return "";
            }
            catch (Exception ex)
            {
                return "@@ERR 1547 SignOssl  " + ex.Message;
            }
        }


        // sella1() : sella el usando el openssl.dll
        //
        // key_bytes : bytes de la clave privada en formato pkcs8 (enahezado especial)
        // pve : password de la clave privada
        // sello : salida con el sello de la cadena original
        //
        public static string sella1(byte[] data_bytes, byte[] key_bytes, string pve, out string sello)
        {
            sello = "";

            string pem = "";
            string mensa = "";
            try
            {
                // The key bytes and password first go through key_to_pem; an empty PEM counts as
                // failure even without a message.
                mensa = key_to_pem(key_bytes, pve, out pem);
                if (mensa != "" || pem == "") return "@ERROR " + mensa;

                // crea objeto tipo memorystream con la llave
                BIO bio = new BIO(System.Text.Encoding.Default.GetBytes(pem));
                // Create new RSA object
                OpenSSL.Crypto.RSA rsa = OpenSSL.Crypto.RSA.FromPrivateKey(bio);

                // instancia el CryptoKey rsa
                OpenSSL.Crypto.CryptoKey signingKey = new OpenSSL.Crypto.CryptoKey(rsa);

                // SHA1 here, so signatures from sella1 and both sellar2 overloads are checked by
                // Verifica, VerificaRSA or VerificaOpenSSL.
                MessageDigest digest = MessageDigest.SHA1;

                MessageDigestContext digestContext = new MessageDigestContext(digest);

                // sella y pone el sello en bytes
                byte[] sellod = digestContext.Sign(data_bytes, signingKey);

                // convierte el sello a base64
                sello = System.Convert.ToBase64String(sellod);

                return ""; // ok
            }
            catch (Exception ex)
            {
                // error
                return "@ERROR " + ex.Message;
            }
        }


        // funcion general para sellar, usando la funcion sella1().
        //
        // cve_priv_b64 : bytes de la clave privada en formato pkcs8, en base64
        // pve : password de la clave privada
        // sello : salida con el sello de la cadena original
        //
        public static string sellar2(string cadena_orig, string cve_priv_b64, string pve, out string sello)
        {
            sello = "";

            // Same refusals of empty and separator-only strings as sellar256_key, but no key
            // length or password check here.
            if (cadena_orig == "" || cadena_orig == "|||" || cadena_orig == "||||") return "@no hay bytes";
            if (cve_priv_b64 == "") return "@no hay clave privada";

            byte[] key_bytes = null;
            byte[] data_bytes = null;

            try
            {
                // Both conversions share one try, so malformed base64 in cve_priv_b64 is also
                // reported with the 'UTF8' text.
                key_bytes = Convert.FromBase64String(cve_priv_b64);
                data_bytes =  System.Text.Encoding.UTF8.GetBytes(cadena_orig);
            }
            catch (Exception ex)
            {
                return "@Error UTF8: " + ex.ToString();
            }

            string resu = sella1(data_bytes,key_bytes, pve, out sello);

            return resu;
        }


        /// <summary>
        /// Same as the base64 overload, but takes the key bytes directly and needs more than 500 of
        /// them.
        /// </summary>
        public static string sellar2(string cadena_orig, byte[] key_bytes, string pve, out string sello)
        {
            sello = "";
            if (cadena_orig == "" || cadena_orig == "|||" || cadena_orig == "||||") return "@no hay bytes";
            if (key_bytes == null || key_bytes.Length <= 500) return "@no hay clave privada";

            byte[] data_bytes = null;

            try
            {
                data_bytes = System.Text.Encoding.UTF8.GetBytes(cadena_orig);
                if (data_bytes == null || data_bytes.Length == 0) return "@Error crear UT8";
            }
            catch (Exception ex)
            {
                return "@Error UTF8: " + ex.ToString();
            }

            string resu = sella1(data_bytes, key_bytes, pve, out sello);
            return resu;
        }


        // version que tambien funciona en Mac
        //
        public static string sellar3(string cadena_orig, string cve_priv_xml, out string sello)
        {
            sello = "";

            if (cadena_orig == "" || cadena_orig == "|||" || cadena_orig == "||||") return "@no hay bytes";
            if (cve_priv_xml == "") return "@no hay clave privada";

            string sellos = "";
            byte[] miArchivo = null;

            try
            {
                miArchivo = System.Text.Encoding.UTF8.GetBytes(cadena_orig);
                if (miArchivo == null || miArchivo.Length == 0) return "@Error crear UT8";
            }
            catch (Exception ex)
            {
                return "@Error UTF8: " + ex.ToString();
            }

            // firma los bytes de la cadena
            try
            {
                // Only .NET is used: the key is the full private XML that key_to_xml yields, and
                // SignData with a SHA1 provider gives a PKCS#1 v1.5 signature that Verifica can
                // check with the matching public XML.
                RSACryptoServiceProvider cs = new RSACryptoServiceProvider();
                cs.FromXmlString(cve_priv_xml);
                byte[] sello_bytes = cs.SignData(miArchivo, new SHA1CryptoServiceProvider());

                // Both emptiness checks turn an empty result into an error text instead of a blank
                // seal.
                if (sello_bytes == null || sello_bytes.Length <= 0)
                {
                    return "@Error no pudo Encriptar Cadena Original(1)";
                }

                sellos = Convert.ToBase64String(sello_bytes);

                if (sellos == null || sellos.Length <= 0)
                {
                    return "@Error no pudo Encriptar Cadena Original(2)";
                }
            }
            catch (Exception ex)
            {
                return "@Error 1543: " + ex.Message;
            }

            // sello is set only after every step worked, so it stays empty on any error.
            sello = sellos;
            return "";
        }


        // esta funcion funciona en Mac y Unix y Windows
        //
        public static string sellar_pem(string cadena_orig, string llave_pem, out string sello)
        {
            // Nothing is checked before signing; a bad PEM or a null string surfaces as the
            // '@ERROR 1547' text from the catch.
            sello = "";

            try
            {
                // crea objeto tipo memorystream con la llave
                BIO bio = new BIO(llave_pem);

                // Create new RSA object
                OpenSSL.Crypto.RSA rsa = OpenSSL.Crypto.RSA.FromPrivateKey(bio);

                // instancia el CryptoKey rsa
                OpenSSL.Crypto.CryptoKey signingKey = new OpenSSL.Crypto.CryptoKey(rsa);

                MessageDigest digest = MessageDigest.SHA1;

                MessageDigestContext digestContext = new MessageDigestContext(digest);

                // The text is signed as UTF-8 with SHA1, then base64-encoded into sello.
                byte[] signatureBytes = digestContext.Sign(
                Encoding.UTF8.GetBytes(cadena_orig), signingKey);

                string sellos = Convert.ToBase64String(signatureBytes);

                if (sellos == null || sellos.Length <= 0)
                {
                    return "@Error no pudo Encriptar Cadena Original(2)";
                }

                sello = sellos;
                return "";
            }
            catch (Exception ex)
            {
                return "@ERROR 1547 SignOssl  " + ex.Message;
            }
        }




        public static string sellar_ssl(string cadena_orig, string llave_pem, out string sello)
        {
            // Only forwards to sellar_pem with the same arguments and result.
            return  sellar_pem(cadena_orig, llave_pem, out sello);
        }


        // esta funcion funciona en Mac y Unix y Windows, version 2
        //
        public static string sellar_pem3(byte[] cadena, string llave_pem, out byte[] sello)
        {
            // Byte version of sellar_pem: signs the given bytes with SHA1 and returns the raw
            // signature, leaving encoding to the caller; sello stays null on error.
            sello = null;

            try
            {
                // crea objeto tipo memorystream con la llave
                BIO bio = new BIO(llave_pem);

                // Create new RSA object
                OpenSSL.Crypto.RSA rsa = OpenSSL.Crypto.RSA.FromPrivateKey(bio);

                // instancia el CryptoKey rsa
                OpenSSL.Crypto.CryptoKey signingKey = new OpenSSL.Crypto.CryptoKey(rsa);

                MessageDigest digest = MessageDigest.SHA1;

                MessageDigestContext digestContext = new MessageDigestContext(digest);

                sello = digestContext.Sign(cadena , signingKey);

                return "";
            }
            catch (Exception ex)
            {
                return "@ERROR 1547 SignOssl  " + ex.Message;
            }
        }


        // para pruebas
        //
        public static bool Verifica(string public_key_xml, string sello_orig, byte[] cadena_ut8,
                                    out string err)
        {
            // Returns true only on a match; false with an empty err means the signature did not
            // match, while false with err set means the input could not be processed.
            err = "";
            bool resul = false;

            try
            {
                // sello_orig must be base64, cadena_ut8 the exact bytes that were signed and
                // public_key_xml the form CertToXMLKey returns; SHA1 is given to VerifyData as its
                // OID.
                byte[] sello_bytes = Convert.FromBase64String(sello_orig);

                RSACryptoServiceProvider cs = new RSACryptoServiceProvider();
                
                cs.FromXmlString(public_key_xml);

                resul = cs.VerifyData(cadena_ut8, 
                    CryptoConfig.MapNameToOID("SHA1"),
                    sello_bytes);
            }
            catch (Exception ex)
            {
                err = "Error 3003g: " + ex.ToString();
                return false;
            }

            return resul;
        }


        // esta es la forma de verificar con la llave publica del certificado,
        // para no usar OpenSSL en mono
        //
        public static bool VerificaRSA(byte[] certBytes, string sello_orig, byte[] cadena_ut8
                                        , out string err)
        {
            err = "";

            try
            {
                byte[] sello_bytes = Convert.FromBase64String(sello_orig);

                // The cast needs the runtime to return an RSACryptoServiceProvider; any other key
                // object throws into the catch, giving false with the message in err.
                X509Certificate2 x509 = new X509Certificate2(certBytes);

                RSACryptoServiceProvider RSAalgorithm = 
                    (RSACryptoServiceProvider)x509.PublicKey.Key;

                // Checks against SHA1, matching the seals from sella1, sellar2, sellar3 and
                // sellar_pem.
                return RSAalgorithm.VerifyData(cadena_ut8, "SHA1", sello_bytes);
            }
            catch (Exception ex)
            {
                err = ex.Message;
                return false;
            }
        }


        // esta forma necesita OpenSSL
        //
        public static bool VerificaOpenSSL(byte[] certBytes, string sello_orig, byte[] cadena_ut8
                                        , out string err)
        {
            err = "";

            try
            {
                byte[] sello_bytes = Convert.FromBase64String(sello_orig);

                MessageDigestContext c = new MessageDigestContext(MessageDigest.SHA1);
                // certBytes are read with FromDER, so they must be the binary DER certificate, not
                // base64 or PEM text.
                BIO bio = new BIO(certBytes);
                OpenSSL.X509.X509Certificate x509Cert = OpenSSL.X509.X509Certificate.FromDER(bio);

                // Init, Update and VerifyFinal run in this order: the context hashes cadena_ut8
                // with SHA1, then checks the signature against the certificate's public key.
                c.Init();
                c.Update(cadena_ut8);

                bool res1 = c.VerifyFinal(sello_bytes, x509Cert.PublicKey);

                return res1;
            }
            catch (Exception ex)
            {
                err = ex.Message;
                return false;
            }
        }


        // esta forma necesita OpenSSL
        //
        public static bool Verifica256OpenSSL(byte[] certBytes, string sello_orig, byte[] cadena_ut8, out string err)
        {
            err = "";

            try
            {
                byte[] sello_bytes = Convert.FromBase64String(sello_orig);

                // Same steps as VerificaOpenSSL but with SHA256, the counterpart of sellar256_key
                // and sellar256_pem.
                MessageDigestContext c = new MessageDigestContext(MessageDigest.SHA256);

                BIO bio = new BIO(certBytes);
                OpenSSL.X509.X509Certificate x509Cert = OpenSSL.X509.X509Certificate.FromDER(bio);

                c.Init();
                c.Update(cadena_ut8);

                bool res1 = c.VerifyFinal(sello_bytes, x509Cert.PublicKey);

                return res1;
            }
            catch (Exception ex)
            {
                err = ex.Message;
                return false;
            }
        }

    }
}
