/*
 * Declares the whole-sale discount dialog, in which a radio group chooses between discount and
 * surcharge and a text box holds the value.
 */
using ZenbeNia.Public.AppLogic.Controls;

namespace ZenbeNia.Public.AppLogic.View.Sales
{
    public interface IChangeSaleDiscountView : IView
    {
        IButton Cancel { get; } 
        IButton RemoveDiscount { get; } 
        IButton Accept { get; }
        IRadioGroup DiscountSurcharge { get; }
        ITextBox Discount { get; }
    }
}
