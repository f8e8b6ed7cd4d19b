// Stand-in for the Gma.QrCodeNet QR encoder/renderer, written for WelteNix: only the members
// HtmlParser.ActionDownloadQRCode uses. QRCoder makes the module matrix; System.Drawing draws it.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using QRCoder;

namespace Gma.QrCodeNet.Encoding
{
    public enum ErrorCorrectionLevel { L, M, Q, H }

    // The QR symbol's dark (true) and light modules, without any quiet zone.
    public sealed class BitMatrix
    {
        private readonly bool[,] Modules;
        public BitMatrix(bool[,] Modules) { this.Modules = Modules; }
        public int Width { get { return Modules.GetLength(0); } }
        public bool this[int X, int Y] { get { return Modules[X, Y]; } }
    }

    public sealed class QrCode
    {
        public QrCode(BitMatrix Matrix) { this.Matrix = Matrix; }
        public BitMatrix Matrix { get; }
    }

    public sealed class QrEncoder
    {
        private readonly ErrorCorrectionLevel Level;
        public QrEncoder(ErrorCorrectionLevel Level) { this.Level = Level; }

        // False when QRCoder cannot encode the text (null, or too long for the largest symbol).
        public bool TryEncode(string Content, out QrCode QrCode)
        {
            QrCode = null;
            if (Content == null) return false;
            try
            {
                using (var Generator = new QRCodeGenerator())
                using (var Data = Generator.CreateQrCode(Content, (QRCodeGenerator.ECCLevel)Level))
                {
                    // QRCoder's matrix carries a quiet zone around the symbol; cut it off.
                    int Side = 21 + 4 * (Data.Version - 1);
                    int Border = (Data.ModuleMatrix.Count - Side) / 2;
                    var Modules = new bool[Side, Side];
                    for (int Y = 0; Y < Side; Y++)
                        for (int X = 0; X < Side; X++)
                            Modules[X, Y] = Data.ModuleMatrix[Y + Border][X + Border];
                    QrCode = new QrCode(new BitMatrix(Modules));
                    return true;
                }
            }
            catch (Exception) { return false; }
        }
    }
}

namespace Gma.QrCodeNet.Encoding.Windows.Render
{
    // The value is the number of light modules around the symbol.
    public enum QuietZoneModules { Zero = 0, Two = 2, Four = 4 }

    public sealed class FixedCodeSize
    {
        public FixedCodeSize(int QrCodeWidth, QuietZoneModules QuietZone) { this.QrCodeWidth = QrCodeWidth; this.QuietZone = QuietZone; }
        public int QrCodeWidth { get; }
        public QuietZoneModules QuietZone { get; }
    }

    public sealed class GraphicsRenderer
    {
        private readonly FixedCodeSize Size;
        private readonly Brush Dark, Light;
        public GraphicsRenderer(FixedCodeSize Size, Brush DarkBrush, Brush LightBrush) { this.Size = Size; Dark = DarkBrush; Light = LightBrush; }

        // Draws a square image of the fixed width: whole-pixel modules as large as fit with the
        // quiet zone, the symbol centred (so the quiet zone may come out a little wider).
        public void WriteToStream(BitMatrix Matrix, ImageFormat Format, Stream Stream)
        {
            int Width = Size.QrCodeWidth;
            int Pixels = Math.Max(1, Width / (Matrix.Width + 2 * (int)Size.QuietZone));
            int Offset = (Width - Pixels * Matrix.Width) / 2;
            using (var Image = new Bitmap(Width, Width))
            {
                using (var Graphics = System.Drawing.Graphics.FromImage(Image))
                {
                    Graphics.FillRectangle(Light, 0, 0, Width, Width);
                    for (int Y = 0; Y < Matrix.Width; Y++)
                        for (int X = 0; X < Matrix.Width; X++)
                            if (Matrix[X, Y]) Graphics.FillRectangle(Dark, Offset + X * Pixels, Offset + Y * Pixels, Pixels, Pixels);
                }
                Image.Save(Stream, Format);
            }
        }
    }
}
