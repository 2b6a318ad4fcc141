// Stands in for BarcodeLib (Barcode, TYPE): the bars are drawn by ZXing.Net into a GDI+ bitmap.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using ZXing;

namespace BarcodeLib
{
    /// <summary>Symbologies in BarcodeLib's order, so a number cast from a saved setting lands on the same one.</summary>
    public enum TYPE
    {
        UNSPECIFIED, UPCA, UPCE, UPC_SUPPLEMENTAL_2DIGIT, UPC_SUPPLEMENTAL_5DIGIT, EAN13, EAN8, Interleaved2of5,
        Interleaved2of5_Mod10, Standard2of5, Standard2of5_Mod10, Industrial2of5, Industrial2of5_Mod10, CODE39,
        CODE39Extended, CODE39_Mod43, Codabar, PostNet, BOOKLAND, ISBN, JAN13, MSI_Mod10, MSI_2Mod10, MSI_Mod11,
        MSI_Mod11_Mod10, Modified_Plessey, CODE11, USD8, UCC12, UCC13, LOGMARS, CODE128, CODE128A, CODE128B,
        CODE128C, ITF14, CODE93, TELEPEN, FIM, PHARMACODE
    }

    public class Barcode : IDisposable
    {
        public bool IncludeLabel { get; set; }
        public int? BarWidth { get; set; }
        public int Height { get; set; } = 150;
        public Font LabelFont { get; set; }

        public Image Encode(TYPE type, string data) => Encode(type, data, Color.Black, Color.White, 0, Height);

        public Image Encode(TYPE type, string data, Color foreColor, Color backColor, int width, int height)
        {
            var format = Format(type);
            var matrix = new MultiFormatWriter().encode(data, format, width, height,
                new System.Collections.Generic.Dictionary<EncodeHintType, object> { { EncodeHintType.MARGIN, 0 } });
            var bar = Math.Max(1, BarWidth ?? 1);
            // Module count at one pixel each, widened by BarWidth when no width is asked for.
            var w = width > 0 ? matrix.Width : matrix.Width * bar;
            var labelHeight = IncludeLabel ? (int)Math.Ceiling((LabelFont ?? SystemFonts.DefaultFont).GetHeight()) : 0;
            var bitmap = new Bitmap(w, height + labelHeight, PixelFormat.Format32bppArgb);
            using (var g = Graphics.FromImage(bitmap))
            {
                g.Clear(backColor);
                using (var brush = new SolidBrush(foreColor))
                {
                    for (var x = 0; x < matrix.Width; x++)
                    {
                        // A set module in the top row marks a bar.
                        if (matrix[x, 0])
                            g.FillRectangle(brush, x * w / matrix.Width, 0, Math.Max(1, w / matrix.Width), height);
                    }
                    if (IncludeLabel)
                    {
                        var font = LabelFont ?? SystemFonts.DefaultFont;
                        var size = g.MeasureString(data, font);
                        g.DrawString(data, font, brush, (w - size.Width) / 2, height);
                    }
                }
            }
            return bitmap;
        }

        private static BarcodeFormat Format(TYPE type)
        {
            switch (type)
            {
                case TYPE.UPCA: case TYPE.UCC12: return BarcodeFormat.UPC_A;
                case TYPE.UPCE: return BarcodeFormat.UPC_E;
                case TYPE.EAN13: case TYPE.UCC13: case TYPE.JAN13: case TYPE.ISBN: case TYPE.BOOKLAND: return BarcodeFormat.EAN_13;
                case TYPE.EAN8: return BarcodeFormat.EAN_8;
                case TYPE.Interleaved2of5: case TYPE.Interleaved2of5_Mod10: case TYPE.ITF14: return BarcodeFormat.ITF;
                case TYPE.CODE39: case TYPE.CODE39Extended: case TYPE.CODE39_Mod43: case TYPE.LOGMARS: return BarcodeFormat.CODE_39;
                case TYPE.Codabar: return BarcodeFormat.CODABAR;
                case TYPE.MSI_Mod10: case TYPE.MSI_2Mod10: case TYPE.MSI_Mod11: case TYPE.MSI_Mod11_Mod10: return BarcodeFormat.MSI;
                case TYPE.Modified_Plessey: return BarcodeFormat.PLESSEY;
                case TYPE.CODE93: return BarcodeFormat.CODE_93;
                // Types with no case here, such as PostNet, Telepen, Code 11 or Pharmacode, come
                // out as Code 128 in this stub, unlike BarcodeLib, which encodes each in its own
                // symbology.
                default: return BarcodeFormat.CODE_128;
            }
        }

        public void Dispose()
        {
        }
    }
}
