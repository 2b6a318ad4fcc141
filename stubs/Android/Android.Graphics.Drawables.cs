// A plain stand-in of the Android host for compiling here: the android.graphics.drawable classes of Mono.Android.
// A drawable keeps its colour and shape values; nothing is drawn.
using System;
using Android.Runtime;

namespace Android.Graphics.Drawables
{
    public abstract class Drawable : Java.Lang.Object { }

    public class ColorDrawable : Drawable
    {
        public ColorDrawable(Color color) { Color = color; }
        public Color Color { get; set; }
    }

    public class GradientDrawable : Drawable { }
    public class LayerDrawable : Drawable { }
    public class BitmapDrawable : Drawable { }
}
