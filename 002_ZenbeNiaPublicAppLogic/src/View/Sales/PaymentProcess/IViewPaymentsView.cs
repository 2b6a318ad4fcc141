/*
 * Declares a list of payments with a back button.
 */
using ZenbeNia.Public.AppLogic.Controls;

namespace ZenbeNia.Public.AppLogic.View.Sales.PaymentProcess
{
    public interface IViewPaymentsView : IView
    {
        IButton Back { get; }
        IListView Payments { get; }
    }
}
