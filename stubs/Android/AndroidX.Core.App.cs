// A plain stand-in of the Android host for compiling here: AndroidX Core's androidx.core.app classes.
using System;
using Android.Runtime;

namespace AndroidX.Core.App
{
    public class ComponentActivity : Android.App.Activity
    {
        public ComponentActivity() { }
        protected ComponentActivity(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    public class ActivityCompat : AndroidX.Core.Content.ContextCompat { }
}
