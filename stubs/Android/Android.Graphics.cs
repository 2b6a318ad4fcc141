// A plain stand-in of the Android host for compiling here: the android.graphics classes of Mono.Android
// (colours, bitmaps, canvas, typefaces). A colour is its ARGB value; nothing is drawn.
using System;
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

        public static Color Transparent => new Color(0);
        public static Color Black => new Color(255, 0, 0, 0);
        public static Color White => new Color(255, 255, 255, 255);
        public static Color Red => new Color(255, 255, 0, 0);
        public static Color Gray => new Color(255, 136, 136, 136);
        public static Color Brown => new Color(255, 165, 42, 42);
    }

    public sealed class Bitmap : Java.Lang.Object { }
    public class Canvas : Java.Lang.Object { }
    public class Paint : Java.Lang.Object { }
    public class Rect : Java.Lang.Object { }
    public class Typeface : Java.Lang.Object { }
    public enum TypefaceStyle { Normal = 0, Bold = 1, Italic = 2, BoldItalic = 3 }
}
