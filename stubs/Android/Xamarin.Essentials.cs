// A plain stand-in for compiling here: the Android build of Xamarin.Essentials, as far as the Android till
// calls it (Platform, MainThread, FileSystem, Permissions); the package's net build carries none of this work.
// Platform keeps the activity it is given and the permissions the activity's results granted; work for the
// main thread runs at once, as on the host stand-in's UI thread; the cache directory is the process's temp
// directory; a permission request goes to the activity through ActivityCompat, and its answer comes back
// through Platform.OnRequestPermissionsResult.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.OS;

namespace Xamarin.Essentials
{
    public static class Platform
    {
        static readonly HashSet<string> _granted = new HashSet<string>();

        internal static Activity CurrentActivity { get; private set; }

        public static void Init(Activity activity, Bundle bundle) => CurrentActivity = activity;

        public static void OnRequestPermissionsResult(int requestCode, string[] permissions, Android.Content.PM.Permission[] grantResults)
        {
            lock (_granted)
                for (var i = 0; i < permissions.Length; i++)
                    if (grantResults[i] == Android.Content.PM.Permission.Granted)
                        _granted.Add(permissions[i]);
                    else
                        _granted.Remove(permissions[i]);
        }

        internal static bool IsGranted(string permission)
        {
            lock (_granted)
                return _granted.Contains(permission);
        }
    }

    public static class MainThread
    {
        public static void BeginInvokeOnMainThread(Action action) => action();
    }

    public static class FileSystem
    {
        public static string CacheDirectory => System.IO.Path.GetTempPath();
    }

    public enum PermissionStatus { Unknown, Denied, Granted }

    public static class Permissions
    {
        public static Task<PermissionStatus> CheckStatusAsync<TPermission>() where TPermission : BasePlatformPermission, new()
            => Task.FromResult(Status(new TPermission()));

        /// <summary>Asks the current activity for the runtime permissions not yet granted.</summary>
        public static Task<PermissionStatus> RequestAsync<TPermission>() where TPermission : BasePlatformPermission, new()
        {
            var permission = new TPermission();
            if (Status(permission) != PermissionStatus.Granted)
                AndroidX.Core.App.ActivityCompat.RequestPermissions(Platform.CurrentActivity, permission.Runtime, 0);
            return Task.FromResult(Status(permission));
        }

        static PermissionStatus Status(BasePlatformPermission permission)
            => permission.Runtime.All(Platform.IsGranted) ? PermissionStatus.Granted : PermissionStatus.Denied;

        public class BasePlatformPermission
        {
            public virtual (string androidPermission, bool isRuntime)[] RequiredPermissions => Array.Empty<(string, bool)>();

            internal string[] Runtime => RequiredPermissions.Where(p => p.isRuntime).Select(p => p.androidPermission).ToArray();
        }
    }
}
