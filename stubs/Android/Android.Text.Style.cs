// A plain stand-in of the Android host for compiling here: the android.text.style span classes of Mono.Android.
using System;
using Android.Graphics;

namespace Android.Text.Style
{
    public class StyleSpan : Java.Lang.Object
    {
        public StyleSpan(TypefaceStyle style) { Style = style; }
        public TypefaceStyle Style { get; }
    }

    public class RelativeSizeSpan : Java.Lang.Object
    {
        public RelativeSizeSpan(float proportion) { SizeChange = proportion; }
        public float SizeChange { get; }
    }

    public class ForegroundColorSpan : Java.Lang.Object
    {
        public ForegroundColorSpan(Color color) { ForegroundColor = color; }
        public int ForegroundColor { get; }
    }
}

namespace Android.Text.Style
{
    public class StrikethroughSpan : Java.Lang.Object { }
}
