/*
 * Shows one product in a dialog, then loads its per-store stock levels from the API and lets
 * permitted staff add stock at the current store. ShowAsync fills the product panel and passes
 * LoadStock to Show as a callback. LoadStock fetches into _stockLevels, and LoadStockLevels
 * rebuilds the rows from that array. ShowAddStockDialog picks _addStockLevel from the same array,
 * and AcceptAddStockButton_Click posts the increase before redrawing. Add stock and product
 * information are two containers, and exactly one of them is visible at a time. Closing passes a
 * SalesIntemInfoDialogResult to the callback given to ShowAsync.
 */
using ZenbeNia.Api;
using ZenbeNia.Controls;
using ZenbeNia.Controls.General;
using ZenbeNia.NewApi;
using System;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using Color = System.Windows.Media.Color;
using FontFamily = System.Windows.Media.FontFamily;
using RichTextBox = System.Windows.Controls.RichTextBox;

namespace ZenbeNia
{
    public partial class ProductInfo
    {
        private Product _product;
        /// <summary>
        /// Callback from ShowAsync; Close invokes it with the result after the window closes.
        /// </summary>
        private Action<SalesIntemInfoDialogResult> _done;
        private NAStockLevel[] _stockLevels;
        /// <summary>
        /// Stock row being edited in the add-stock panel: either an element of _stockLevels or a
        /// new zero-amount row for the current store.
        /// </summary>
        private NAStockLevel _addStockLevel = null;

        public ProductInfo()
        {
            InitializeComponent();
        }

        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            Close(SalesIntemInfoDialogResult.None);
        }

        /// <summary>
        /// Closes the window first, then reports the result, so the caller reacts after the dialog
        /// is gone.
        /// </summary>
        private void Close(SalesIntemInfoDialogResult result)
        {
            Close();
            _done?.Invoke(result);
        }

        private void btnCloseAddStock_Click(object sender, RoutedEventArgs e)
        {
            AddStockContainer.Visibility = Visibility.Collapsed;
            ProductInformationContainer.Visibility = Visibility.Visible;
        }

        internal void ShowAsync(Product p, Action<SalesIntemInfoDialogResult> done)
        {
            _product = p;
            _done = done;

            StockLevelContainer.Children.Clear();
            StockLevelContainer.Visibility = Visibility.Collapsed;

            ProductName.Text = p.Name;
            ProductCode.Text = p.Code;
            // Strips markup tags non-greedily, so "<b>Red</b> mug" becomes "Red mug"; visibility
            // below is judged on the unstripped description.
            ProductDescription.Text = Regex.Replace(p.Description ?? string.Empty, "<.*?>", string.Empty);
            ProductDescription.Visibility = VisualHelpers.BoolToVisible(!string.IsNullOrEmpty(p.Description));
            // The label button shows when the product has its own code or any stock-matrix entry
            // for this product has one.
            PrintLabelButton.Visibility = VisualHelpers.BoolToVisible(!string.IsNullOrEmpty(p.Code) ||
                BackgroundSync.ProductSync.Products?.StockMatrix?.FirstOrDefault(sm => sm.ProductId == p.ID && !string.IsNullOrEmpty(sm.Code)) != null);
            // Every call resets to the information view, so reopening never starts on the
            // add-stock panel.
            AddStockContainer.Visibility = Visibility.Collapsed;
            ProductInformationContainer.Visibility = Visibility.Visible;

            var pl = BackgroundSync.ProductSync.Products;
            if (p.Combo && pl != null)
            {
                bdCombo.Visibility = Visibility.Visible;
                tbComboItems.Visibility = Visibility.Visible;
                string s = string.Empty;

                foreach (Product prd in Product.GetComboProducts(p, pl.Items))
                    s += prd.Name + "\r\n";
                tbComboItems.Text = s;
            }
            else
            {
                bdCombo.Visibility = Visibility.Collapsed;
                tbComboItems.Visibility = Visibility.Collapsed;
            }

            // Cost and wholesale tags show only when staff permissions allow and the price is
            // positive; a zero cost price hides the tag.
            retailTagPrice.Text = Finance.Format(p.Price);
            btnRecommended.Visibility = VisualHelpers.BoolToVisible(p.Recommendations && 
                !string.IsNullOrEmpty(p.SettingsData) && p.SettingsData.StartsWith("r="));

            
            if (BusinessProfile.StaffPermissions.HideCostPrice || p.CostPrice <= 0)
            {
                costTag.Visibility = Visibility.Collapsed;
            }
            else
            {
                costTag.Visibility = Visibility.Visible;
                costTagPrice.Text = Finance.Format(p.CostPrice);
            }
            if (BusinessProfile.StaffPermissions.HideWholesalePrice || p.WholesalePrice <= 0)
            {
                wholesaleTag.Visibility = Visibility.Collapsed;
            }
            else
            {
                wholesaleTag.Visibility = Visibility.Visible;
                wholesaleTagPrice.Text = Finance.Format(p.WholesalePrice);
            }

            // Stays collapsed here; LoadStockLevels shows it only after stock rows load and
            // permissions allow.
            btnAddStock.Visibility = Visibility.Collapsed;

            if (!string.IsNullOrEmpty(p.Picture))
            {
                ProductImage.Visibility = Visibility.Visible;
                ProductImage.ImageUrl = p.Picture;
            }
            else
                ProductImage.Visibility = Visibility.Collapsed;

            // If both flags are set, "L" wins because it is assigned second.
            if (p.SellInKg || p.SellInL)
            {
                if (p.SellInKg)
                    MeasurementHint.Text = "kg";
                if (p.SellInL)
                    MeasurementHint.Text = "L";
                MeasurementHint.Visibility = Visibility.Visible;
            }
            else
                MeasurementHint.Visibility = Visibility.Collapsed;

            Show(null, LoadStock);
        }

