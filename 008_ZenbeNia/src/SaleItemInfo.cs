/*
 * Shows a dialog with one product's details, and, when the product is on a sale, that sale line's
 * price, quantity and options, then returns which action the user picked. Show fills every panel
 * from the product and sale item and starts a background stock-count fetch. UpdateQ, run back on
 * the UI thread, fills in the stock levels and can open the add-stock tab. Button handlers and
 * Close each write the shared _result field, which Show hands by ref to VisualHelpers.ShowDialog
 * and returns once that call comes back.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Media.Effects;
using System.Threading;

namespace ZenbeNia
{
    public partial class SaleItemInfo
    {
        /// <summary>
        /// Tells the caller which follow-up action the user chose; None covers closing without an
        /// action.
        /// </summary>
        public enum SalesIntemInfoDialogResult
        {
            None,
            ChangeQuantity,
            ChangePrice,
            AddStock,
            RemoveFromSale,
            RecommendedItems
        }

        /// <summary>
        /// Nullable so that no choice is recorded until a handler assigns one; Show returns its
        /// Value after the dialog call.
        /// </summary>
        private SalesIntemInfoDialogResult? _result;
        private Brush _oldPthCloseFill;

        /// <summary>
        /// Kept from Show so the thread-pool stock query in LoadProductQuantity can pass the same
        /// credentials and mode.
        /// </summary>
        private string _accessKey;
        private string _userID;
        private bool _adminMode;

        private Product _product;
        private SaleItem _saleItem;

        public SaleItemInfo()
        {
            InitializeComponent();
            ntbAddAmount.TextChanged += new TextChangedEventHandler(ntbAddAmount_TextChanged);
        }

        /// <summary>
        /// Previews the stock level after adding, e.g. current 12 and text "5.5" give 17.5; empty
        /// or non-numeric text fails the parse and disables OK, so OK is only enabled for a
        /// parseable amount.
        /// </summary>
        void ntbAddAmount_TextChanged(object sender, TextChangedEventArgs e)
        {
            decimal d = new decimal(0, 0, 0, false, 2);
            if (decimal.TryParse(ntbAddAmount.Text, out d))
            {
                ntbNewStockLevel.Text = (ntbCurrentLevel.DecimalValue + d).ToString();
                OkButton.IsEnabled = true;
            }
            else OkButton.IsEnabled = false;
        }



        /// <summary>
        /// Clears the option controls built by LoadTypeSelector so they don't stay attached after
        /// the dialog closes.
        /// </summary>
        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            _result = SalesIntemInfoDialogResult.None;
            spProductTypesContainer.Children.Clear();
        }




        /// <summary>
        /// Re-parses rather than trusting the enabled state; with an unparseable amount _result is
        /// left as it was.
        /// </summary>
        private void OkButton_Click(object sender, RoutedEventArgs e)
        {
            decimal d = new decimal(0, 0, 0, false, 2);
            if (decimal.TryParse(ntbAddAmount.Text, out d))
                _result = SalesIntemInfoDialogResult.AddStock;
        }

        internal SalesIntemInfoDialogResult Show(Products products, Product p, SaleItem s, string accessKey, string userID, bool adminMode, bool canChangeOptions)
        {
            _accessKey = accessKey;
            _userID = userID;
            _adminMode = adminMode;
            _product = p;
            _saleItem = s;

            // Add-stock input stays disabled until UpdateQ confirms the stock is tracked and the
            // user may edit counts.
            OkButton.IsEnabled = false;
            ntbAddAmount.IsEnabled = false;



            // Draws levels from the product's current data at once; UpdateQ redraws them after the
            // fetched count arrives.
            UpdateProductStockCountLabel();

            _btnChangePrice.Visibility = VisualHelpers.BoolToVisible(canChangeOptions);
            _btnChangeQuantity.Visibility = VisualHelpers.BoolToVisible(canChangeOptions);
            _btnRemoveItem.Visibility = VisualHelpers.BoolToVisible(canChangeOptions);

            // The price/quantity tab only makes sense for an item already in a sale, so it is
            // hidden when no sale item is given.
            if (_saleItem != null)
            {
                _tbQuantity.Text = _saleItem.QuantityUi;
                _tbPrice.Text = _saleItem.PriceUi;
                _tbTotal.Text = ZenbeNia.Api.Finance.Format(_saleItem.Total);
                _tiPriceQuantity.Visibility = Visibility.Visible;
            }
            else
            {
                _tiPriceQuantity.Visibility = Visibility.Collapsed;
            }

            ProductName.Text = p.Name;
            ProductCode.Text = p.Code;
            ProductDescription.Text = p.Description;
            ProductDescription.Visibility = VisualHelpers.BoolToVisible(!string.IsNullOrEmpty(p.Description));

            if (p.Combo && products != null)
            {
                bdCombo.Visibility = Visibility.Visible;
                tbComboItems.Visibility = Visibility.Visible;
                string comboText = string.Empty;
                // Each combo member's name is followed by CRLF, so the text ends with a trailing
                // line break.
                foreach (Product prod in Product.GetComboProducts(p, products.Items))
                    comboText += prod.Name + "\r\n";
                tbComboItems.Text = comboText;
            }
            else
            {
                bdCombo.Visibility = Visibility.Collapsed;
                tbComboItems.Visibility = Visibility.Collapsed;
            }

            retailTagPrice.Text = Api.Finance.Format(p.Price);

            // The button needs recommendations switched on and settings data that begins with
            // "r=".
            btnRecommended.Visibility = VisualHelpers.BoolToVisible(p.Recommendations && !string.IsNullOrEmpty(p.SettingsData) && p.SettingsData.StartsWith("r="));

            // Cost is hidden either by staff permission or when it is zero or negative; wholesale
            // below follows the same rule.
            if (BusinessProfile.StaffPermissions.HideCostPrice || p.CostPrice <= 0)
                costTag.Visibility = Visibility.Collapsed;
            else
            {
                costTag.Visibility = Visibility.Visible;
                costTagPrice.Text = Api.Finance.Format(p.CostPrice);
            }


            if (BusinessProfile.StaffPermissions.HideWholesalePrice || p.WholesalePrice <= 0)
                wholesaleTag.Visibility = Visibility.Collapsed;
            else
            {
                wholesaleTag.Visibility = Visibility.Visible;
                wholesaleTagPrice.Text = Api.Finance.Format(p.WholesalePrice);
            }


            // Starts hidden; only UpdateQ can reveal it, after the stock count is known.
            _tiAddStock.Visibility = Visibility.Collapsed;



            if (!string.IsNullOrEmpty(p.Picture))
            {
                ProductImage.Visibility = Visibility.Visible;
                ProductImage.ImageUrl = p.Picture;
            }
            else
                ProductImage.Visibility = Visibility.Collapsed;

            // Later checks overwrite earlier ones, so with several flags set the last match wins,
            // e.g. kg and mL together show "mL".
            if (p.SellInKg || p.SellInL || p.SellInML || p.SellInMg)
            {

                if (p.SellInKg)
                    MeasurementHint.Text = "kg";

                if (p.SellInL)
                    MeasurementHint.Text = "L";

                if (p.SellInMg)
                    MeasurementHint.Text = "mg";

                if (p.SellInML)
                    MeasurementHint.Text = "mL";

                MeasurementHint.Visibility = Visibility.Visible;

            }
            else MeasurementHint.Visibility = Visibility.Collapsed;

            //this shows the stock level and seeks to update it
            

            gridLoadingStockLevel.Visibility = Visibility.Visible;
            laLoadingStockLevel.Play(true);

            // Gift vouchers and combos skip the stock query entirely, so the loading animation
            // started above is hidden again.
            if (p.GiftVoucher || p.Combo)
            {
                StockLevelContainer.Visibility = Visibility.Collapsed;
                gridLoadingStockLevel.Visibility = Visibility.Collapsed;
            }
            else

            {
                //default before loading starts
                StockLevelContainer.Visibility = Visibility.Collapsed;
                gridLoadingStockLevel.Visibility = Visibility.Visible;
                laLoadingStockLevel.Play(true);
                // The query runs off the UI thread; the stock panel stays collapsed until UpdateQ
                // decides whether to show it.
                ThreadPool.QueueUserWorkItem(LoadProductQuantity);
            }

            if (canChangeOptions)
                LoadTypeSelector();
            else
                _tiOptions.Visibility = Visibility.Collapsed;

            // Opens on the first tab when there is a sale item, else on the second.
            _tcRootTabs.SelectedIndex = _saleItem != null ? 0 : 1;

            // _result goes by ref so the values set by the click handlers and Close come back
            // through this call.
            VisualHelpers.ShowDialog<SalesIntemInfoDialogResult>(this, null, ref _result, null, true);

            return _result.Value;
        }

        /// <summary>
        /// The options tab appears only for a sale item whose product has types; the header is
        /// plural when several types can be chosen.
        /// </summary>
        private void LoadTypeSelector()
        {
            if (_saleItem != null)
            {
                if (_product.TypeArray != null && _product.TypeArray.Length > 0)
                {
                    _tiOptions.Visibility = Visibility.Visible;

                    if (_product.MultipleTypes)
                        _tiOptions.Header = "Options";
                    else _tiOptions.Header = "Option";

                    // UpdateSaleItemType is passed for both callbacks, so either kind of change
                    // writes the selection back to the sale item.
                    ProductTypeSelector.LoadIntoContainer(spProductTypesContainer, _saleItem, _product, UpdateSaleItemType, UpdateSaleItemType);
                }
                else _tiOptions.Visibility = Visibility.Collapsed;
            }
            else _tiOptions.Visibility = Visibility.Collapsed;
        }



        /// <summary>
        /// Only reachable through LoadTypeSelector, which checks that _saleItem is not null first.
        /// </summary>
        private void UpdateSaleItemType()
        {
            _saleItem.SelectedType = ProductTypeSelector.GetTypeString(spProductTypesContainer);
        }

        private void UpdateProductStockCountLabel()
        {
			StockLevelContainer.Children.Clear();

			// Each store gets one line of bold name and count; counts below 1, such as 0 or 0.5,
			// are drawn red.
			foreach (var item in _product.GetStockLevels())
			{
				TextBlock tb = new TextBlock();
				tb.FontSize = 15;
				tb.Foreground = ProductCode.Foreground;
				
				Run r = new Run(item.Key.Name) { FontWeight = FontWeights.Bold };
				Run r2 = new Run(" " + item.Value);
				
				if (item.Value < 1)
					r2.Foreground = Brushes.Red;

				tb.Inlines.Add(r);
				tb.Inlines.Add(r2);

				StockLevelContainer.Children.Add(tb);
			}
        }

		private TextBlock GetStockLevelItem(Store store, decimal p)
		{
			TextBlock tb = new TextBlock();
			Run r = new Run(store.Name + ": ") { FontWeight = FontWeights.Bold };
			Run r2 = new Run(p.ToString());
			tb.Inlines.Add(r);
			tb.Inlines.Add(r2);

			return tb;

		}

		private delegate void UpdateQHandler(GetCountResult result);

		/// <summary>
		/// Runs on a thread-pool thread, so the result is passed to UpdateQ via the Dispatcher,
		/// because WPF controls may only be changed on their own UI thread.
		/// </summary>
		private void LoadProductQuantity(object state)
		{
			try
			{
				var result = StaffApiFunctions.GetProductQuantity(_accessKey, _userID, _adminMode, _product.Code);

				this.Dispatcher.BeginInvoke(new UpdateQHandler(UpdateQ), result);
			}
			catch
			{
			}
		}

		void UpdateQ(GetCountResult result)
		{
			// CountString must be set before the redraw so the labels show the fetched levels.
			_product.CountString = result.CountString;

			UpdateProductStockCountLabel();

			StockLevelContainer.Visibility = VisualHelpers.BoolToVisible(result.TrackStockCount);

			// Add-stock is offered only when the stock is tracked and staff may edit counts; both
			// levels start at the current store's count.
			if (result.TrackStockCount && BusinessProfile.StaffPermissions.EditProductCount)
			{
				ntbCurrentLevel.Text = _product.CurrentStoreStockLevel.ToString();
				ntbNewStockLevel.Text = _product.CurrentStoreStockLevel.ToString();
				_tiAddStock.Visibility = Visibility.Visible;

				OkButton.IsEnabled = BusinessProfile.StaffPermissions.EditProductCount;
				ntbAddAmount.IsEnabled = BusinessProfile.StaffPermissions.EditProductCount;
				ntbAddAmount.Focus();
			}
			else _tiAddStock.Visibility = Visibility.Collapsed;

			// Loading indicator is removed in either branch once the result has been applied.
			gridLoadingStockLevel.Visibility = Visibility.Collapsed;
			laLoadingStockLevel.Stop(Visibility.Hidden);
		}

        /// <summary>
        /// Lets outside code end the dialog with no action.
        /// </summary>
        internal void Close()
        {
            _result = SalesIntemInfoDialogResult.None;
        }

        private void btnRecommended_Click(object sender, RoutedEventArgs e)
        {
            _result = SalesIntemInfoDialogResult.RecommendedItems;
        }

        private void PriceButton_Click(object sender, RoutedEventArgs e)
        {
            _result = SalesIntemInfoDialogResult.ChangePrice;
        }

        private void QuantityButton_Click(object sender, RoutedEventArgs e)
        {
            _result = SalesIntemInfoDialogResult.ChangeQuantity;
        }

        private void RemoveButton_Click(object sender, RoutedEventArgs e)
        {
            MessageBoxResult answer = MessageBox2.Show("Remove From Sale", "Are you sure you want to remove this item from the sale?", MessageBoxButton.YesNo, MessageBox2.Location.Middle, "Ok", "Cancel", "Keep item", "Remove item", MessageBox2.MessageBoxColor.Red);

            if (answer != MessageBoxResult.Yes)
            {
                _result = SalesIntemInfoDialogResult.RemoveFromSale;
            }
        }

        /// <summary>
        /// Entering the add-stock tab empties the amount, which through TextChanged also disables
        /// OK until a new number is typed.
        /// </summary>
        private void tcRootTabs_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (_tcRootTabs.SelectedItem == _tiAddStock)
            {
                ntbAddAmount.Text = string.Empty;
                ntbAddAmount.SelectAll();
                ntbAddAmount.Focus();
            }
        }
    }
}
