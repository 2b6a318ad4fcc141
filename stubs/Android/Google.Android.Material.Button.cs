// A plain stand-in of the Android host for compiling here: Material Components' com.google.android.material.button classes.
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;

namespace Google.Android.Material.Button
{
    public class MaterialButton : AndroidX.AppCompat.Widget.AppCompatButton
    {
        public MaterialButton(Context context) : base(context) { }
        public MaterialButton(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public MaterialButton(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
        protected MaterialButton(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
        public int IconPadding { get; set; }
        public global::Android.Content.Res.ColorStateList IconTint { get; set; }
        public global::Android.Content.Res.ColorStateList StrokeColor { get; set; }
        public global::Android.Content.Res.ColorStateList RippleColor { get; set; }
        /// <summary>
        /// Setting the icon from a resource does nothing in this stub, unlike Material Components,
        /// which loads and shows the drawable.
        /// </summary>
        public void SetIconResource(int iconResourceId) { }
    }
}
