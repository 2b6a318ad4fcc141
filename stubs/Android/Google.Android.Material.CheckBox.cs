// A plain stand-in of the Android host for compiling here: Material Components' com.google.android.material.checkbox.MaterialCheckBox.
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;

namespace Google.Android.Material.CheckBox
{
    public class MaterialCheckBox : AndroidX.AppCompat.Widget.AppCompatCheckBox
    {
        public MaterialCheckBox(Context context) : base(context) { }
        public MaterialCheckBox(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public MaterialCheckBox(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
        protected MaterialCheckBox(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }
}
