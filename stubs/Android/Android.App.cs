// A plain stand-in of the Android host for compiling here: the android.app classes of Mono.Android
// (application, activities, dialogs and their builder, toasts, the Activity/Application attributes).
// An activity or dialog keeps its content view and window (an activity its title too) and hands them back;
// nothing is shown. There is no looper: work handed to the UI thread runs at once.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;

namespace Android.App
{
    public class Application : ContextWrapper
    {
        public Application() { Context = this; }
        protected Application(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { Context = this; }

        /// <summary>The application context: the application object of this process.</summary>
        public static Context Context { get; private set; }

        public virtual void OnCreate() { }
        public virtual void OnTerminate() { }
    }

    public enum Result { Ok = -1 }

    [Flags]
    public enum PendingIntentFlags { Mutable = 33554432 }

    public sealed class PendingIntent : Java.Lang.Object
    {
        PendingIntent() { }
        public static PendingIntent GetBroadcast(Context context, int requestCode, Intent intent, PendingIntentFlags flags) => new PendingIntent();
    }

    public class ActivityManager : Java.Lang.Object
    {
        /// <summary>
        /// TotalMem is the memory available to this .NET process's garbage collector, unlike
        /// Android, which reports the device's total RAM.
        /// </summary>
        public void GetMemoryInfo(MemoryInfo outInfo) => outInfo.TotalMem = GC.GetGCMemoryInfo().TotalAvailableMemoryBytes;

        public class MemoryInfo : Java.Lang.Object
        {
            public long TotalMem { get; set; }
        }
    }

    public class Activity : ContextThemeWrapper
    {
        public Activity() { }

        public Application Application => Application.Context as Application;
        public View ContentView { get; private set; }
        public Window Window { get; } = new Window();
        public LayoutInflater LayoutInflater => LayoutInflater.From(this);
        public MenuInflater MenuInflater => new MenuInflater(this);
        public View CurrentFocus { get; set; }
        public string Title { get; set; }

        public virtual void SetContentView(int layoutResID) => ContentView = LayoutInflater.Inflate(layoutResID, null);
        public virtual void SetContentView(View view) => ContentView = view;
        public View FindViewById(int id) => ContentView?.FindViewById(id);
        public T FindViewById<T>(int id) where T : View => FindViewById(id) as T;
        public void RunOnUiThread(Action action) => action();
        /// <summary>
        /// Empty body here, so the intent is not even recorded in StartedActivities, unlike
        /// Android, which starts the activity.
        /// </summary>
        public void StartActivityForResult(Intent intent, int requestCode) { }

        protected virtual void OnCreate(Bundle savedInstanceState) { }
        protected virtual void OnResume() { }
        protected virtual void OnPause() { }
        protected virtual void OnRestart() { }
        protected virtual void OnActivityResult(int requestCode, Result resultCode, Intent data) { }
        public virtual void OnBackPressed() { Finish(); }
        /// <summary>
        /// Finish does nothing here, unlike Android, where the activity is closed.
        /// </summary>
        public virtual void Finish() { }
        public void FinishAffinity() => Finish();
        public virtual void OnLowMemory() { }
        public virtual void OnUserInteraction() { }
        public virtual bool OnCreateOptionsMenu(IMenu menu) => true;
        public virtual bool OnOptionsItemSelected(IMenuItem item) => false;
        public virtual void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Permission[] grantResults) { }
        public virtual ScreenOrientation RequestedOrientation { get; set; } = ScreenOrientation.Unspecified;

        /// <summary>Key and touch events count as user interaction; no view here handles them.</summary>
        public virtual bool DispatchKeyEvent(KeyEvent e) { OnUserInteraction(); return false; }
        public virtual bool DispatchTouchEvent(MotionEvent ev) { OnUserInteraction(); return false; }
    }

    public class Dialog : Java.Lang.Object, IDialogInterface
    {
        public Dialog(Context context) { Context = context; }

        public Context Context { get; }
        public Window Window { get; } = new Window();
        public View ContentView { get; private set; }
        public bool IsShowing { get; private set; }
        public View CurrentFocus { get; set; }
        public IDialogInterfaceOnKeyListener OnKeyListener { get; private set; }

        public event EventHandler<DialogKeyEventArgs> KeyPress;
        public event EventHandler ShowEvent;
        public event EventHandler CancelEvent;

        public void SetContentView(View view) => ContentView = view;
        public void SetContentView(int layoutResID) => ContentView = LayoutInflater.From(Context).Inflate(layoutResID, null);
        public View FindViewById(int id) => ContentView?.FindViewById(id);
        public T FindViewById<T>(int id) where T : View => FindViewById(id) as T;
        public void SetCancelable(bool flag) { }
        public void SetCanceledOnTouchOutside(bool cancel) { }
        public void SetOnKeyListener(IDialogInterfaceOnKeyListener onKeyListener) => OnKeyListener = onKeyListener;

