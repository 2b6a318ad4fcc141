// A plain stand-in of the Android host for compiling here: the android.webkit classes of Mono.Android.
// Only the types the code names, as plain peers.
namespace Android.Webkit
{
    public class WebView : Java.Lang.Object { }
    public class WebResourceResponse : Java.Lang.Object { }
}
