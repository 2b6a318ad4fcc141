namespace ZenbeNia.ViewModels
{
    /// <summary>
    /// A product the recommender offers with the one just sold; Checked when it is to be added too.
    /// </summary>
    public class RecommenedProductViewModel : ViewModelBase
    {
        private bool _checked;

        public RecommenedProductViewModel(Product product)
        {
            Product = product;
        }

        public Product Product { get; }

        public bool Checked
        {
            get => _checked;
            set
            {
                _checked = value;
                OnPropertyChanged(nameof(Checked));
            }
        }
    }
}
