/*
 * Describes a customer picker with a filter box, a customer list, and buttons to cancel or add a
 * customer.
 */
using ZenbeNia.Public.AppLogic.Controls;

namespace ZenbeNia.Public.AppLogic.View
{
    public interface IAddCustomerToSaleView : IView
    {
        ITextBox Filter { get; }
        IListView Customers { get; }
        IButton Cancel { get; }
        IButton AddCustomer { get; }
    }
}
