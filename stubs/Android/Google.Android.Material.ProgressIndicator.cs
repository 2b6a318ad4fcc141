// A plain stand-in of the Android host for compiling here: Material Components' com.google.android.material.progressindicator classes.
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;

namespace Google.Android.Material.ProgressIndicator
{
    public abstract class BaseProgressIndicator : global::Android.Widget.ProgressBar
    {
        protected BaseProgressIndicator(Context context) : base(context) { }
        protected BaseProgressIndicator(Context context, IAttributeSet attrs) : base(context, attrs) { }
        protected BaseProgressIndicator(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public int[] IndicatorColor { get; private set; } = new int[0];
        public int TrackColor { get; set; }
        public void SetIndicatorColor(params int[] indicatorColors) => IndicatorColor = indicatorColors;
        public void SetProgressCompat(int progress, bool animated) => Progress = progress;
    }

    public sealed class LinearProgressIndicator : BaseProgressIndicator
    {
        public LinearProgressIndicator(Context context) : base(context) { }
        public LinearProgressIndicator(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public sealed class CircularProgressIndicator : BaseProgressIndicator
    {
        public CircularProgressIndicator(Context context) : base(context) { }
        public CircularProgressIndicator(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }
}
