// A plain stand-in of the Android host for compiling here: the android.text.method classes of Mono.Android.
using System;

namespace Android.Text.Method
{
    public class ScrollingMovementMethod : Java.Lang.Object { }
    public class PasswordTransformationMethod : Java.Lang.Object { }
    public class DigitsKeyListener : Java.Lang.Object { }
}
