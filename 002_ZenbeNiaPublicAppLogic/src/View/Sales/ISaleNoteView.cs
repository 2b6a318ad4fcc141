/*
 * Declares the sale note editor; CanEdit switches the notes between editable and read-only.
 */
using ZenbeNia.Public.AppLogic.Controls;

namespace ZenbeNia.Public.AppLogic.View.Sales
{
    public interface ISaleNoteView : IView
    {
        ITextBox Notes { get; }
        bool CanEdit { get; set; }
        IButton Accept { get; }
        IButton Delete { get; }
        IButton Cancel { get; }
    }
}
