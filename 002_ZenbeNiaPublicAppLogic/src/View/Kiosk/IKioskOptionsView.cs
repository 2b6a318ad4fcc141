/*
 * Declares the kiosk screen for choosing a product's options, with remove, done and next buttons.
 */
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.ViewModel.Kiosk;
using System.Collections.Generic;

namespace ZenbeNia.Public.AppLogic.View.Kiosk
{
    public interface IKioskOptionsView : IView
    {
        IButton RemoveItem { get; }
        IButton Done { get; }
        IButton Next { get; }
        /// <summary>
        /// Shows the next group of options under the given title.
        /// </summary>
        void ShowNextItems(string title, IEnumerable<ProductOptionViewModel> options);
    }
}
