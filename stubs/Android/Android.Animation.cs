// A plain stand-in of the Android host for compiling here: the android.animation classes of Mono.Android.
// No frames are produced here.
using System;
using Android.Content;

namespace Android.Animation
{
    public abstract class Animator : Java.Lang.Object
    {
        public virtual void SetTarget(Java.Lang.Object target) { }
        public virtual void Start() { }
        public virtual void End() { }
    }

    public sealed class AnimatorSet : Animator { }

    public class AnimatorInflater : Java.Lang.Object
    {
        public static Animator LoadAnimator(Context context, int id) => new AnimatorSet();
    }

    public class StateListAnimator : Java.Lang.Object { }
}
