/*
 * Adapts one page of a ViewPager-backed TabLayout to the ITab interface. It keeps the page's view
 * and title, and it routes selection, enabled state, title and visibility to the TabLayout tab
 * found at its stored index. That index has to stay in step with the adapter's list, which
 * renumbers tabs when one is removed.
 */
using Google.Android.Material.Tabs;
using ZenbeNia.Droid.UI;
using ZenbeNia.Public.AppLogic.Controls;
using System;
using System.Linq;
using ZenbeNia.Droid.Views.Crud;
using ZenbeNia.Droid.UI.Adapters;

namespace ZenbeNia.Droid.Views.Dynamic
{
    /// <summary>
    /// One page of the tabbed dialog, tied to the TabLayout tab at its index.
    /// </summary>
    public class DynamicDialogTab : ITab
    {
        private readonly TabLayout _tabLayout;
        /// <summary>
        /// The tab's position in the TabLayout; the adapter sets it again when an earlier tab is
        /// removed.
        /// </summary>
        private int _index;
        private string _text;

        public event EventHandler TextChanged;

        public DynamicDialogTab(Android.Views.View view, string title, TabLayout tabLayout, int index)
        {
            View = view;
            // Text is set before _tabLayout is assigned. The null-conditional in the Text setter
            // therefore skips the TabLayout update during construction and only stores the title
            // and raises TextChanged.
            Text = title;
            _tabLayout = tabLayout;
            _index = index;
        }

        public Android.Views.View View { get; }

        internal int Index
        {
            get { return _index; }
            set { _index = value; }
        }

        public bool IsSelected
        {
            get { return _tabLayout.SelectedTabPosition == _index; }
            set { _tabLayout.GetTabAt(_index).Select(); }
        }

        public bool Enabled
        {
            // Enabled works on the tab view's clickability. The whole TabLayout is not affected.
            get { return _tabLayout.GetTabAt(_index).View.Clickable; }
            set { _tabLayout.GetTabAt(_index).View.Clickable = value; }
        }

        public string Text
        {
            get { return _text; }
            set
            {
                _text = value;
                // Listeners are told of the new title before the TabLayout tab shows it.
                TextChanged?.Invoke(this, EventArgs.Empty);
                if (_tabLayout?.GetTabAt(_index) != null) _tabLayout.GetTabAt(_index).SetText(value);
            }
        }

        public bool Visible
        {
            get { return _tabLayout.GetTabAt(_index).View.GetVisibility(); }
            set { _tabLayout.GetTabAt(_index).View.SetVisibility(value); }
        }
    }
}
