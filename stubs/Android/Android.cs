// A plain stand-in of the Android host for compiling here: the Android namespace of Mono.Android
// (Manifest permission names and the framework's own resource ids).
using System;

namespace Android
{
    public sealed class Manifest : Java.Lang.Object
    {
        public static class Permission
        {
            public const string Bluetooth = "android.permission.BLUETOOTH";
            public const string BluetoothConnect = "android.permission.BLUETOOTH_CONNECT";
            public const string BluetoothScan = "android.permission.BLUETOOTH_SCAN";
            public const string Camera = "android.permission.CAMERA";
            public const string Flashlight = "android.permission.FLASHLIGHT";
        }
    }

    public sealed class Resource : Java.Lang.Object
    {
        public sealed class Id
        {
            public const int Content = 16908290;
            public const int Home = 16908332;
        }

        public sealed class String
        {
            public const int Cancel = 17039360;
            public const int Ok = 17039370;
        }
    }
}
