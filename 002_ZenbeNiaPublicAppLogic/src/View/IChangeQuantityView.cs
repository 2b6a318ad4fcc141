/*
 * Describes a quantity editor with a text box, increase and decrease buttons, accept and cancel
 * buttons, and a check box for taking the quantity from scales.
 */
using ZenbeNia.Public.AppLogic.Controls;

namespace ZenbeNia.Public.AppLogic.View
{
    public interface IChangeQuantityView : IView
    {
        ITextBox Quantity { get; }
        IButton Accept { get; }
        IButton Cancel { get; }
        IButton IncreaseQuantity { get; }
        IButton DecreaseQuantity { get; }
        ICheckBox QuantityFromScales { get; }
    }
}
