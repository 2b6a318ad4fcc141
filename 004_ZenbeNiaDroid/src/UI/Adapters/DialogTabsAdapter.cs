/*
 * Pages a fixed set of views in a ViewPager, keeping each page's title at the same index in a
 * parallel list and showing titles in lower case. The page view itself serves as the page key that
 * IsViewFromObject compares.
 */
using System;
using System.Collections.Generic;
using AndroidX.ViewPager.Widget;
using Android.Views;
using Java.Lang;

namespace ZenbeNia.Droid.UI.Adapters
{
    public class DialogTabsAdapter : PagerAdapter
    {
        private readonly List<View> _views = new List<View>();
        private readonly List<string> _titles = new List<string>();
        private int _currentPosition = -1;

        public override ICharSequence GetPageTitleFormatted (int position)
        {
            return new Java.Lang.String (_titles [position].ToLower ());
        }

        public override int Count
        {
            get { return _views.Count; }
        }

        public override bool IsViewFromObject (View view, Java.Lang.Object obj)
        {
            return view == (View) obj;
        }

        public override void DestroyItem (ViewGroup container, int position, Java.Lang.Object obj)
        {
            ((ViewPager) container).RemoveView ((View) obj);
        }

        /// <summary>
        /// Only appends; unlike RemoveTab it raises no change notification.
        /// </summary>
        internal void Add (View view, string title)
        {
            _views.Add (view);
            _titles.Add (title);
        }

        public override Java.Lang.Object InstantiateItem (ViewGroup container, int position)
        {
            var view = _views [position];
            container.AddView (view);
            view.RequestFocus ();
            return view;
        }

        public void RemoveTab(View tab)
        {
            // The title is removed by the view's index before the view itself, keeping both lists
            // aligned; a view not in the adapter gives index -1 and RemoveAt throws.
            _titles.RemoveAt(_views.IndexOf(tab));
            _views.Remove(tab);
            
            NotifyDataSetChanged();
        }

        public int IndexOf(View tab)
        {
            return _views.IndexOf(tab);
        }

        /// <summary>
        /// Removed views report PositionNone, telling the pager to destroy their pages; the rest
        /// report their current index.
        /// </summary>
        public override int GetItemPosition (Java.Lang.Object obj)
        {
            var index = _views.IndexOf ((View) obj);
            return index < 0 ? PagerAdapter.PositionNone : index;
        }
    }
}
