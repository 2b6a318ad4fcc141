// A plain stand-in of the Android host for compiling here: AndroidX Core's androidx.core.app classes.
// There is no permission prompt here: a request is answered as granted through the activity's
// OnRequestPermissionsResult, the way a device whose user allows it answers.
using System;
using Android.Runtime;

namespace AndroidX.Core.App
{
    public class ComponentActivity : Android.App.Activity
    {
        public ComponentActivity() { }
    }

    public class ActivityCompat : AndroidX.Core.Content.ContextCompat
    {
        public static bool ShouldShowRequestPermissionRationale(Android.App.Activity activity, string permission) => false;

        public static void RequestPermissions(Android.App.Activity activity, string[] permissions, int requestCode)
            => activity.OnRequestPermissionsResult(requestCode, permissions, Array.ConvertAll(permissions, p => Android.Content.PM.Permission.Granted));
    }
}
