// A plain stand-in of the Android host for compiling here: the android.content classes of Mono.Android
// (contexts, intents, broadcast receivers, shared preferences).
// A context keeps what it is given and hands it back; there is no Android system behind it.
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Android.Content
{
    public abstract class Context : Java.Lang.Object
    {
        protected Context() { }
        protected Context(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    public class ContextWrapper : Context
    {
        public ContextWrapper() { }
        public ContextWrapper(Context baseContext) { BaseContext = baseContext; }
        protected ContextWrapper(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
        public Context BaseContext { get; }
    }

    public class Intent : Java.Lang.Object
    {
        public Intent() { }
        public Intent(string action) { Action = action; }
        public Intent(Context packageContext, Type type) { Component = type; }
        public string Action { get; set; }
        public Type Component { get; }
    }

    public abstract class BroadcastReceiver : Java.Lang.Object
    {
        public abstract void OnReceive(Context context, Intent intent);
    }

    public interface IDialogInterface : IJavaObject { }
    public interface IDialogInterfaceOnClickListener : IJavaObject { }
    public interface IDialogInterfaceOnKeyListener : IJavaObject { }

    public class DialogClickEventArgs : EventArgs
    {
        public DialogClickEventArgs(int which) { Which = which; }
        public int Which { get; }
    }

    public class DialogKeyEventArgs : EventArgs
    {
        public DialogKeyEventArgs(bool handled, Android.Views.Keycode keyCode, Android.Views.KeyEvent e) { Handled = handled; KeyCode = keyCode; Event = e; }
        public bool Handled { get; set; }
        public Android.Views.Keycode KeyCode { get; }
        public Android.Views.KeyEvent Event { get; }
    }

    public enum FileCreationMode { Private = 0 }

    public interface ISharedPreferences : IJavaObject { }
    public interface ISharedPreferencesEditor : IJavaObject { }

    public class ClipboardManager : Java.Lang.Object { }
}
