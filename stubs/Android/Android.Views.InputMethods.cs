// A plain stand-in of the Android host for compiling here: the android.view.inputmethod classes of Mono.Android.
using System;

namespace Android.Views.InputMethods
{
    public sealed class InputMethodManager : Java.Lang.Object { }
    [Flags]
    public enum ShowFlags { Implicit = 1, Forced = 2 }
    [Flags]
    public enum HideSoftInputFlags { None = 0, ImplicitOnly = 1 }
    [Flags]
    public enum ImeAction { Done = 6 }
}
