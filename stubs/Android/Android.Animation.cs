// A plain stand-in of the Android host for compiling here: the android.animation classes of Mono.Android.
using System;
using Android.Runtime;

namespace Android.Animation
{
    public abstract class Animator : Java.Lang.Object { }
    public sealed class ObjectAnimator : Animator { }
    public sealed class ValueAnimator : Animator { }
}
