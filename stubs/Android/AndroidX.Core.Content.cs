// A plain stand-in of the Android host for compiling here: AndroidX Core's androidx.core.content classes.
using System;

namespace AndroidX.Core.Content
{
    public class ContextCompat : Java.Lang.Object { }
}
