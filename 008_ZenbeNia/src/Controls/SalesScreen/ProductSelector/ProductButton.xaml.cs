/*
 * Product tile for the sales screen: the product constructor turns the control's own Click into a
 * bubbling ProductButtonClick routed event, so a parent can handle clicks from every tile in one
 * place. It also binds a view model built from the product, whose price UpdatePrice refreshes.
 */
using ZenbeNia.ViewModels;
using System.Windows;

namespace ZenbeNia.Controls.SalesScreen.ProductSelector
{
    public partial class ProductButton
    {
        // Variables

        private ProductButtonViewModel _vm = null;

        // Events

        public event RoutedEventHandler ProductButtonClick
        {
            add { AddHandler(ProductButtonClickEvent, value); }
            remove { RemoveHandler(ProductButtonClickEvent, value); }
        }
        public static readonly RoutedEvent ProductButtonClickEvent = EventManager.RegisterRoutedEvent("ProductButtonClick", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(ProductButton));

        // Functions

        public ProductButton()
        {
            // Initialize

            InitializeComponent();
        }

        public ProductButton(Product product)
        {
            // Initialize

            InitializeComponent();

            // Clone Event

            Click += (s, e) =>
            {
                RaiseClick();
            };

            // Product

            Product = product;
            // _vm is assigned only here, so UpdatePrice depends on the tile having been built with
            // a product.
            DataContext = _vm = new ProductButtonViewModel(product);
        }

        internal override void RaiseClick()
        {
            var newEventArgs = new RoutedEventArgs(ProductButtonClickEvent);
            RaiseEvent(newEventArgs);
        }

        internal override void UpdatePrice()
        {
            _vm.RefreshPrice();
        }
    }
}
