// A plain stand-in of the Android host for compiling here: AndroidX Core's androidx.core.graphics classes.
using System;

namespace AndroidX.Core.Graphics
{
    public sealed class ColorUtils : Java.Lang.Object
    {
        /// <summary>Blends two ARGB colours channel by channel, ratio 0 giving the first and 1 the second.</summary>
        public static int BlendARGB(int color1, int color2, float ratio)
        {
            int Mix(int shift) => (int)(((color1 >> shift) & 255) * (1 - ratio) + ((color2 >> shift) & 255) * ratio) << shift;
            return Mix(24) | Mix(16) | Mix(8) | Mix(0);
        }
    }
}
