// A plain stand-in of the Android host for compiling here: the android.hardware.display classes of Mono.Android.
// There is one display here and no second screen.
using System;

namespace Android.Hardware.Display
{
    public sealed class DisplayManager : Java.Lang.Object
    {
        public Android.Views.Display[] GetDisplays(string category) => category == null ? new[] { new Android.Views.Display() } : new Android.Views.Display[0];
    }
}
