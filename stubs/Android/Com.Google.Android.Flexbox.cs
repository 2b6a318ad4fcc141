// A plain stand-in of the Android host for compiling here: Google's flexbox-layout (com.google.android.flexbox).
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;

namespace Com.Google.Android.Flexbox
{
    public class FlexboxLayout : global::Android.Views.ViewGroup
    {
        public FlexboxLayout(Context context) : base(context) { }
        public FlexboxLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
        protected FlexboxLayout(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }
}
