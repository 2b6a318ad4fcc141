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
        protected AlertDialog(Context context) : base(context) { }

        public class Builder : Java.Lang.Object
        {
            public Builder(Context context) { Context = context; }
            public Context Context { get; }
        }
    }
}
