// A plain stand-in of the Android host for compiling here: Material Components' com.google.android.material.card.MaterialCardView.
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;

namespace Google.Android.Material.Card
{
    public class MaterialCardView : AndroidX.CardView.Widget.CardView
    {
        public MaterialCardView(Context context) : base(context) { }
        public MaterialCardView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public MaterialCardView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
        protected MaterialCardView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public bool Checkable { get; set; }
        /// <summary>
        /// Stored even on a non-checkable card; Material Components then leaves it unchecked.
        /// </summary>
        public bool Checked { get; set; }
    }
}
