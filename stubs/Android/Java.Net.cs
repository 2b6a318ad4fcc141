// A plain stand-in of the Android host for compiling here: the java.net classes of Mono.Android.
// Only the types the code names, as plain peers.
namespace Java.Net
{
    public class URL : Java.Lang.Object { }
}
