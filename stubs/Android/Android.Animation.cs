// A plain stand-in of the Android host for compiling here: the android.animation classes of Mono.Android.
// An animator keeps its target and whether it runs; no frames are produced.
using System;
using Android.Content;

namespace Android.Animation
{
    public abstract class Animator : Java.Lang.Object
    {
        public Java.Lang.Object Target { get; private set; }
        public bool IsRunning { get; private set; }
        public virtual void SetTarget(Java.Lang.Object target) => Target = target;
        public virtual void Start() => IsRunning = true;
        public virtual void End() => IsRunning = false;
    }

    public sealed class AnimatorSet : Animator { }

    public class AnimatorInflater : Java.Lang.Object
    {
        public static Animator LoadAnimator(Context context, int id) => new AnimatorSet();
    }

    public class StateListAnimator : Java.Lang.Object { }
}
