// Stand-in de OpenSSL.NET (ManagedOpenSsl, no servido): solo lo que usa lib_sella (Sella.cs).
// El trabajo lo hace BouncyCastle: llave PEM, firma y verificacion RSA con SHA1/SHA256, certificado DER.
using System.IO;
using System.Text;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.OpenSsl;
using Org.BouncyCastle.Security;

namespace OpenSSL.Core
{
    public class BIO
    {
        internal readonly byte[] datos;
        public BIO(string s) { datos = Encoding.ASCII.GetBytes(s); }
        public BIO(byte[] b) { datos = b; }
    }
}

namespace OpenSSL.Crypto
{
    public class RSA
    {
        internal AsymmetricKeyParameter llave;

        // llave privada PEM, PKCS#1 o PKCS#8
        public static RSA FromPrivateKey(OpenSSL.Core.BIO bio)
        {
            object o = new PemReader(new StreamReader(new MemoryStream(bio.datos))).ReadObject();
            return new RSA { llave = o is AsymmetricCipherKeyPair par ? par.Private : (AsymmetricKeyParameter)o };
        }
    }

    public class CryptoKey
    {
        internal readonly AsymmetricKeyParameter llave;
        public CryptoKey(RSA rsa) { llave = rsa.llave; }
        internal CryptoKey(AsymmetricKeyParameter k) { llave = k; }
    }

    public class MessageDigest
    {
        internal string algoritmo;
        public static readonly MessageDigest SHA1 = new MessageDigest { algoritmo = "SHA1withRSA" };
        public static readonly MessageDigest SHA256 = new MessageDigest { algoritmo = "SHA256withRSA" };
    }

    public class MessageDigestContext
    {
        readonly MessageDigest md;
        MemoryStream buf = new MemoryStream();
        public MessageDigestContext(MessageDigest md) { this.md = md; }

        ISigner firmador(bool firmar, CryptoKey k, byte[] datos)
        {
            ISigner s = SignerUtilities.GetSigner(md.algoritmo);
            s.Init(firmar, k.llave);
            s.BlockUpdate(datos, 0, datos.Length);
            return s;
        }

        public byte[] Sign(byte[] datos, CryptoKey k) { return firmador(true, k, datos).GenerateSignature(); }
        public void Init() { buf = new MemoryStream(); }
        public void Update(byte[] datos) { buf.Write(datos, 0, datos.Length); }
        public bool VerifyFinal(byte[] firma, CryptoKey k) { return firmador(false, k, buf.ToArray()).VerifySignature(firma); }
    }
}

namespace OpenSSL.X509
{
    public class X509Certificate
    {
        public OpenSSL.Crypto.CryptoKey PublicKey { get; private set; }

        public static X509Certificate FromDER(OpenSSL.Core.BIO bio)
        {
            var c = new Org.BouncyCastle.X509.X509CertificateParser().ReadCertificate(bio.datos);
            return new X509Certificate { PublicKey = new OpenSSL.Crypto.CryptoKey(c.GetPublicKey()) };
        }
    }
}
