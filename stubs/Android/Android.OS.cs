// A plain stand-in of the Android host for compiling here: the android.os classes of Mono.Android.
// Only the types the code names, as plain peers.
using Android.Runtime;

namespace Android.OS
{
    public class Bundle : Java.Lang.Object { }
    public class Parcel : Java.Lang.Object { }
    public interface IBinder : IJavaObject { }

    public enum ParcelableWriteFlags { None = 0, ReturnValue = 1 }
    public interface IParcelable : IJavaObject { }
}
