/*
 * Declares the open-register screen: an editable starting balance, a button to calculate it, and
 * buttons to open the drawer, cancel or complete.
 */
using ZenbeNia.Public.AppLogic.Controls;

namespace ZenbeNia.Public.AppLogic.View.Sales.CashDrawer
{
    public interface IOpenRegisterView : IView
    {
        ITextBox StartingBalance { get; }
        IButton Cancel { get; }
        IButton Complete { get; }
        IButton OpenCashDrawer { get; }
        IButton CalculateStartingBalance { get; }
    }
}
