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

        public float Value { get; set; }
        public float ValueFrom { get; set; }
        public float ValueTo { get; set; } = 1;
        public float StepSize { get; set; }
        public bool TickVisible { get; set; } = true;
    }

    public interface IBaseOnChangeListener : IJavaObject { }
}
