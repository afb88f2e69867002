// Stand-in de Pkcs8Signature.RsaKey (no servido): abre la llave .key del SAT (PKCS#8 cifrado, DER)
// con su contraseña, sobre BouncyCastle. Devuelve null si no la puede abrir (Sella.cs lo revisa).
using System.IO;
using System.Security.Cryptography;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Parameters;
using Org.BouncyCastle.OpenSsl;
using Org.BouncyCastle.Security;

namespace Pkcs8Signature
{
    public class RsaKey
    {
        static AsymmetricKeyParameter abre(byte[] der, string pwd)
        {
            try { return PrivateKeyFactory.DecryptKey(pwd.ToCharArray(), der); }
            catch (System.Exception) { return null; }
        }

        public static RSACryptoServiceProvider DecodeEncryptedKeytoRSACSP(byte[] der, string pwd)
        {
            var k = abre(der, pwd) as RsaPrivateCrtKeyParameters;
            if (k == null) return null;
            var rsa = new RSACryptoServiceProvider();
            rsa.ImportParameters(DotNetUtilities.ToRSAParameters(k));
            return rsa;
        }

        // PEM "RSA PRIVATE KEY"
        public static string DecodeEncryptedKeytoPem(byte[] der, string pwd)
        {
            var k = abre(der, pwd);
            if (k == null) return null;
            var sw = new StringWriter();
            new PemWriter(sw).WriteObject(k);
            return sw.ToString();
        }
    }
}
