/*
 * Binds customer view models to customer list rows, filling the names and hiding the company line
 * and info button when they do not apply.
 */
using Android.Views;
using ZenbeNia.Public.AppLogic.ViewModel;

namespace ZenbeNia.Droid.UI.Adapters
{
    public class CustomerListItemAdapter : RecyclerAdaperBase<CustomerListItemViewModel, CustomerListItemViewHolder>
    {
        public override int LayoutId => Resource.Layout.CustomerListItemView;

        protected override void Bind(CustomerListItemViewHolder vh, CustomerListItemViewModel item)
        {
            vh.Company.Text = item.Company;
            vh.Company.SetVisibility(item.HasCompany);

            vh.FullName.Text = item.FullName;
            // The info button is hidden when there is no InfoClickCommand, since its click handler
            // executes that command.
            vh.Info.SetVisibility(item.InfoClickCommand != null);

        }

        protected override CustomerListItemViewHolder CreateViewHolder(View view)
        {
            return new CustomerListItemViewHolder(view);
        }
    }
}
