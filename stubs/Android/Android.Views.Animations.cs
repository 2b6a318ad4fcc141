// A plain stand-in of the Android host for compiling here: the android.view.animation classes of Mono.Android.
// No frames are produced here.
using System;
using Android.Content;

namespace Android.Views.Animations
{
    public class Animation : Java.Lang.Object
    {
        internal Animation() { }
    }

    public class AnimationUtils : Java.Lang.Object
    {
        public static Animation LoadAnimation(Context context, int id) => new Animation();
    }
}
