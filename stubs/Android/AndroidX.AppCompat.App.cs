// A plain stand-in of the Android host for compiling here: AndroidX AppCompat's androidx.appcompat.app classes
// (AppCompatActivity, AppCompatDialog, AppCompatDialogFragment, AlertDialog and its builder).
// They keep what they are given and hand it back; nothing is shown.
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
        protected AppCompatActivity(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public ActionBar SupportActionBar { get; private set; }
        public void SetSupportActionBar(AndroidX.AppCompat.Widget.Toolbar toolbar) => SupportActionBar = toolbar == null ? null : new ActionBar(toolbar);
    }

    /// <summary>The action bar a toolbar stands for; it keeps the display options set on it.</summary>
    public class ActionBar : Java.Lang.Object
    {
        public ActionBar(AndroidX.AppCompat.Widget.Toolbar toolbar) { Toolbar = toolbar; }
        public AndroidX.AppCompat.Widget.Toolbar Toolbar { get; }
        public bool DisplayHomeAsUpEnabled { get; private set; }
        public bool DisplayShowTitleEnabled { get; private set; } = true;
        public bool HomeButtonEnabled { get; private set; }
        public int HomeAsUpIndicator { get; private set; }
        public Android.Graphics.Drawables.Drawable BackgroundDrawable { get; private set; }
        public void SetDisplayHomeAsUpEnabled(bool showHomeAsUp) => DisplayHomeAsUpEnabled = showHomeAsUp;
        public void SetDisplayShowTitleEnabled(bool showTitle) => DisplayShowTitleEnabled = showTitle;
        public void SetHomeButtonEnabled(bool enabled) => HomeButtonEnabled = enabled;
        public void SetHomeAsUpIndicator(int resId) => HomeAsUpIndicator = resId;
        public void SetBackgroundDrawable(Android.Graphics.Drawables.Drawable d) => BackgroundDrawable = d;
    }

    public class AppCompatDialog : Android.App.Dialog
    {
        public AppCompatDialog(Context context) : base(context) { }
        public AppCompatDialog(Context context, int theme) : base(context, theme) { }
        protected AppCompatDialog(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    public class AppCompatDialogFragment : AndroidX.Fragment.App.DialogFragment
    {
        public AppCompatDialogFragment() { }
        protected AppCompatDialogFragment(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    public class AlertDialog : AppCompatDialog
    {
        readonly System.Collections.Generic.Dictionary<int, Android.Widget.Button> _buttons = new System.Collections.Generic.Dictionary<int, Android.Widget.Button>();

        protected AlertDialog(Context context) : base(context) { }

        public string Title { get; private set; }
        public string Message { get; private set; }

        /// <summary>A button exists once the dialog has been shown, as on Android.</summary>
        public Android.Widget.Button GetButton(int whichButton) => IsShowing && _buttons.TryGetValue(whichButton, out var b) ? b : null;

        public class Builder : Java.Lang.Object
        {
            readonly AlertDialog _dialog;

            public Builder(Context context) { _dialog = new AlertDialog(context); }
            public Context Context => _dialog.Context;

            public Builder SetTitle(string title) { _dialog.Title = title; return this; }
            public Builder SetTitle(Java.Lang.ICharSequence title) => SetTitle(title?.ToString());
            public Builder SetMessage(string message) { _dialog.Message = message; return this; }
            public Builder SetView(Android.Views.View view) { _dialog.SetContentView(view); return this; }
            public Builder SetCancelable(bool cancelable) { _dialog.SetCancelable(cancelable); return this; }
            public Builder SetPositiveButton(string text, EventHandler<DialogClickEventArgs> handler) => SetButton(DialogButtonType.Positive, text, handler);
            public Builder SetPositiveButton(int textId, IDialogInterfaceOnClickListener listener) => SetButton(DialogButtonType.Positive, null, (s, e) => listener?.OnClick(_dialog, e.Which));
            public Builder SetNegativeButton(string text, EventHandler<DialogClickEventArgs> handler) => SetButton(DialogButtonType.Negative, text, handler);
            public Builder SetNegativeButton(int textId, IDialogInterfaceOnClickListener listener) => SetButton(DialogButtonType.Negative, null, (s, e) => listener?.OnClick(_dialog, e.Which));
            public Builder SetNeutralButton(string text, EventHandler<DialogClickEventArgs> handler) => SetButton(DialogButtonType.Neutral, text, handler);

            public Builder SetMultiChoiceItems(string[] items, bool[] checkedItems, EventHandler<DialogMultiChoiceClickEventArgs> handler)
            {
                Items = items;
                CheckedItems = checkedItems;
                MultiChoiceClick = handler;
                return this;
            }

            public string[] Items { get; private set; }
            public bool[] CheckedItems { get; private set; }
            public EventHandler<DialogMultiChoiceClickEventArgs> MultiChoiceClick { get; private set; }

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
}
