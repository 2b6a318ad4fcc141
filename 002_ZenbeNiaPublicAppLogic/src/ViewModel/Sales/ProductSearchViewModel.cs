using System;
using ZenbeNia.Public.Logic;
using ZenbeNia.Public.Model;

namespace ZenbeNia.Public.AppLogic.ViewModel
{
    /// <summary>
    /// One product found by a search; a click hands the product on.
    /// </summary>
    public class ProductSearchViewModel : ViewModelBase
    {
        public ProductSearchViewModel(Product product, Action<Product> clicked)
        {
            Model = product;
            ClickCommand = new Command(() => clicked?.Invoke(product));
        }

        public Product Model { get; }
        public Command ClickCommand { get; }
        public string LeftText => Model.Name;
        public string RightText => Finance.Format(Model.Retail);
    }
}
