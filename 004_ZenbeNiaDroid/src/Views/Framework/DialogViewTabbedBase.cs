/*
 * Tabbed dialog base that adds a helper for inflating a layout resource, with no parent, through
 * the context's inflater service.
 */
using Android.App;
using Android.Content;
using Android.Views;
using ZenbeNia.Public.AppLogic;
using ZenbeNia.Public.AppLogic.Logging;
using ZenbeNia.Public.AppLogic.View;
using ZenbeNia.Public.AppLogic.ViewController;

namespace ZenbeNia.Droid.Views.Framework
{
    public abstract class DialogViewTabbedBase<T> : DialogViewBase<T> where T : IView
    {

        protected View Inflate(int id)
        {
            // Returns null when there is no context or no inflater.
            return (Context?.GetSystemService(Context.LayoutInflaterService) as LayoutInflater)?.Inflate(id, null);
        }
    }
}
