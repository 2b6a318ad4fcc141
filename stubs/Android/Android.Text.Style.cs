// A plain stand-in of the Android host for compiling here: the android.text.style span classes of Mono.Android.
using System;
using Android.Graphics;

namespace Android.Text.Style
{
    public class StyleSpan : Java.Lang.Object
    {
        public StyleSpan(TypefaceStyle style) { }
    }

    public class RelativeSizeSpan : Java.Lang.Object
    {
        public RelativeSizeSpan(float proportion) { }
    }

    public class ForegroundColorSpan : Java.Lang.Object
    {
        public ForegroundColorSpan(Color color) { }
    }
}

namespace Android.Text.Style
{
    public class StrikethroughSpan : Java.Lang.Object { }
}
