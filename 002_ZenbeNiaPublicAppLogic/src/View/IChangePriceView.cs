/*
 * Describes a price editor with a price box, accept and cancel buttons, Standard, Cost and
 * Wholesale buttons, and a text block for plus options.
 */
using ZenbeNia.Public.AppLogic.Controls;

namespace ZenbeNia.Public.AppLogic.View
{
    public interface IChangePriceView : IView
    {
        ITextBlock PlusOptions { get; }

        ITextBox Price { get; }

        IButton Accept { get; }

        IButton Cancel { get; }

        IButton Standard { get; }

        IButton Cost { get; }

        IButton Wholesale { get; }
    }
}
