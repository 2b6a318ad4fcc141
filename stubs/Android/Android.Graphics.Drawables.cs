// A plain stand-in of the Android host for compiling here: the android.graphics.drawable classes of Mono.Android.
// A drawable keeps its bounds, tint, colours and shape; drawing on a canvas paints nothing here.
using System;
using Android.Runtime;

namespace Android.Graphics.Drawables
{
    public abstract class Drawable : Java.Lang.Object
    {
        public Rect Bounds { get; private set; } = new Rect(0, 0, 0, 0);
        public virtual int IntrinsicHeight => -1;
        public virtual int IntrinsicWidth => -1;
        public int? Tint { get; private set; }
        public Color? ColorFilter { get; private set; }
        public void SetBounds(int left, int top, int right, int bottom) => Bounds = new Rect(left, top, right, bottom);
        public void SetTint(int tintColor) => Tint = tintColor;
        public void SetColorFilter(Color color, PorterDuff.Mode mode) => ColorFilter = color;
        public virtual void Draw(Canvas canvas) { }
    }

    public class ColorDrawable : Drawable
    {
        public ColorDrawable(Color color) { Color = color; }
        public Color Color { get; set; }
    }

    public enum ShapeType { Rectangle = 0, Oval = 1 }

    public class GradientDrawable : Drawable
    {
        public int Color { get; private set; }
        public float CornerRadius { get; private set; }
        public ShapeType Shape { get; private set; }
        public int StrokeWidth { get; private set; }
        public int StrokeColor { get; private set; }
        public void SetColor(int argb) => Color = argb;
        public void SetCornerRadius(float radius) => CornerRadius = radius;
        public void SetShape(ShapeType shape) => Shape = shape;
        public void SetStroke(int width, Color color) { StrokeWidth = width; StrokeColor = color; }
    }

    /// <summary>Layers kept by their ids.</summary>
    public class LayerDrawable : Drawable
    {
        readonly System.Collections.Generic.Dictionary<int, Drawable> _layers = new System.Collections.Generic.Dictionary<int, Drawable>();
        public void SetDrawableByLayerId(int id, Drawable drawable) => _layers[id] = drawable;
        public Drawable FindDrawableByLayerId(int id) => _layers.TryGetValue(id, out var d) ? d : null;
    }

    public class BitmapDrawable : Drawable
    {
        public BitmapDrawable(Bitmap bitmap) { Bitmap = bitmap; }
        public BitmapDrawable(Android.Content.Res.Resources res, Bitmap bitmap) : this(bitmap) { }
        public Bitmap Bitmap { get; }
        public override int IntrinsicHeight => Bitmap?.Height ?? -1;
        public override int IntrinsicWidth => Bitmap?.Width ?? -1;
    }

    public class ClipDrawable : Drawable
    {
        public int Level { get; private set; }
        public bool SetLevel(int level) { Level = level; return true; }
    }
}