        private void LoadStock()
        {
            if (!_product.TrackStockLevel)
                return;

            // Cleared before fetching so a failed load leaves an empty array rather than the
            // previous product's levels.
            _stockLevels = new NAStockLevel[0];

            new AsyncActionDialog
            {
                ActionMessage = "Loading Stock Levels",
                FailureMessage = "Failed To Load Stock Levels",
                Action = () => 
                {
                    // The server reply replaces the empty array; ActionSuccess then draws it.
                    var client = NewApi.ApiClient.Create("Products/StockLevel?id={0}", _product.ID);
                    _stockLevels = client.Get<NAStockLevel[]>();
                },
                ActionSuccess = () => LoadStockLevels()
            }.Act();
        }

        private void LoadStockLevels()
        {
            // Rebuilds from scratch, so calling it again after adding stock does not duplicate
            // rows.
            StockLevelContainer.Children.Clear();
            if (_stockLevels == null || _stockLevels.Length == 0)
                return;

            foreach (var s in _stockLevels)
            {
                TextBlock tb = new TextBlock();
                tb.FontSize = 15;
                tb.Foreground = ProductCode.Foreground;

                // Stock for a store ID not in the business profile is shown under the main store's
                // name.
                var store = BusinessProfile.Stores.FirstOrDefault(st => st.ID == s.StoreId) ?? Store.MainStore;
                System.Windows.Documents.Run run1 = new System.Windows.Documents.Run(store.Name);
                run1.FontWeight = FontWeights.Bold;
                System.Windows.Documents.Run run2 = new System.Windows.Documents.Run(" " + s.Amount.ToStringTrimTrailingZeros());

                // Only strictly lower amounts turn red: 2 with a minimum of 5 is red, 5 with a
                // minimum of 5 is not.
                if (s.Amount < _product.MinStockLevel)
                    run2.Foreground = System.Windows.Media.Brushes.Red;

                tb.Inlines.Add(run1);
                tb.Inlines.Add(run2);

                StockLevelContainer.Children.Add(tb);
                StockLevelContainer.Visibility = Visibility.Visible;
            }
            // Reached only when at least one stock row exists, so products without levels never
            // offer adding stock.
            if (_product.TrackStockLevel && (MainWindow.SalesScreen.HasAdminPermissions || BusinessProfile.StaffPermissions.EditProductCount))
                btnAddStock.Visibility = Visibility.Visible;
        }

        private void btnRecommended_Click(object sender, RoutedEventArgs e)
        {
            Close(SalesIntemInfoDialogResult.RecommendedItems);
        }

        private void BtnAddStock_Click(object sender, RoutedEventArgs e)
        {
            ShowAddStockDialog();
        }

