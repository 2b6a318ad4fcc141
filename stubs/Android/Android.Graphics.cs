// A plain stand-in of the Android host for compiling here: the android.graphics classes of Mono.Android
// (colours, bitmaps, canvas, typefaces). A colour is its ARGB value and a bitmap its pixels; nothing is drawn
// on a screen. No image format is decoded or encoded here: BitmapFactory finds no image (null, as Android does
// for data it cannot decode), and Compress writes nothing.
using System;
using System.IO;
using Android.Runtime;

namespace Android.Graphics
{
    public struct Color
    {
        readonly int _argb;
        public Color(int argb) { _argb = argb; }
        public Color(int r, int g, int b) : this(255, r, g, b) { }
        public Color(int a, int r, int g, int b) : this((a & 255) << 24 | (r & 255) << 16 | (g & 255) << 8 | (b & 255)) { }
        public int ToArgb() => _argb;
        public byte A => (byte)(_argb >> 24);
        public byte R => (byte)(_argb >> 16);
        public byte G => (byte)(_argb >> 8);
        public byte B => (byte)_argb;
        public static implicit operator int(Color c) => c._argb;

        public static Color Argb(int alpha, int red, int green, int blue) => new Color(alpha, red, green, blue);

        /// <summary>Reads #RRGGBB or #AARRGGBB.</summary>
        public static Color ParseColor(string colorString)
        {
            var hex = colorString.TrimStart('#');
            var value = Convert.ToUInt32(hex, 16);
            if (hex.Length == 6)
                value |= 0xFF000000;
            else if (hex.Length != 8)
                throw new ArgumentException("Unknown color");
            return new Color(unchecked((int)value));
        }

        public static Color Transparent => new Color(0);
        public static Color Black => new Color(255, 0, 0, 0);
        public static Color White => new Color(255, 255, 255, 255);
        public static Color Red => new Color(255, 255, 0, 0);
        public static Color Gray => new Color(255, 136, 136, 136);
        public static Color Brown => new Color(255, 165, 42, 42);
    }

    [Flags]
    public enum PaintFlags { StrikeThruText = 16 }

    /// <summary>An ARGB pixel grid.</summary>
    public sealed class Bitmap : Java.Lang.Object
    {
        readonly int[] _pixels;

        Bitmap(int width, int height) { Width = width; Height = height; _pixels = new int[width * height]; }

        public int Width { get; }
        public int Height { get; }
        public int GetPixel(int x, int y) => _pixels[y * Width + x];
        public void SetPixel(int x, int y, Color color) => _pixels[y * Width + x] = color.ToArgb();

        public static Bitmap CreateBitmap(int width, int height, Config config) => new Bitmap(width, height);

        public static Bitmap CreateScaledBitmap(Bitmap src, int dstWidth, int dstHeight, bool filter)
        {
            var dst = new Bitmap(dstWidth, dstHeight);
            for (int y = 0; y < dstHeight; y++)
                for (int x = 0; x < dstWidth; x++)
                    dst._pixels[y * dstWidth + x] = src.GetPixel(x * src.Width / dstWidth, y * src.Height / dstHeight);
            return dst;
        }

        /// <summary>No image format is encoded here: nothing is written (false, as Android gives when it cannot compress).</summary>
        public bool Compress(CompressFormat format, int quality, Stream stream) => false;

        public sealed class Config : Java.Lang.Object
        {
            Config() { }
            public static Config Argb8888 { get; } = new Config();
        }

        public sealed class CompressFormat : Java.Lang.Object
        {
            CompressFormat() { }
            public static CompressFormat Png { get; } = new CompressFormat();
        }
    }

    public class BitmapFactory : Java.Lang.Object
    {
        public static Bitmap DecodeByteArray(byte[] data, int offset, int length) => null;
        public static Bitmap DecodeFile(string pathName) => null;
    }

    public class Canvas : Java.Lang.Object { }

    public class Typeface : Java.Lang.Object { }
    public enum TypefaceStyle { Bold = 1 }

    public class PorterDuff : Java.Lang.Object
    {
        public enum Mode { SrcAtop = 9 }
    }
}
