/*
 * Acts as both the ViewPager's page source and the ITabs view of the same pages. It does this by
 * holding a list of DynamicDialogTab whose positions match page positions. The TabLayout's
 * selection event updates SelectedIndex and then raises both change events. Add and RemoveTab
 * change the list and call NotifyDataSetChanged. The pager then re-queries GetItemPosition, and
 * the TabLayout rebuilds its tabs from GetPageTitleFormatted.
 */
using AndroidX.ViewPager.Widget;
using Google.Android.Material.Tabs;
using Java.Lang;
using ZenbeNia.Public.AppLogic.Controls;
using System;
using System.Collections.Generic;
using System.Linq;
using ZenbeNia.Droid.UI;
using ZenbeNia.Droid.UI.Adapters; // RecyclerViewHolderBase
using ZenbeNia.Droid.Views.Crud;
using Android.Views;
using Android.OS;

namespace ZenbeNia.Droid.Views.Dynamic
{
    public class DynamicDialogTabsAdapter : PagerAdapter, ITabs
    {
        private readonly TabLayout _tabLayout;

        public event EventHandler SelectedIndexChanged;
        public event EventHandler SelectedTabChanged;

        private readonly List<DynamicDialogTab> _tabs = new List<DynamicDialogTab>();

        public DynamicDialogTabsAdapter(TabLayout tabLayout)
        {
            _tabLayout = tabLayout;
            _tabLayout.TabSelected += _tabLayout_TabSelected;
        }

        private void _tabLayout_TabSelected(object sender, TabLayout.TabSelectedEventArgs e)
        {
            // Selection events without a tab are ignored, so SelectedIndex and the two events
            // always describe a real tab.
            if (e.Tab != null)
            {
                SelectedIndex = e.Tab.Position;

                SelectedIndexChanged?.Invoke(sender, e);
                SelectedTabChanged?.Invoke(sender, e);
            }
        }

        public override Java.Lang.ICharSequence GetPageTitleFormatted(int position)
        {
            // Page titles are handed to the TabLayout in lower case, using the current culture.
            // The DynamicDialogTab keeps its original text.
            return new Java.Lang.String(_tabs[position].Text.ToLower());
        }

        public override int Count
        {
            get { return _tabs.Count; }
        }

        /// <summary>
        /// Starts at 0 and changes only when the TabLayout reports a selection.
        /// </summary>
        public int SelectedIndex { get; private set; }

        public ITab SelectedTab
        {
            // Indexes the list directly, so it needs at least one tab.
            get { return _tabs[SelectedIndex]; }
        }

        public bool Enabled
        {
            get { return _tabLayout.Enabled; }
            set
            {
                _tabLayout.Enabled = value;
            }
        }

        public string Text { get; set; }

        public bool Visible
        {
            get
            {
                return _tabLayout.GetVisibility();
            }
            set
            {
                _tabLayout.SetVisibility(value);
            }
        }

        public override bool IsViewFromObject(Android.Views.View view, Java.Lang.Object obj)
        {
            // InstantiateItem returns the page view itself as the page key, so a key matches only
            // its own view.
            return view == obj;
        }

        public override void DestroyItem(ViewGroup container, int position, Java.Lang.Object obj)
        {
            // Detaching the view lets InstantiateItem add the same stored view to the container
            // again later.
            container.RemoveView((Android.Views.View)obj);
        }

        internal DynamicDialogTab Add(Android.Views.View view, string title)
        {
            // The current count becomes the new tab's index. For example, the third tab added gets
            // index 2, which is its list position.
            var tab = new DynamicDialogTab(view, title, _tabLayout, _tabs.Count);
            _tabs.Add(tab);
            NotifyDataSetChanged();
            return tab;
        }

        public override Java.Lang.Object InstantiateItem(ViewGroup container, int position)
        {
            var view = _tabs[position].View;

            container.AddView(view);
            // Each time the pager builds a page, that page asks for focus.
            view.RequestFocus();

            return view;
        }

        /// <summary>
        /// Tabs after the removed one move up one place, as the TabLayout's tabs do when it rebuilds
        /// them from this adapter.
        /// </summary>
        public void RemoveTab(DynamicDialogTab tab)
        {
            _tabs.Remove(tab);
            for (var i = 0; i < _tabs.Count; i++)
                _tabs[i].Index = i;
            NotifyDataSetChanged();
        }

        public int IndexOf(Android.Views.View tab)
        {
            // The search is by view identity. The first tab holding that view wins, and -1 means
            // no tab holds it.
            var first = _tabs.FirstOrDefault(t => t.View == tab);
            if (first == null) return -1;
            return _tabs.IndexOf(first);
        }

        public override int GetItemPosition(Java.Lang.Object obj)
        {
            // A removed tab's page leaves the pager, and the pages after it take their new places.
            var index = IndexOf((Android.Views.View)obj);
            // For example, after tab 1 of three is removed, tab 1's old page gets PositionNone and
            // the page that was at 2 reports 1.
            return index < 0 ? PagerAdapter.PositionNone : index;
        }
    }
}
