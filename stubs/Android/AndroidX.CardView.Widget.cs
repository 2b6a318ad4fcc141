// A plain stand-in of the Android host for compiling here: AndroidX CardView's androidx.cardview.widget.CardView.
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Widget;

namespace AndroidX.CardView.Widget
{
    /// <summary>
    /// Keeps its colour, elevation, radius and padding flag without drawing a card.
    /// </summary>
    public class CardView : FrameLayout
    {
        public CardView(Context context) : base(context) { }
        public CardView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public CardView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
        protected CardView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public global::Android.Content.Res.ColorStateList CardBackgroundColor { get; set; }
        public float CardElevation { get; set; }
        public float Radius { get; set; }
        public bool UseCompatPadding { get; set; }
        public void SetCardBackgroundColor(global::Android.Graphics.Color color) => CardBackgroundColor = global::Android.Content.Res.ColorStateList.ValueOf(color);
    }
}
