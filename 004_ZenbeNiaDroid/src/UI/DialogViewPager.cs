/*
 * A view pager whose measureCurrentView ignores the view passed in and only asks for a new layout
 * pass on itself.
 */
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;

namespace ZenbeNia.Droid.UI
{
    [Obsolete]
    [Register("zenbenia.controls.DialogViewPager")]
    public class DialogViewPager : ExtendedViewPager
    {
        public DialogViewPager(Context context) : base(context) { }

        public DialogViewPager(Context context, IAttributeSet attrs) : base(context, attrs) { }

        internal void measureCurrentView(Android.Views.View currentView)
        {
            RequestLayout();
        }
    }
}
