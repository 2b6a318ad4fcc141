/*
 * Declares a single NotifyViewWillShow callback for implementing views to handle.
 */
namespace ZenbeNia.Droid.Views.Framework
{
    interface INotifyViewWillShow
    {
        public void NotifyViewWillShow();
    }
}
