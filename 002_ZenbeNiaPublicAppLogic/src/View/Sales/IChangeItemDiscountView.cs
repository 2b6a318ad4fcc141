/*
 * Declares the dialog for one item's discount: a type choice, an amount, a sale-wide check box,
 * and remove, cancel and accept buttons.
 */
using ZenbeNia.Public.AppLogic.Controls;

namespace ZenbeNia.Public.AppLogic.View.Sales
{
    public interface IChangeItemDiscountView : IView
    {
        IRadioGroup DiscountType { get; }
        ITextBox DiscountAmount { get; }
        IButton Remove { get; }
        IButton Cancel { get; }
        IButton Accept { get; }
        ICheckBox SaleDiscount { get; }
    }
}
