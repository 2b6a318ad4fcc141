/*
 * Extension that stretches a view to its parent's width on phones and leaves it unchanged on
 * tablets, returning the same view so calls can be chained.
 */
using Android.Views;
using ZenbeNia.Droid.Platform;

namespace ZenbeNia.Droid.UI
{
    public static class ResponsiveExtensions
    {
        public static T WidthMatchParentOnPhone<T>(this T view) where T : View
        {
            if (DeviceInfo.Tablet)
            {
                return view;
            }
            var viewLayoutParams = view.LayoutParameters;
            viewLayoutParams.Width = ViewGroup.LayoutParams.MatchParent;
            view.LayoutParameters = viewLayoutParams;
            return view;
        }
    }
}
