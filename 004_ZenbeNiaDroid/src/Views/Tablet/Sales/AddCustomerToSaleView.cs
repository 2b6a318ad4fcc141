/*
 * Android dialog that exposes a filter text box, a customer list and an add button through
 * IAddCustomerToSaleView. Each control is looked up in the inflated layout when SetupViewInterface
 * runs, so these properties stay null until then. Cancel reuses the dialog base's back button.
 */
using Android.Text;
using ZenbeNia.Droid.UI;
using ZenbeNia.Droid.UI.Adapters;
using ZenbeNia.Droid.Views.Framework;
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.View;
using ZenbeNia.Public.AppLogic.ViewModel;

namespace ZenbeNia.Droid.Views.Tablet.Sales
{
    public class AddCustomerToSaleView : DialogViewBase<IAddCustomerToSaleView>, IAddCustomerToSaleView
    {
        public ITextBox Filter { get; private set; }

        public IListView Customers { get; private set; }

        public IButton Cancel => BackButton;

        public IButton AddCustomer { get; private set; }

        public override int? FocusId { get { return Resource.Id.ViewCustomer_Filter; } }

        public override int LayoutId => Resource.Layout.View_AddCustomerToSale;

        public override void SetupViewInterface(Android.Views.View view)
        {
            Filter = view.FindViewById<ExtendedTextBoxOutlined>(Resource.Id.ViewCustomer_Filter);

            // The list is bound to customer list item view models through their own adapter and
            // view holder, so items pushed into Customers render as customer rows.
            Customers = view.FindViewById<ExtendedListView>(Resource.Id.ViewCustomer_Customers)
                .SetupWith<CustomerListItemViewModel, CustomerListItemViewHolder>(new CustomerListItemAdapter());

            AddCustomer = view.FindViewById<ExtendedFloatingActionButton>(Resource.Id.ViewCustomer_Accept);
        }
    }
}
