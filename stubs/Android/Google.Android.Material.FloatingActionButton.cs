// A plain stand-in of the Android host for compiling here: Material Components' com.google.android.material.floatingactionbutton.FloatingActionButton.
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;

namespace Google.Android.Material.FloatingActionButton
{
    public class FloatingActionButton : global::Android.Widget.ImageButton
    {
        public FloatingActionButton(Context context) : base(context) { }
        public FloatingActionButton(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public FloatingActionButton(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
        protected FloatingActionButton(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }
}
