// A plain stand-in of the Android host for compiling here: AndroidX DrawerLayout's androidx.drawerlayout.widget.DrawerLayout.
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace AndroidX.DrawerLayout.Widget
{
    public class DrawerLayout : ViewGroup
    {
        public DrawerLayout(Context context) : base(context) { }

        /// <summary>Whether a drawer is open; opening and closing take no time here.</summary>
        public bool IsOpen { get; private set; }
        public void OpenDrawer(int gravity) => IsOpen = true;
        public void OpenDrawer(int gravity, bool animate) => IsOpen = true;
        public void CloseDrawer(int gravity) => IsOpen = false;
        public void CloseDrawer(int gravity, bool animate) => IsOpen = false;
        public void CloseDrawers() => IsOpen = false;
    }
}
