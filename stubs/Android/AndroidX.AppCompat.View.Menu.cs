// A plain stand-in of the Android host for compiling here: AndroidX AppCompat's androidx.appcompat.view.menu classes.
using System;
using Android.Content;

namespace AndroidX.AppCompat.View.Menu
{
    public class MenuBuilder : Java.Lang.Object, Android.Views.IMenu
    {
        public MenuBuilder(Context context) { Context = context; }
        public Context Context { get; }
    }
}
