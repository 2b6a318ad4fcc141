/*
 * Wraps one Product for the recommendations list: its name and picture for display, and a tick
 * flag that each click toggles. The flag starts false. Every change raises a change notice for
 * IsChecked so a bound view redraws.
 */
using ZenbeNia.Public.Model;

namespace ZenbeNia.Public.AppLogic.ViewModel
{
    /// <summary>
    /// A recommended product; a click ticks or unticks it.
    /// </summary>
    public class RecommendedProductViewModel : ViewModelBase
    {
        private bool _isChecked;

        public RecommendedProductViewModel(Product product)
        {
            Model = product;
            // The picture path is read once here; a picture set on the product later is not shown.
            PictureUrl = product.GetPicturePath();
            ClickCommand = new Command(() => IsChecked = !IsChecked);
        }

        public Product Model { get; }
        public Command ClickCommand { get; }
        public string ProductName => Model.Name;
        public string PictureUrl { get; }
        /// <summary>
        /// A null or empty path hides the picture.
        /// </summary>
        public bool HasPictureUrl => !string.IsNullOrEmpty(PictureUrl);

        public bool IsChecked
        {
            get => _isChecked;
            set
            {
                _isChecked = value;
                OnPropertyChanged(nameof(IsChecked));
            }
        }
    }
}
