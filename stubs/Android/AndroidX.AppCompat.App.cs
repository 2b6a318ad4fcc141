// A plain stand-in of the Android host for compiling here: AndroidX AppCompat's androidx.appcompat.app classes
// (AppCompatActivity, AppCompatDialog, AppCompatDialogFragment, AlertDialog and its builder).
// An activity keeps its action bar and an alert dialog its buttons; nothing is shown.
using System;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;

namespace AndroidX.AppCompat.App
{
    public class AppCompatActivity : AndroidX.Fragment.App.FragmentActivity
    {
        public AppCompatActivity() { }

        public ActionBar SupportActionBar { get; private set; }
        public void SetSupportActionBar(AndroidX.AppCompat.Widget.Toolbar toolbar) => SupportActionBar = toolbar == null ? null : new ActionBar(toolbar);
    }

    /// <summary>The action bar a toolbar stands for; it shows nothing.</summary>
    public class ActionBar : Java.Lang.Object
    {
        public ActionBar(AndroidX.AppCompat.Widget.Toolbar toolbar) { }
        public void SetDisplayHomeAsUpEnabled(bool showHomeAsUp) { }
        public void SetDisplayShowTitleEnabled(bool showTitle) { }
        public void SetHomeButtonEnabled(bool enabled) { }
        public void SetHomeAsUpIndicator(int resId) { }
        public void SetBackgroundDrawable(Android.Graphics.Drawables.Drawable d) { }
    }

    public class AppCompatDialog : Android.App.Dialog
    {
        public AppCompatDialog(Context context) : base(context) { }
    }

    public class AppCompatDialogFragment : AndroidX.Fragment.App.DialogFragment
    {
        public AppCompatDialogFragment() { }
    }

    public class AlertDialog : AppCompatDialog
    {
        readonly System.Collections.Generic.Dictionary<int, Android.Widget.Button> _buttons = new System.Collections.Generic.Dictionary<int, Android.Widget.Button>();

        protected AlertDialog(Context context) : base(context) { }

        /// <summary>A button exists once the dialog has been shown, as on Android.</summary>
        public Android.Widget.Button GetButton(int whichButton) => IsShowing && _buttons.TryGetValue(whichButton, out var b) ? b : null;

        public class Builder : Java.Lang.Object
        {
            readonly AlertDialog _dialog;

            public Builder(Context context) { _dialog = new AlertDialog(context); }
            public Context Context => _dialog.Context;

            /// <summary>
            /// Title and message are dropped here, whereas the AndroidX builder puts them on the
            /// dialog.
            /// </summary>
            public Builder SetTitle(string title) { return this; }
            public Builder SetMessage(string message) { return this; }
            public Builder SetView(Android.Views.View view) { _dialog.SetContentView(view); return this; }
            public Builder SetCancelable(bool cancelable) { _dialog.SetCancelable(cancelable); return this; }
            public Builder SetPositiveButton(string text, EventHandler<DialogClickEventArgs> handler) => SetButton(DialogButtonType.Positive, text, handler);
            public Builder SetNegativeButton(string text, EventHandler<DialogClickEventArgs> handler) => SetButton(DialogButtonType.Negative, text, handler);

            public Builder SetMultiChoiceItems(string[] items, bool[] checkedItems, EventHandler<DialogMultiChoiceClickEventArgs> handler)
            {
                return this;
            }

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

            /// <summary>
            /// Hands back the one dialog made with the builder, so two calls return the same
            /// object, while the AndroidX builder makes a new dialog on each call.
            /// </summary>
            public AlertDialog Create() => _dialog;

            public AlertDialog Show()
            {
                _dialog.Show();
                return _dialog;
            }
        }
    }
}
