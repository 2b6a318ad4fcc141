// A plain stand-in of the Android host for compiling here: the android.webkit classes of Mono.Android.
// Only the types the code names; each peer keeps the handle it is given.
using System;
using Android.Runtime;

namespace Android.Webkit
{
    public class WebView : Java.Lang.Object
    {
        public WebView(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
    }

    public class WebResourceResponse : Java.Lang.Object
    {
        public WebResourceResponse(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
    }
}
