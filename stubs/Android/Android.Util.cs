// A plain stand-in of the Android host for compiling here: the android.util classes of Mono.Android.
using System;
using Android.Runtime;

namespace Android.Util
{
    public interface IAttributeSet : IJavaObject { }
    public class DisplayMetrics : Java.Lang.Object { }
    public enum ComplexUnitType { Px = 0, Dip = 1, Sp = 2 }
}
