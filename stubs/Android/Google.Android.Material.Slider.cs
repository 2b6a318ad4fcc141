// A plain stand-in of the Android host for compiling here: Material Components' com.google.android.material.slider classes.
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;

namespace Google.Android.Material.Slider
{
    public class Slider : global::Android.Views.View
    {
        public Slider(Context context) : base(context) { }
        public Slider(Context context, IAttributeSet attrs) : base(context, attrs) { }
        protected Slider(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    public interface IBaseOnChangeListener : IJavaObject { }
}
