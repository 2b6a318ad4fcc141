/*
 * Hosts kiosk product buttons in a snapping wrap panel. LoadProducts creates one button per
 * product and passes it the pricing manager from the constructor. It forwards each button's click
 * to the productClicked callback and keeps the button in _buttons so UpdateButtons can later push
 * per-product totals to each one. The parameterless constructor leaves the pricing manager and the
 * callback null, so clicks on its buttons invoke nothing.
 */
using ZenbeNia.Public.AppLogic.Helpers;
using ZenbeNia.Public.AppLogic.Printing;
using ZenbeNia.Public.AppLogic.Products;
using ZenbeNia.Public.Logic;
using ZenbeNia.Public.Model;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using Action = System.Action;

namespace ZenbeNia.Windows.Controls.KioskProductSelector
{
    public partial class KioskProductGrid : UserControl
    {
        private readonly Product[] _items;
        private readonly ProductCategory _category;
        private readonly IPricingManager _pricingManager;
        private readonly Action<Product> _productClicked;

        /// <summary>
        /// Holds only the buttons added by LoadProducts, typed so that UpdateTotal can be called on
        /// them.
        /// </summary>
        private readonly List<KioskProductButton> _buttons = new();

        public ProductCategory Category { get; internal set; }
        public KioskCategoryButton ParentCategoryButton { get; internal set; }

        public KioskProductGrid()
        {
            InitializeComponent();
        }

        public KioskProductGrid(IPricingManager pricingManager, Action<Product> productClicked)
        {
            InitializeComponent();
            _pricingManager = pricingManager;
            _productClicked = productClicked;
        }

        /// <summary>
        /// The panel stores the width as a double, and the getter truncates it: 120.7 reads back as
        /// 120.
        /// </summary>
        public int ButtonMinWidth
        {
            get
            {
                return (int)this.swpButtons.ItemMinWidth;
            }
            set
            {
                this.swpButtons.ItemMinWidth = value;
            }
        }

        /// <summary>
        /// Buttons are appended rather than replaced, so a second call adds a second set. Resize
        /// runs once, after every button has been added.
        /// </summary>
        public void LoadProducts(ProductCategory category, Product[] items)
        {
            foreach (var item in items)
            {
                var button = new KioskProductButton();
                button.SetInfo(item, category, _pricingManager);
                // The foreach variable is fresh on each iteration, so each button's lambda reports
                // its own product.
                button.Click += (s, e) => _productClicked?.Invoke(item);
                _buttons.Add(button);
                this.swpButtons.Children.Add(button);
            }

            this.swpButtons.Resize();
        }

        internal void UpdateButtons(Dictionary<int, decimal> totals)
        {
            foreach (var button in _buttons)
                button.UpdateTotal(totals);
        }
    }
}
