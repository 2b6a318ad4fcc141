// A plain stand-in for compiling here: the Android-only members of Xamarin.Essentials (Platform.Init and the
// permission-result hand-over), which its served net build does not carry. The rest of Xamarin.Essentials comes
// from the served package. Platform keeps the activity it is given and the last permission results.
using System;
using Android.App;
using Android.OS;

namespace Xamarin.Essentials
{
    public static class Platform
    {
        public static Activity CurrentActivity { get; private set; }
        public static Android.Content.PM.Permission[] LastGrantResults { get; private set; }

        public static void Init(Activity activity, Bundle bundle) => CurrentActivity = activity;

        public static void OnRequestPermissionsResult(int requestCode, string[] permissions, Android.Content.PM.Permission[] grantResults) => LastGrantResults = grantResults;
    }
}
