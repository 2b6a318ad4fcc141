// A plain stand-in for compiling here: Plugin.CurrentActivity (CrossCurrentActivity).
// It keeps the activity it is given and hands it back.
using System;
using Android.App;
using Android.OS;

namespace Plugin.CurrentActivity
{
    public interface ICurrentActivity
    {
        Activity Activity { get; set; }
        void Init(Activity activity, Bundle bundle);
    }

    public static class CrossCurrentActivity
    {
        public static ICurrentActivity Current { get; } = new CurrentActivityImplementation();

        sealed class CurrentActivityImplementation : ICurrentActivity
        {
            public Activity Activity { get; set; }
            public void Init(Activity activity, Bundle bundle) => Activity = activity;
        }
    }
}
