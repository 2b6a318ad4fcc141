/*
 * Declares the main kiosk screen. The caller passes products, categories and a pricing manager to
 * draw buttons, and can update per-button totals. The screen can switch between an idle screen and
 * the ordering screen, and it reports clicks through events.
 */
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.Products;
using ZenbeNia.Public.Model;
using System;
using System.Collections.Generic;

namespace ZenbeNia.Public.AppLogic.View.Kiosk
{
    public interface IKioskView : IView
    {
        void ShowProductButtons(IPricingManager pricingManager, Product[] products, ProductCategory[] productCategories);

        void UpdateButtonsTotal(Dictionary<int, decimal> totals);

        void ShowIdleScreen(string idleImageUrl, int idleBackground);

        event Action<Product> ProductClicked;

        ITextBlock ItemCount { get; }
        ITextBlock Total { get; }
        IButton Pay { get; }
        IButton Cart { get; }
        int ProductButtonMinWidth { get; set; }
        event EventHandler CloseClicked;
        event EventHandler IdleScreenClicked;
        /// <summary>
        /// HideIdleScreen is the command that pairs with ShowIdleScreen; IdleScreenClicked reports
        /// the user's tap on that screen.
        /// </summary>
        void HideIdleScreen();
    }
}
