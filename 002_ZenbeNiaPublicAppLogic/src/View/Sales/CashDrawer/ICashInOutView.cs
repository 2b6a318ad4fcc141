/*
 * Declares the form for moving cash in or out of the drawer, with amount, method, notes, cancel
 * and accept.
 */
using ZenbeNia.Public.AppLogic.Controls;

namespace ZenbeNia.Public.AppLogic.View.Sales.CashDrawer
{
    public interface ICashInOutView : IView
    {
        IButton Cancel { get; }
        ITextBox Amount { get; }
        IComboBox Method { get; }
        ITextBox Notes { get; }
        IButton Accept { get; }
    }
}
