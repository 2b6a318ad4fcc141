/*
 * Describes a payment terminal screen with an amount box, a DigitClicked event, and product
 * buttons that raise ProductClicked. It has pay, pay plus cash, refund, sign out, back, clear and
 * camera scan buttons, and a print button with a context menu. Products arrive grouped by category
 * together with a pricing manager and context menu items, and Eftpos admin functions are shown as
 * a list.
 */
using System;
using System.Collections.Generic;
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.Hardware;
using ZenbeNia.Public.AppLogic.Products;
using ZenbeNia.Public.Model;

namespace ZenbeNia.Public.AppLogic.View
{
    public interface ITerminalView : IView
    {
        ITextBox Amount { get; }

        event Action<string> DigitClicked;

        event Action<Product> ProductClicked;

        IButton SignOut { get; }

        IButton Refund { get; }

        IButton Pay { get; }

        IButtonContextMenu Print { get; }

        IButton PayPlusCash { get; }

        IButton Back { get; }

        IButton Clear { get; }

        IButton CameraScan { get; }

        void ShowProducts(IEnumerable<Tuple<ProductCategory, Product[]>> groupedProducts,
            IPricingManager pricingManager,
            ProductButtonContextMenuItem[] contextMenuItems);

        void HideProducts();

        void ShowAdminFunctions(IEnumerable<IEftposAdminFunction> adminFunctions);
    }
}
