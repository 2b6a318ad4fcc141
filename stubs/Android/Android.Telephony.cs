// A plain stand-in of the Android host for compiling here: the android.telephony classes of Mono.Android.
// Only the types the code names, as plain peers.
namespace Android.Telephony
{
    public class PhoneStateListener : Java.Lang.Object { }
}
