/*
 * Describes a view of two-part buttons, each added with left and right text, together with a
 * quantity box and accept and cancel buttons.
 */
using ZenbeNia.Public.AppLogic.Controls;

namespace ZenbeNia.Public.AppLogic.View
{
    public interface ISplitButtonsView : IView
    {
        IButton Cancel { get; }
        ITextBox Quantity { get; }
        ISplitButton AddButton(string leftText, string rightText);
        IButton Accept { get; }
    }

    /// <summary>
    /// A split button is both a button and a view control, and its right text can still be changed
    /// after it is created.
    /// </summary>
    public interface ISplitButton : IButton, IViewControl
    {
        string RightText { get; set; }
    }
}
