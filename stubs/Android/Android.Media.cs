// A plain stand-in of the Android host for compiling here: the android.media classes of Mono.Android.
// A player keeps the source it is given; no sound is made.
using System;
using Android.Runtime;

namespace Android.Media
{
    public class MediaPlayer : Java.Lang.Object { }
    public class AudioTrack : Java.Lang.Object { }
    public enum Encoding { Pcm16bit = 2 }
    public enum AudioTrackMode { Static = 0, Stream = 1 }
}
