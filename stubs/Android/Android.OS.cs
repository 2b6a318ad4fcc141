// A plain stand-in of the Android host for compiling here: the android.os classes of Mono.Android.
// Build describes this machine as Android would describe an unknown device ("unknown"); its values can be set.
using System;
using Android.Runtime;

namespace Android.OS
{
    /// <summary>Values kept by key.</summary>
    public class Bundle : Java.Lang.Object
    {
        readonly System.Collections.Generic.Dictionary<string, object> _values = new System.Collections.Generic.Dictionary<string, object>();
        public void PutInt(string key, int value) => _values[key] = value;
        public void PutString(string key, string value) => _values[key] = value;
        public int GetInt(string key) => _values.TryGetValue(key, out var value) && value is int i ? i : 0;
        public string GetString(string key) => _values.TryGetValue(key, out var value) ? value as string : null;
    }
    public class Parcel : Java.Lang.Object { }
    public interface IBinder : IJavaObject { }

    public enum ParcelableWriteFlags { }
    public interface IParcelable : IJavaObject { }

    public sealed class ParcelUuid : Java.Lang.Object
    {
        public Java.Util.UUID Uuid { get; }
    }

    public enum BuildVersionCodes { R = 30, UpsideDownCake = 34 }

    public static class Build
    {
        public static string Brand { get; set; } = "unknown";
        public static string Manufacturer { get; set; } = "unknown";
        public static string Model { get; set; } = "unknown";

        public static class VERSION
        {
            public static BuildVersionCodes SdkInt { get; set; } = BuildVersionCodes.UpsideDownCake;
        }
    }

    public static class Process
    {
        public static int MyPid() => Environment.ProcessId;
        public static void KillProcess(int pid) => System.Diagnostics.Process.GetProcessById(pid).Kill();
    }
}
