// A plain stand-in of the Android host for compiling here: the android.content classes of Mono.Android.
// Only the types the code names, as plain peers.
namespace Android.Content
{
    public class Context : Java.Lang.Object { }
}
