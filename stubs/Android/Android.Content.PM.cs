// A plain stand-in of the Android host for compiling here: the android.content.pm classes of Mono.Android.
using System;

namespace Android.Content.PM
{
    public enum ScreenOrientation { Unspecified = -1, SensorLandscape = 6, SensorPortrait = 7, FullSensor = 10 }
    public enum LaunchMode { SingleTop = 1, SingleTask = 2 }
    public enum Permission { Granted = 0 }

    public class PackageManager : Java.Lang.Object { }
}
