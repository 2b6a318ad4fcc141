/*
 * Describes a denomination calculator that adds one IDenominationControl per AddDenomination call
 * and has a total text block and accept and cancel buttons.
 */
using ZenbeNia.Public.AppLogic.Controls;

namespace ZenbeNia.Public.AppLogic.View
{
    public interface IDenomationCalculatorView : IView
    {
        IDenominationControl AddDenomination();
        ITextBlock Total { get; }
        IButton Cancel { get; }
        IButton Accept { get; }
    }

    /// <summary>
    /// Each row exposes its amount box, an EnterPressed event, and a Focus call that moves input
    /// focus onto the row.
    /// </summary>
    public interface IDenominationControl : IViewControl
    {
        ITextBox Amount { get; }
        event System.EventHandler EnterPressed;
        void Focus();
    }
}
