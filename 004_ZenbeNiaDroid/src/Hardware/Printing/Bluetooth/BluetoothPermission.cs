/*
 * Declares a Xamarin.Essentials permission made of the three Android Bluetooth permissions below,
 * so callers can check or request them together.
 */
using Android;
using System.Collections.Generic;
using Xamarin.Essentials;

namespace ZenbeNia.Droid.Hardware.Printing.Bluetooth
{
    class BluetoothPermission : Permissions.BasePlatformPermission
    {
        /// <summary>
        /// Each entry is flagged as a runtime permission.
        /// </summary>
        public override (string androidPermission, bool isRuntime)[] RequiredPermissions => new List<(string androidPermission, bool isRuntime)>
        {
            (global::Android.Manifest.Permission.Bluetooth, true),
            (global::Android.Manifest.Permission.BluetoothConnect, true),
            (global::Android.Manifest.Permission.BluetoothScan, true)
        }.ToArray();
    }
}
