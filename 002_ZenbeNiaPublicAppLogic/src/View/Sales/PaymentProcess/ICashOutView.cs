/*
 * Declares the cash-out entry screen; AddCashButton creates one more button on each call and
 * returns it.
 */
using ZenbeNia.Public.AppLogic.Controls;

namespace ZenbeNia.Public.AppLogic.View.Sales.PaymentProcess
{
    public interface ICashOutView : IView
    {
        ITextBox CashOut { get; }
        IButton Accept { get; }
        IButton Cancel { get; }
        IButton AddCashButton();
    }
}
