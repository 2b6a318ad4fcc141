/*
 * Describes a tab that callers fill at run time with text boxes, text blocks, labelled text blocks
 * and combo boxes. Each control is returned so the caller can wire it up.
 */
using ZenbeNia.Public.AppLogic.Controls;

namespace ZenbeNia.Public.AppLogic.View.Dynamic
{
    public interface IDynamicTab
    {
        ITab Tab { get; }

        ITextBox AddTextBox();

        /// <summary>
        /// This overload sets the label and hint text when the box is created.
        /// </summary>
        ITextBox AddTextBox(string label, string hint);

        ITextBox AddMultiLineTextBox();

        ITextBlock AddTextBlock();

        ILabelTextBlock AddLabelTextBlock();

        IComboBox AddComboBox();
    }
}
