// A plain stand-in of the Android host for compiling here: the android.content.pm classes of Mono.Android.
using System;

namespace Android.Content.PM
{
    public enum ScreenOrientation { Unspecified = -1, Landscape = 0, Portrait = 1, SensorLandscape = 6, SensorPortrait = 7, FullSensor = 10 }
    public enum LaunchMode { Multiple = 0, SingleTop = 1, SingleTask = 2, SingleInstance = 3 }
    public enum Permission { Denied = -1, Granted = 0 }

    public class PackageManager : Java.Lang.Object { }
}
