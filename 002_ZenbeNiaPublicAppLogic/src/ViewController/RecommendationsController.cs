/*
 * Wraps each recommended product in a view model and shows the list. Either button pops the screen
 * and passes an array to Accepted: the ticked products on Accept, an empty array on Cancel. A null
 * RecommendedProducts shows an empty list.
 */
using System;
using System.Linq;
using ZenbeNia.Public.AppLogic.Platform;
using ZenbeNia.Public.AppLogic.View;
using ZenbeNia.Public.AppLogic.ViewModel;
using ZenbeNia.Public.Model;

namespace ZenbeNia.Public.AppLogic.ViewController
{
    /// <summary>
    /// Offers the products recommended with Item; Accepted gets the ones ticked, none on cancel.
    /// </summary>
    public class RecommendationsController : ViewControllerBase<IRecommendationsView>
    {
        /// <summary>
        /// Kept so the Accept handler reads each row's IsChecked at click time rather than at load.
        /// </summary>
        private RecommendedProductViewModel[] _items;

        public SaleItem Item { get; set; }
        public Product[] RecommendedProducts { get; set; }
        public Action<Product[]> Accepted { get; set; }

        public RecommendationsController(IViewService viewService, IMessageBox messageBox)
            : base(viewService, messageBox)
        {
        }

        protected override void ViewLoaded()
        {
            View.Title = "Recommendations";
            _items = (RecommendedProducts ?? Array.Empty<Product>()).Select(p => new RecommendedProductViewModel(p)).ToArray();
            View.ShowRecommendations(_items);
            View.Accept.Clicked += (s, e) => Done(_items.Where(i => i.IsChecked).Select(i => i.Model).ToArray());
            View.Cancel.Clicked += (s, e) => Done(Array.Empty<Product>());
        }

        private void Done(Product[] products)
        {
            // Popping first means Accepted runs after this screen has left. Accepted is never
            // given null, because both buttons pass an array.
            PopViewController();
            Accepted?.Invoke(products);
        }
    }
}
