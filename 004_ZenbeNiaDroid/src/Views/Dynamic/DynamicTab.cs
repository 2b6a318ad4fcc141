/*
 * Pairs a dialog tab with the page view it shows, both fixed at construction.
 */
using Android.Views;

namespace ZenbeNia.Droid.Views.Dynamic
{
    public class DynamicTab
    {
        public DynamicTab(DynamicDialogTab tab, View view)
        {
            Tab = tab;
            View = view;
        }
        public DynamicDialogTab Tab { get; }
        public View View { get; }
    }
}
