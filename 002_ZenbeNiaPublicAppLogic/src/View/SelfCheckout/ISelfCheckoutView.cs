/*
 * Declares a self-checkout screen that shows the cart's item count, total and sale items, plus
 * pay, clear-cart and attendant buttons, and an idle screen shown over it.
 */
using System;
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.Model;

namespace ZenbeNia.Public.AppLogic.View.SelfCheckout
{
    public interface ISelfCheckoutView : IView
    {
        void ShowIdleScreen(string message, int backgroundColor, string backgroundImage);

        ITextBlock ItemCount { get; }

        ITextBlock Total { get; }

        IButton Pay { get; }

        IButton ClearCart { get; }

        IButton CallAttendant { get; }

        bool SaleItemsVisible { get; set; }

        event EventHandler CloseClicked;

        event EventHandler IdleScreenClicked;

        void HideIdleScreen();

        void ScrollToItem(SaleItem item);

        /// <summary>
        /// ItemAdded, ItemChanged and ItemRemoved report single-item changes, while SetSaleItems
        /// and ClearSaleItems replace or empty the whole list.
        /// </summary>
        void ItemAdded(SaleItem item);

        void ItemChanged(SaleItem item);

        void ItemRemoved(SaleItem item);

        void ClearSaleItems();

        void SetSaleItems(SaleItem[] items);

        ITextBlock NoSaleItemsMessage { get; }
    }
}
