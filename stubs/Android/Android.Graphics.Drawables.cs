// A plain stand-in of the Android host for compiling here: the android.graphics.drawable classes of Mono.Android.
// A bitmap drawable keeps its bitmap; a layer drawable has no layers; drawing on a canvas paints nothing here.
using System;
using Android.Runtime;

namespace Android.Graphics.Drawables
{
    public abstract class Drawable : Java.Lang.Object
    {
        public virtual int IntrinsicHeight => -1;
        public void SetBounds(int left, int top, int right, int bottom) { }
        public void SetTint(int tintColor) { }
        public void SetColorFilter(Color color, PorterDuff.Mode mode) { }
        public virtual void Draw(Canvas canvas) { }
    }

    public class ColorDrawable : Drawable
    {
        public ColorDrawable(Color color) { }
    }

    public enum ShapeType { Oval = 1 }

    public class GradientDrawable : Drawable
    {
        public void SetColor(int argb) { }
        public void SetCornerRadius(float radius) { }
        public void SetShape(ShapeType shape) { }
        public void SetStroke(int width, Color color) { }
    }

    public class LayerDrawable : Drawable
    {
        public Drawable FindDrawableByLayerId(int id) => null;
    }

    public class BitmapDrawable : Drawable
    {
        public BitmapDrawable(Bitmap bitmap) { Bitmap = bitmap; }
        public BitmapDrawable(Android.Content.Res.Resources res, Bitmap bitmap) : this(bitmap) { }
        public Bitmap Bitmap { get; }
        public override int IntrinsicHeight => Bitmap?.Height ?? -1;
    }

    public class ClipDrawable : Drawable
    {
        public bool SetLevel(int level) { return true; }
    }
}