        public virtual void Show()
        {
            if (IsShowing)
                return;
            // OnCreate runs on every show after a dismiss, unlike Android, where a dialog's
            // OnCreate runs only once.
            OnCreate(null);
            IsShowing = true;
            ShowEvent?.Invoke(this, EventArgs.Empty);
        }

        public virtual void Dismiss()
        {
            if (!IsShowing)
                return;
            IsShowing = false;
            OnStop();
        }

        protected virtual void OnCreate(Bundle savedInstanceState) { }
        protected virtual void OnStop() { }

        /// <summary>A key goes to the key listener, then to the KeyPress handlers.</summary>
        public virtual bool DispatchKeyEvent(KeyEvent e)
        {
            if (OnKeyListener != null && OnKeyListener.OnKey(this, e.KeyCode, e))
                return true;
            var args = new DialogKeyEventArgs(false, e.KeyCode, e);
            KeyPress?.Invoke(this, args);
            return args.Handled;
        }
    }

    public class AlertDialog : Dialog
    {
        readonly Dictionary<int, Android.Widget.Button> _buttons = new Dictionary<int, Android.Widget.Button>();

        protected AlertDialog(Context context) : base(context) { }

        /// <summary>A button exists once the dialog has been shown, as on Android.</summary>
        public Android.Widget.Button GetButton(int whichButton) => IsShowing && _buttons.TryGetValue(whichButton, out var b) ? b : null;

        public class Builder : Java.Lang.Object
        {
            readonly AlertDialog _dialog;

            public Builder(Context context) { _dialog = new AlertDialog(context); }
            public Context Context => _dialog.Context;

            /// <summary>
            /// Title and message text are dropped here, unlike Android, where the dialog shows
            /// them.
            /// </summary>
            public Builder SetTitle(string title) { return this; }
            public Builder SetMessage(string message) { return this; }
            public Builder SetView(View view) { _dialog.SetContentView(view); return this; }
            public Builder SetCancelable(bool cancelable) { _dialog.SetCancelable(cancelable); return this; }
            public Builder SetPositiveButton(string text, EventHandler<DialogClickEventArgs> handler) => SetButton(DialogButtonType.Positive, text, handler);
            public Builder SetNegativeButton(string text, EventHandler<DialogClickEventArgs> handler) => SetButton(DialogButtonType.Negative, text, handler);
            public Builder SetNeutralButton(string text, EventHandler<DialogClickEventArgs> handler) => SetButton(DialogButtonType.Neutral, text, handler);
            /// <summary>
            /// The text id is ignored and the button gets null text, unlike Android, which loads
            /// that string resource.
            /// </summary>
            public Builder SetPositiveButton(int textId, IDialogInterfaceOnClickListener listener) => SetButton(DialogButtonType.Positive, null, (s, e) => listener?.OnClick(_dialog, e.Which));
            public Builder SetNegativeButton(int textId, IDialogInterfaceOnClickListener listener) => SetButton(DialogButtonType.Negative, null, (s, e) => listener?.OnClick(_dialog, e.Which));

            Builder SetButton(DialogButtonType which, string text, EventHandler<DialogClickEventArgs> handler)
            {
                var button = new Android.Widget.Button(Context) { Text = text };
                button.Click += (s, e) =>
                {
                    handler?.Invoke(_dialog, new DialogClickEventArgs((int)which));
                    _dialog.Dismiss();
                };
                _dialog._buttons[(int)which] = button;
                return this;
            }

            public AlertDialog Create() => _dialog;

            public AlertDialog Show()
            {
                _dialog.Show();
                return _dialog;
            }
        }
    }

    public class DatePickerDialog : AlertDialog
    {
        /// <summary>
        /// The listener and the starting date are ignored here, so no date is ever reported, unlike
        /// Android.
        /// </summary>
        public DatePickerDialog(Context context, IOnDateSetListener listener, int year, int month, int dayOfMonth) : base(context) { }

        public interface IOnDateSetListener : IJavaObject
        {
            void OnDateSet(Android.Widget.DatePicker view, int year, int month, int dayOfMonth);
        }
    }

    public class TimePickerDialog : AlertDialog
    {
        public TimePickerDialog(Context context, IOnTimeSetListener listener, int hourOfDay, int minute, bool is24HourView) : base(context) { }

        public interface IOnTimeSetListener : IJavaObject
        {
            void OnTimeSet(Android.Widget.TimePicker view, int hourOfDay, int minute);
        }
    }

    public class Presentation : Dialog
    {
        public Presentation(Context outerContext, Display display) : base(outerContext) { }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ApplicationAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public bool MainLauncher { get; set; }
        public string Theme { get; set; }
        public LaunchMode LaunchMode { get; set; }
        public SoftInput WindowSoftInputMode { get; set; }
    }
}
