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
        public int TrackColor { get; set; }
        public void SetIndicatorColor(params int[] indicatorColors) { }
        /// <summary>
        /// Sets no progress here, unlike Material Components, which updates it, animating if asked.
        /// </summary>
        public void SetProgressCompat(int progress, bool animated) { }
    }

    public sealed class LinearProgressIndicator : BaseProgressIndicator
    {
        public LinearProgressIndicator(Context context) : base(context) { }
    }

    public sealed class CircularProgressIndicator : BaseProgressIndicator
    {
        public CircularProgressIndicator(Context context) : base(context) { }
    }
}
