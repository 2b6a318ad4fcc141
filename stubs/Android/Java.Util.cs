// A plain stand-in of the Android host for compiling here: the java.util classes of Mono.Android.
// Only the types the code names, as plain peers.
namespace Java.Util
{
    public class Currency : Java.Lang.Object { }
    public class Date : Java.Lang.Object { }
    public class LinkedHashMap : Java.Lang.Object { }
    public class Locale : Java.Lang.Object { }
    public class UUID : Java.Lang.Object { }
}
