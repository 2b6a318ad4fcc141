namespace ZenbeNia.ViewModels
{
    /// <summary>
    /// One of a customer's recent sales as the older customer details list them.
    /// </summary>
    public class RecentCustomerSaleViewModel : ViewModelBase
    {
        public RecentCustomerSaleViewModel(RecentCustomerSale sale)
        {
            Model = sale;
        }

        public RecentCustomerSale Model { get; }
        public int Id => Model.Id;

        public override string ToString() => "#" + Model.DisplayId + "  " + Model.Date + "  " + Model.Details;
    }
}
