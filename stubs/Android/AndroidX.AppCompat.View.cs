// A plain stand-in of the Android host for compiling here: AndroidX AppCompat's androidx.appcompat.view classes.
using System;
using Android.Content;
using Android.Views;

namespace AndroidX.AppCompat.View
{
    /// <summary>Hands each window event on to the callback it wraps.</summary>
    public class WindowCallbackWrapper : Java.Lang.Object, Window.ICallback
    {
        public WindowCallbackWrapper(Window.ICallback wrapped) { Wrapped = wrapped; }
        public Window.ICallback Wrapped { get; }
        public virtual bool DispatchKeyEvent(KeyEvent e) => Wrapped?.DispatchKeyEvent(e) ?? false;
        public virtual bool DispatchTouchEvent(MotionEvent e) => Wrapped?.DispatchTouchEvent(e) ?? false;
    }

    public class ContextThemeWrapper : ContextWrapper { }
}
