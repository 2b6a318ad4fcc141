/*
 * Exposes the add-customer-to-sale screen's controls through IAddCustomerToSaleView: a filter box,
 * a results list and two buttons.
 */
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.View;

namespace ZenbeNia.Windows.Views.Sales
{
    public partial class AddCustomerToSaleView : IAddCustomerToSaleView
    {
        public AddCustomerToSaleView()
        {
            InitializeComponent();
        }

        public ITextBox Filter => txtFilter;
        public IListView Customers => lvResults;
        public IButton Cancel => btnCancel;
        /// <summary>
        /// AddCustomer is backed by the new-customer button.
        /// </summary>
        public IButton AddCustomer => btnNewCustomer;
    }
}
