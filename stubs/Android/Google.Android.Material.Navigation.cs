// A plain stand-in of the Android host for compiling here: Material Components' com.google.android.material.navigation.NavigationView.
// A navigation view keeps its menu and header views; a tap on an item raises NavigationItemSelected.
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
        readonly List<View> _headers = new List<View>();

        public NavigationView(Context context) : base(context) { Menu = new AndroidX.AppCompat.View.Menu.MenuBuilder(context); }
        public NavigationView(Context context, IAttributeSet attrs) : base(context, attrs) { Menu = new AndroidX.AppCompat.View.Menu.MenuBuilder(context); }
        protected NavigationView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public IMenu Menu { get; }
        public event EventHandler<NavigationItemSelectedEventArgs> NavigationItemSelected;

        public void AddHeaderView(View view) => _headers.Add(view);
        public View GetHeaderView(int index) => index < _headers.Count ? _headers[index] : null;

        public bool PerformItemSelected(IMenuItem item)
        {
            var args = new NavigationItemSelectedEventArgs(false, item);
            NavigationItemSelected?.Invoke(this, args);
            return args.Handled;
        }

        public class NavigationItemSelectedEventArgs : EventArgs
        {
            public NavigationItemSelectedEventArgs(bool handled, IMenuItem menuItem) { Handled = handled; MenuItem = menuItem; }
            public bool Handled { get; set; }
            public IMenuItem MenuItem { get; }
        }
    }
}
