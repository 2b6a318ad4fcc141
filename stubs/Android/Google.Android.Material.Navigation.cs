// A plain stand-in of the Android host for compiling here: Material Components' com.google.android.material.navigation.NavigationView.
// A navigation view keeps its menu; it has no header views.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace Google.Android.Material.Navigation
{
    public class NavigationView : global::Android.Widget.FrameLayout
    {
        public NavigationView(Context context) : base(context) { Menu = new AndroidX.AppCompat.View.Menu.MenuBuilder(context); }
        public IMenu Menu { get; }
        public event EventHandler<NavigationItemSelectedEventArgs> NavigationItemSelected;
        public View GetHeaderView(int index) => null;

        public class NavigationItemSelectedEventArgs : EventArgs
        {
            public IMenuItem MenuItem { get; }
        }
    }
}
