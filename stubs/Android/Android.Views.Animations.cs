// A plain stand-in of the Android host for compiling here: the android.view.animation classes of Mono.Android.
using System;

namespace Android.Views.Animations
{
    public abstract class Animation : Java.Lang.Object { }
}
