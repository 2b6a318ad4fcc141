// A plain stand-in of the Android host for compiling here: the android.graphics classes of Mono.Android.
// Only the types the code names, as plain peers.
namespace Android.Graphics
{
    public class Bitmap : Java.Lang.Object { }
}
