// A plain stand-in of the Android host for compiling here: the android.util classes of Mono.Android.
// The display metrics are those of a plain 1x screen, 1280 by 800, and can be set.
using System;
using Android.Runtime;

namespace Android.Util
{
    public interface IAttributeSet : IJavaObject { }

    public class DisplayMetrics : Java.Lang.Object
    {
        public float Density { get; set; } = 1;
        public float ScaledDensity { get; set; } = 1;
        public int WidthPixels { get; set; } = 1280;
        public int HeightPixels { get; set; } = 800;
    }

    public enum ComplexUnitType { Dip = 1 }
}
