/*
 * A WPF sales-screen button shows a product's name, optional picture and formatted price, and
 * raises a bubbling routed Click event when pressed. The Product constructor forwards the
 * inherited Click to RaiseClick and keeps the label width matched to the button. It then calls
 * SetInfo, which adds the picture, stores Product and Category, and fills in the price. The
 * Category setter chooses the background from Product, so Product must be set first. Highlighting
 * and hovering adjust opacity.
 */
using System.Windows;
using System.Windows.Input;
using ZenbeNia.Api;
using ZenbeNia.Controls.SalesScreen.ProductSelector;
using ZenbeNia.Legacy.BusinessLogic;
using ZenbeNia.Legacy.BusinessLogic.Products;
using System.Windows.Media;

namespace ZenbeNia
{
    public partial class ProductButtonLegacy : ProductButtonBase
    {
        /// <summary>
        /// Registered under the name "Click" with bubbling routing, so a parent panel can handle
        /// clicks from any product button; ButtonClick is the event wrapper over it.
        /// </summary>
        public static readonly RoutedEvent ClickEvent = EventManager.RegisterRoutedEvent("Click", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(ProductButtonLegacy));

        private ProductCategory _category;
        private CachedImage _productImage;

        public event RoutedEventHandler ButtonClick
        {
            add { AddHandler(ClickEvent, value); }
            remove { RemoveHandler(ClickEvent, value); }
        }

        public override bool Highlighted
        {
            get { return base.Highlighted; }
            set
            {
                base.Highlighted = value;

                Opacity = value ? 0.7 : 1.0;
            }
        }

        /// <summary>
        /// Only loads the XAML: no product is set and no click forwarding is wired.
        /// </summary>
        public ProductButtonLegacy()
        {
            InitializeComponent();
        }

        public ProductButtonLegacy(Product item)
        {
            InitializeComponent();

            Focusable = false;

            // Forwards the inherited Click to the routed ClickEvent, so ButtonClick handlers and
            // ancestors receive it.
            Click += (s, e) => RaiseClick();

            SizeChanged += (sender, args) => {
                this.Label.Width = args.NewSize.Width;
            };


            SetInfo(item);
        }

        internal override void RaiseClick()
        {
            var newEventArgs = new RoutedEventArgs(ProductButtonLegacy.ClickEvent);
            RaiseEvent(newEventArgs);
        }

        public ProductCategory Category
        {
            get { return _category; }
            set
            {
                _category = value;

                // update background colour
                if (Product?.Color != null)
                {
                    Background = Product.Color.Value.IntToBrush();
                }
                else if (Category != null && Category != ProductCategory.Other)
                {
                    Background = _category.ColourBrush;
                }
            }
        }

        protected override void OnMouseEnter(MouseEventArgs e)
        {
            base.OnMouseEnter(e);

            // Stays null when the product has no picture or when constructing the CachedImage
            // throws.
            if (_productImage != null)
            {
                _productImage.Opacity = 0.95;
            }
        }

        protected override void OnMouseLeave(MouseEventArgs e)
        {
            base.OnMouseLeave(e);

            if (_productImage != null)
            {
                _productImage.Opacity = 1;
            }
        }

        private void SetInfo(Product item)
        {
            this.ProductName.Text = item.Name;

            if (!string.IsNullOrEmpty(item.Picture))
            {
                // If building the picture fails, the layout falls back to the no-picture look: the
                // name grid loses its background and is centred.
                try
                {
                    // show the product picture behind the name
                    _productImage = new CachedImage
                    {
                        Stretch = Stretch.UniformToFill,
                        HorizontalAlignment = HorizontalAlignment.Center,
                        VerticalAlignment = VerticalAlignment.Center,
                        ImageUrl = item.Picture
                    };

                    // Index 0 makes the image the first child, so it sits beneath the name and
                    // price elements declared after it.
                    rootContainer.Children.Insert(0, _productImage);

                    // add thickness to the border so it's visible
                    this.BorderThickness = new Thickness(2.0);
                }
                catch
                {
                    gridNameContainer.Background = null;
                    gridNameContainer.VerticalAlignment = VerticalAlignment.Center;
                }
            }
            else
            {
                gridNameContainer.Background = null;
                gridNameContainer.VerticalAlignment = VerticalAlignment.Center;
            }

            // Assigned before Category because the Category setter reads Product.Color.
            Product = item;
            Category = item.GetCategory();

            UpdatePrice();
        }

        internal override void UpdatePrice()
        {
            // A zero price clears both the price and its spacer, so the item shows only its name.
            // Otherwise the displayed value comes from PricingManager rather than Product.Price,
            // and the spacer text is left unchanged.
            if (Product.Price == 0.00m)
            {
                this.ProductPrice.Text = string.Empty;
                this.ProductPriceSpace.Text = string.Empty;
            }
            else
            {
                this.ProductPrice.Text = Finance.Format(PricingManager.GetPrice(Product));
            }
        }
    }
}
