// A plain stand-in of the Android host for compiling here: AndroidX Core's androidx.core.view classes.
using System;

namespace AndroidX.Core.View
{
    public class GravityCompat : Java.Lang.Object
    {
        public const int Start = 8388611;
    }
}
