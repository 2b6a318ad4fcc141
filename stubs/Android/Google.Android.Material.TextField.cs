// A plain stand-in of the Android host for compiling here: Material Components' com.google.android.material.textfield classes.
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;

namespace Google.Android.Material.TextField
{
    public class TextInputLayout : global::Android.Widget.LinearLayout
    {
        public TextInputLayout(Context context) : base(context) { }
        public TextInputLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
        protected TextInputLayout(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    public class TextInputEditText : AndroidX.AppCompat.Widget.AppCompatEditText
    {
        public TextInputEditText(Context context) : base(context) { }
        public TextInputEditText(Context context, IAttributeSet attrs) : base(context, attrs) { }
        protected TextInputEditText(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }
}
