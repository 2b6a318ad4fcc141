namespace ZenbeNia.ViewModels
{
    /// <summary>
    /// One line of the sales screen's search results: a product or a customer (only one of the two is set).
    /// </summary>
    public class SearchResultViewModel : ViewModelBase
    {
        public SearchResultViewModel(Product product)
        {
            Product = product;
        }

        public SearchResultViewModel(Customer customer)
        {
            Customer = customer;
        }

        public Product Product { get; }
        public Customer Customer { get; }

        public override string ToString() => Product != null ? Product.Name + "  " + Api.Finance.Format(Product.Price) : Customer?.CompleteName;
    }
}
