/*
 * Contract for a container that accepts Android views added as category buttons.
 */
using Android.Views;

namespace ZenbeNia.Droid.UI.ProductSelector
{
    interface ICategoryButtons
    {
        void AddButton(View button);
    }
}
