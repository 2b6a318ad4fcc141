// A plain stand-in of the Android host for compiling here: the android.net classes of Mono.Android.
// A uri keeps the text it is made from.
namespace Android.Net
{
    public class Uri : Java.Lang.Object
    {
        readonly string _text;
        Uri(string text) { _text = text; }
        public static Uri Parse(string uriString) => new Uri(uriString);
        public override string ToString() => _text;
    }
}
