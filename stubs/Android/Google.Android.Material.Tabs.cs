// A plain stand-in of the Android host for compiling here: Material Components' com.google.android.material.tabs classes.
// A tab layout keeps its tabs (one per page of the pager it is set up with) and the selected tab.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Runtime;
using Android.Util;

namespace Google.Android.Material.Tabs
{
    public class TabLayout : global::Android.Widget.HorizontalScrollView
    {
        public const int ModeScrollable = 0;
        public const int ModeFixed = 1;

        readonly List<Tab> _tabs = new List<Tab>();

        public TabLayout(Context context) : base(context) { }

        public int TabMode { get; set; } = ModeFixed;
        public int SelectedTabPosition { get; private set; } = -1;
        public event EventHandler<TabSelectedEventArgs> TabSelected;

        public Tab GetTabAt(int index) => index >= 0 && index < _tabs.Count ? _tabs[index] : null;
        public void SetSelectedTabIndicatorColor(int color) { }
        public void SetTabTextColors(int normalColor, int selectedColor) { }

        public Tab NewTab() => new Tab(this);

        public void AddTab(Tab tab)
        {
            tab.Position = _tabs.Count;
            _tabs.Add(tab);
            if (SelectedTabPosition < 0)
                tab.Select();
        }

        /// <summary>One tab per page of the pager's adapter, titled by the adapter.</summary>
        public void SetupWithViewPager(AndroidX.ViewPager.Widget.ViewPager viewPager)
        {
            // Builds the tabs once; unlike Material Components, later page swipes don't select
            // tabs, and selecting a tab doesn't turn the page.
            _tabs.Clear();
            SelectedTabPosition = -1;
            var adapter = viewPager?.Adapter;
            for (int i = 0; adapter != null && i < adapter.Count; i++)
                AddTab(NewTab().SetText(adapter.GetPageTitleFormatted(i)?.ToString()));
        }

        public class Tab : Java.Lang.Object
        {
            internal Tab(TabLayout parent) { Parent = parent; View = new TabView(parent.Context); }
            public TabLayout Parent { get; }
            public TabView View { get; }
            public int Position { get; internal set; }

            /// <summary>
            /// The text is dropped in this stub, unlike Material Components, which shows it on the
            /// tab.
            /// </summary>
            public Tab SetText(string text)
            {
                return this;
            }

            public void Select()
            {
                Parent.SelectedTabPosition = Position;
                Parent.TabSelected?.Invoke(Parent, new TabSelectedEventArgs(this));
            }
        }

        public sealed class TabView : global::Android.Widget.LinearLayout
        {
            public TabView(Context context) : base(context) { }
        }

        public class TabSelectedEventArgs : EventArgs
        {
            public TabSelectedEventArgs(Tab tab) { Tab = tab; }
            public Tab Tab { get; }
        }
    }
}
