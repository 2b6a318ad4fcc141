// A plain stand-in of the Android host for compiling here: the android.net classes of Mono.Android.
// Only the type the code names, as a plain peer.
namespace Android.Net
{
    public class Uri : Java.Lang.Object { }
}
