// A plain stand-in of the Android host for compiling here: the android.view.inputmethod classes of Mono.Android.
// There is no soft keyboard here: the manager keeps which view asked for it.
using System;

namespace Android.Views.InputMethods
{
    public sealed class InputMethodManager : Java.Lang.Object
    {
        public View KeyboardFor { get; private set; }

        public bool ShowSoftInput(View view, ShowFlags flags)
        {
            KeyboardFor = view;
            return view != null;
        }

        public bool HideSoftInputFromWindow(Android.OS.IBinder windowToken, HideSoftInputFlags flags)
        {
            KeyboardFor = null;
            return windowToken != null;
        }
    }

    [Flags]
    public enum ShowFlags { None = 0, Implicit = 1, Forced = 2 }
    [Flags]
    public enum HideSoftInputFlags { None = 0, ImplicitOnly = 1 }
    public enum ImeAction { Unspecified = 0, None = 1, Go = 2, Search = 3, Send = 4, Next = 5, Done = 6 }
}