        private void StockAddAmount_TextChanged(object sender, TextChangedEventArgs e)
        {
            UpdateStockAddAmount();
        }

        private void ShowAddStockDialog()
        {
            // Stock is added to the store in Settings.StoreID, falling back to the main store when
            // that ID is unknown.
            var addStockStore = BusinessProfile.Stores.FirstOrDefault(s => s.ID == Settings.StoreID) ?? Store.MainStore;

            // A store with no existing row gets a new row with amount 0, which is not added to
            // _stockLevels.
            _addStockLevel = _stockLevels.FirstOrDefault(sl => sl.StoreId == addStockStore.ID) ?? new NAStockLevel { StoreId = addStockStore.ID };

            AddStockContainer.Visibility = Visibility.Visible;
            ProductInformationContainer.Visibility = Visibility.Collapsed;
            AddStockStoreName.Text = addStockStore.Name;

            // Resets the entry to 0 and selects it, so typing replaces the value instead of
            // appending to it.
            StockAddAmount.DecimalValue = 0;
            StockAddAmount.Focus();
            StockAddAmount.SelectAll();

            UpdateStockAddAmount();
        }

        private void UpdateStockAddAmount()
        {
            // Does nothing until ShowAddStockDialog has chosen a row and levels are loaded; text
            // changes before that are ignored.
            if (_addStockLevel is null || _stockLevels == null || _stockLevels.Length == 0)
                return;

            AddStockCurrentLevel.Text = _addStockLevel.Amount.ToStringTrimTrailingZeros();
            // Preview only: a current level of 4 with 2.5 entered shows 6.5; nothing is saved
            // until accept.
            NewStockLevel.Text = (_addStockLevel.Amount + StockAddAmount.DecimalValue).ToStringTrimTrailingZeros();
        }

        private void AcceptAddStockButton_Click(object sender, RoutedEventArgs e)
        {
            // Read once here, so the posted amount and the amount added locally are the same
            // value.
            var addAmount = StockAddAmount.DecimalValue;

            new AsyncActionDialog
            {
                ActionMessage = "Adding Stock",
                FailureMessage = "Failed To Add Stock",
                Action = () =>
                {
                    var client = NewApi.ApiClient.Create("Products/AddStock");

                    var addStock = new NAAddStock
                    {
                        StoreId = _addStockLevel.StoreId,
                        ProductId = _product.ID,
                        Amount = addAmount,
                    };

                    // The response body is ignored; tryProcessError is passed so the client can
                    // handle an error reply, and a failure means ActionSuccess does not run.
                    client.Post<NAAddStock, string>(addStock, tryProcessError: true);
                },
                ActionSuccess = () =>
                {
                    // Updates the local row instead of refetching; when that row came from
                    // _stockLevels, the redraw below shows the new total.
                    _addStockLevel.Amount += addAmount;
                    LoadStockLevels();
                    AddStockContainer.Visibility = Visibility.Collapsed;
                    ProductInformationContainer.Visibility = Visibility.Visible;
                }
            }.Act();
        }

        private void PrintLabelButton_Click(object sender, RoutedEventArgs e)
        {
            // Weigh-label products use the weigh-label dialog; all others go to the regular label
            // dialog as a one-item array.
            if (PrintWeighLabel.ProductPrintsWeighLabel(_product))
                MainWindow.SalesScreen.PrintWeighLabelDialog.ShowAsync(_product);
            else
                MainWindow.SalesScreen.PrintLabelDialog.ShowAsync(new[] { _product });
        }

        /// <summary>
        /// Passed to the ShowAsync callback: RecommendedItems when the recommended button closed
        /// the dialog, otherwise None.
        /// </summary>
        public enum SalesIntemInfoDialogResult
        {
            None,
            RecommendedItems
        }
    }

    /// <summary>
    /// Shape of each element returned by the StockLevel endpoint; Amount is decimal so fractional
    /// stock such as kg is kept.
    /// </summary>
    public class NAStockLevel
    {
        public int StoreId { get; set; }
        public decimal Amount { get; set; }
    }

    /// <summary>
    /// Request body posted to Products/AddStock; Amount is the increase, not the new level.
    /// </summary>
    public class NAAddStock
    {
        public int ProductId { get; set; }
        public int StoreId { get; set; }
        public decimal Amount { get; set; }
    }
}
