// A plain stand-in of the Android host for compiling here: AndroidX Core's androidx.core.graphics classes.
using System;

namespace AndroidX.Core.Graphics
{
    public sealed class ColorUtils : Java.Lang.Object { }
}
