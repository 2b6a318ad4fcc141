// A plain stand-in of the Android host for compiling here: the android.view.animation classes of Mono.Android.
// An animation keeps the resource it was loaded from; no frames are produced.
using System;
using Android.Content;

namespace Android.Views.Animations
{
    public class Animation : Java.Lang.Object
    {
        internal Animation(int resource) { Resource = resource; }
        public int Resource { get; }
    }

    public class AnimationUtils : Java.Lang.Object
    {
        public static Animation LoadAnimation(Context context, int id) => new Animation(id);
    }
}
