// Stand-in de Gma.QrCodeNet (no servido): solo lo que usa lib_jpg33 (CfdiQrBuilder.cs).
// El codigo QR lo hace ZXing.Net; la imagen, System.Drawing.
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace Gma.QrCodeNet.Encoding
{
    public enum ErrorCorrectionLevel { L, M, Q, H }

    public class BitMatrix
    {
        internal ZXing.QrCode.Internal.ByteMatrix m;
    }

    public class QrCode
    {
        public BitMatrix Matrix { get; internal set; }
    }

    public class QrEncoder
    {
        readonly ErrorCorrectionLevel nivel;
        public QrEncoder(ErrorCorrectionLevel nivel) { this.nivel = nivel; }

        public bool TryEncode(string texto, out QrCode qr)
        {
            qr = new QrCode();
            try
            {
                var ec = new[] { ZXing.QrCode.Internal.ErrorCorrectionLevel.L, ZXing.QrCode.Internal.ErrorCorrectionLevel.M,
                                 ZXing.QrCode.Internal.ErrorCorrectionLevel.Q, ZXing.QrCode.Internal.ErrorCorrectionLevel.H }[(int)nivel];
                qr.Matrix = new BitMatrix { m = ZXing.QrCode.Internal.Encoder.encode(texto, ec).Matrix };
                return true;
            }
            catch (ZXing.WriterException) { return false; }
        }
    }
}

namespace Gma.QrCodeNet.Encoding.Windows.Render
{
    public enum QuietZoneModules { Zero = 0, Two = 2, Four = 4 }

    public class FixedCodeSize
    {
        internal readonly int ancho, zona;
        public FixedCodeSize(int ancho, QuietZoneModules zona) { this.ancho = ancho; this.zona = (int)zona; }
    }

    public class GraphicsRenderer
    {
        readonly FixedCodeSize tam;
        readonly Brush oscuro, claro;
        public GraphicsRenderer(FixedCodeSize tam, Brush oscuro, Brush claro) { this.tam = tam; this.oscuro = oscuro; this.claro = claro; }

        // imagen de ancho x ancho, modulos de pixeles enteros y el codigo al centro
        public void WriteToStream(BitMatrix matrix, ImageFormat formato, Stream stream)
        {
            int n = matrix.m.Width, mod = tam.ancho / (n + 2 * tam.zona), ini = (tam.ancho - mod * n) / 2;
            using (var bmp = new Bitmap(tam.ancho, tam.ancho))
            using (var g = Graphics.FromImage(bmp))
            {
                g.FillRectangle(claro, 0, 0, tam.ancho, tam.ancho);
                for (int y = 0; y < n; y++)
                    for (int x = 0; x < n; x++)
                        if (matrix.m[x, y] == 1) g.FillRectangle(oscuro, ini + x * mod, ini + y * mod, mod, mod);
                bmp.Save(stream, formato);
            }
        }
    }
}
