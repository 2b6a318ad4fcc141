// A plain stand-in of the Android host for compiling here: the android.net classes of Mono.Android.
// Only the types the code names, as plain peers.
namespace Android.Net
{
    public class Uri : Java.Lang.Object { }
}
