// A plain stand-in of the Android host for compiling here: the android.app classes of Mono.Android
// (application, activities, dialogs, the Activity/Application attributes).
// An activity or dialog keeps what it is given (content view, window, result) and hands it back; nothing is shown.
using System;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;

namespace Android.App
{
    public class Application : ContextWrapper
    {
        public Application() { }
        protected Application(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        /// <summary>The application context; the last application created here.</summary>
        public static Context Context { get; private set; }

        public virtual void OnCreate() { Context = this; }
        public virtual void OnTerminate() { }
    }

    public enum Result { Canceled = 0, Ok = -1, FirstUser = 1 }

    public sealed class PendingIntent : Java.Lang.Object { }

    public class Activity : ContextThemeWrapper
    {
        public Activity() { }
        protected Activity(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        protected virtual void OnCreate(Bundle savedInstanceState) { }
        protected virtual void OnResume() { }
        protected virtual void OnPause() { }
        protected virtual void OnRestart() { }
        protected virtual void OnDestroy() { }
        protected virtual void OnActivityResult(int requestCode, Result resultCode, Intent data) { }
        public virtual void OnBackPressed() { Finish(); }
        public virtual void Finish() { IsFinishing = true; }
        public bool IsFinishing { get; private set; }
        public virtual void OnLowMemory() { }
        public virtual void OnUserInteraction() { }
        public virtual bool OnCreateOptionsMenu(IMenu menu) => true;
        public virtual bool OnOptionsItemSelected(IMenuItem item) => false;
        public virtual void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Permission[] grantResults) { }
        public virtual ScreenOrientation RequestedOrientation { get; set; } = ScreenOrientation.Unspecified;

        /// <summary>Key and touch events go to the activity's own handlers; none is handled here.</summary>
        public virtual bool DispatchKeyEvent(KeyEvent e) { OnUserInteraction(); return false; }
        public virtual bool DispatchTouchEvent(MotionEvent ev) { OnUserInteraction(); return false; }
    }

    public class Dialog : Java.Lang.Object
    {
        public Dialog(Context context) { Context = context; }
        public Dialog(Context context, int themeResId) : this(context) { }
        protected Dialog(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
        public Context Context { get; }

        protected virtual void OnCreate(Bundle savedInstanceState) { }
        protected virtual void OnStop() { }
        public virtual bool DispatchKeyEvent(KeyEvent e) => false;
    }

    public class AlertDialog : Dialog
    {
        protected AlertDialog(Context context) : base(context) { }

        public class Builder : Java.Lang.Object
        {
            public Builder(Context context) { Context = context; }
            public Context Context { get; }
        }
    }

    public class DatePickerDialog : AlertDialog
    {
        public DatePickerDialog(Context context) : base(context) { }

        public interface IOnDateSetListener : IJavaObject
        {
            void OnDateSet(Android.Widget.DatePicker view, int year, int month, int dayOfMonth);
        }
    }

    public class TimePickerDialog : AlertDialog
    {
        public TimePickerDialog(Context context) : base(context) { }

        public interface IOnTimeSetListener : IJavaObject
        {
            void OnTimeSet(Android.Widget.TimePicker view, int hourOfDay, int minute);
        }
    }

    public class Presentation : Dialog
    {
        public Presentation(Context outerContext, Display display) : base(outerContext) { Display = display; }
        public Display Display { get; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ApplicationAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public bool MainLauncher { get; set; }
        public string Theme { get; set; }
        public string Label { get; set; }
        public LaunchMode LaunchMode { get; set; }
        public ScreenOrientation ScreenOrientation { get; set; }
        public ConfigChanges ConfigurationChanges { get; set; }
        public Android.Views.SoftInput WindowSoftInputMode { get; set; }
    }
}
