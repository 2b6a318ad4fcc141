/*
 * Pages a changing set of views in a ViewPager, with titles kept in a parallel list at matching
 * indexes and shown in lower case. Each page view doubles as its own key, and every Add or
 * RemoveTab triggers a notification so the pager asks GetItemPosition again.
 */
using Android.Views;
using AndroidX.ViewPager.Widget;
using Java.Lang;
using System.Collections.Generic;

namespace ZenbeNia.Droid.UI.Adapters
{
    public class TabsAdapater : PagerAdapter
    {
        private readonly List<View> _views = new List<View>();
        private readonly List<string> _titles = new List<string>();

        public override Java.Lang.ICharSequence GetPageTitleFormatted(int position)
        {
            return new Java.Lang.String(_titles[position].ToLower());
        }

        public override int Count
        {
            get { return _views.Count; }
        }

        public override bool IsViewFromObject(View view, Java.Lang.Object obj)
        {
            return view == (View)obj;
        }

        /// <summary>
        /// Removes a page at the given position
        /// </summary>
        public override void DestroyItem(ViewGroup container, int position, Java.Lang.Object obj)
        {
            ((ViewPager)container).RemoveView((View)obj);
        }

        internal void Add(View view, string title)
        {
            _views.Add(view);
            _titles.Add(title);
            NotifyDataSetChanged();
        }

        /// <summary>
        /// Allows the adapter to render different pages
        /// </summary>
        public override Java.Lang.Object InstantiateItem(ViewGroup container, int position)
        {
            var view = _views[position];
            container.AddView(view);
            view.RequestFocus();
            return view;
        }

        /// <summary>
        /// Example: with pages A, B, C, removing B drops index 1 from both lists; GetItemPosition
        /// then returns PositionNone for B, so its page is destroyed, and 1 for C. A view that is
        /// not present changes nothing apart from the notification.
        /// </summary>
        public void RemoveTab(View tab)
        {
            int tabIndex = _views.IndexOf(tab);

            if (tabIndex != -1) 
            {
                _titles.RemoveAt (tabIndex);
            }

            if (_views.Contains(tab))
            {
                _views.Remove(tab);
            }

            NotifyDataSetChanged();
        }

        public bool HasTab(View tab)
        {
            return _views.Contains(tab);
        }

        public int IndexOf(View tab)
        {
            return _views.IndexOf(tab);
        }

        public override int GetItemPosition(Java.Lang.Object obj)
        {
            var index = _views.IndexOf((View)obj);
            return index < 0 ? PagerAdapter.PositionNone : index;
        }
    }

}
