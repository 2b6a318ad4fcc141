namespace ZenbeNia.ViewModels
{
    /// <summary>
    /// What a product button on the sales screen shows: the product's name and price.
    /// </summary>
    public class ProductButtonViewModel : ViewModelBase
    {
        public ProductButtonViewModel(Product product)
        {
            Product = product;
        }

        public Product Product { get; }
        public string Name => Product.Name;
        public string Price => Api.Finance.Format(Product.Price);

        /// <summary>The product's price changed (a price update or a customer's category).</summary>
        public void RefreshPrice()
        {
            OnPropertyChanged(nameof(Price));
        }
    }
}
