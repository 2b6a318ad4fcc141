// A plain stand-in of the Android host for compiling here: the android.content.res classes of Mono.Android.
using System;
using Android.Runtime;

namespace Android.Content.Res
{
    public class Resources : Java.Lang.Object { }
    public class Configuration : Java.Lang.Object { }
    public class ColorStateList : Java.Lang.Object { }
    public sealed class AssetManager : Java.Lang.Object { }
}
