// A plain stand-in of the Android host for compiling here: the android.app classes of Mono.Android.
// Only the types the code names, as plain peers.
namespace Android.App
{
    public class Application : Android.Content.Context { }
}
