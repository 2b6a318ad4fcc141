/*
 * View contract whose only member displays an array of customers.
 */
using ZenbeNia.Public.Model;

namespace ZenbeNia.Public.AppLogic.View {
    public interface ICustomersView : IView {
        void ShowCustomers(Customer[] customers);
    }
}
