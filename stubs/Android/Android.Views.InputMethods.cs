// A plain stand-in of the Android host for compiling here: the android.view.inputmethod classes of Mono.Android.
// There is no soft keyboard here: asking to show it succeeds for a view, and to hide it for a window token.
using System;

namespace Android.Views.InputMethods
{
    public sealed class InputMethodManager : Java.Lang.Object
    {
        public bool ShowSoftInput(View view, ShowFlags flags)
        {
            return view != null;
        }

        public bool HideSoftInputFromWindow(Android.OS.IBinder windowToken, HideSoftInputFlags flags)
        {
            return windowToken != null;
        }
    }

    [Flags]
    public enum ShowFlags { Implicit = 1 }
    [Flags]
    public enum HideSoftInputFlags { }
    public enum ImeAction { Next = 5, Done = 6 }
}
