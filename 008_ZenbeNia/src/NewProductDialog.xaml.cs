/*
 * Collects the details of a new product in a reusable dialog and adds it to the catalogue.
 * ShowAsync resets every field, stores the completion callback and reloads the category list
 * before showing the dialog with the on-screen keyboard. Pressing Add can ask for confirmation of
 * a zero retail price, then builds a Product from the fields, checks its codes and name against
 * ProductSync.Products, and sends it through an AsyncActionDialog. On success the dialog closes
 * and only then passes the new product to the stored callback. The codes box may hold several
 * codes, one per line.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using ZenbeNia.Api;
using ZenbeNia.BackgroundSync;
using ZenbeNia.Controls.General;
using ZenbeNia.NewApi;

namespace ZenbeNia
{
    /// <summary>
    /// Interaction logic for NewProductDialog.xaml
    /// </summary>
    public partial class NewProductDialog : AsyncDialog
    {
        /// <summary>
        /// Combo box entry that keeps its ProductCategory so the selection can be mapped back to a
        /// category ID, showing the category name in its colour.
        /// </summary>
        private class CategoryComboBoxItem : ComboBoxItem
        {
            public ProductCategory Category { get; set; }
            public CategoryComboBoxItem(ProductCategory category)
            {
                Category = category;
                Content = category.Name;
                Foreground = category.ColourBrush;
            }
        }

        /// <summary>
        /// Set on each ShowAsync call and invoked only after a successful add, so a cancelled
        /// dialog never calls it.
        /// </summary>
        private Action<Product> _done;

        /// <summary>
        /// Shared by every dialog instance; the seed is the current second, so it is one of 60
        /// values.
        /// </summary>
        private static readonly Random Rand = new Random(DateTime.Now.Second);

        public NewProductDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The dialog instance is reused, so every input is reset here; otherwise values from the
        /// previous product would remain.
        /// </summary>
        public void ShowAsync(string defaultCode, Action<Product> done)
        {
            _done = done;
            tbName.Text = string.Empty;
            tbDescription.Text = string.Empty;
            tbCode.Text = defaultCode;
            ntbRetail.Text = string.Empty;
            ShowOnSalesScreen.IsChecked = false;
            KitchenPrinter.SelectedItem = KitchenPrinterDont;
            cbCategory.SelectedIndex = 0;

            LoadCategories();

            Show(tbName, () => MainWindow.SalesScreen.ShowKeyboard(null));
        }

        protected override void Close()
        {
            base.Close();

            MainWindow.SalesScreen.HideKeyboard();
        }

        /// <summary>
        /// All three flags are cleared first, so a selection that matches no option (including
        /// KitchenPrinterDont) leaves every kitchen flag false. The two combined options each set
        /// two flags.
        /// </summary>
        private void SetKitchenPrinterSetting(Product p)
        {
            p.KitchenOrder = false;
            p.KitchenPrintsOnReceiptPrinter = false;
            p.KitchenOrderAuxillary = false;
            if (KitchenPrinter.SelectedItem == KitchenPrinterNormal)
            {
                p.KitchenOrder = true;
            }
            else if (KitchenPrinter.SelectedItem == KitchenPrinterAuxillary)
            {
                p.KitchenOrderAuxillary = true;
            }
            else if (KitchenPrinter.SelectedItem == KitchenPrinterReceipt)
            {
                p.KitchenPrintsOnReceiptPrinter = true;
            }
            else
            {
                if (KitchenPrinter.SelectedItem == KitchenPrinterNormalReceipt)
                {
                    p.KitchenOrder = true;
                    p.KitchenPrintsOnReceiptPrinter = true;
                }
                else if (KitchenPrinter.SelectedItem == KitchenPrinterNormalAuxillary)
                {
                    p.KitchenOrder = true;
                    p.KitchenOrderAuxillary = true;
                }
            }
        }

        /// <summary>
        /// The first two combo items are fixed and stay; everything after index 1 is rebuilt from
        /// the current categories, sorted by name. Selecting index 0 first keeps the selection off
        /// an item that is about to be removed.
        /// </summary>
        private void LoadCategories()
        {
            cbCategory.SelectedIndex = 0;

            while (cbCategory.Items.Count > 2)
            {
                cbCategory.Items.RemoveAt(2);
            }

            foreach (var category in (ProductSync.Products.Categories.OrderBy(c => c.Name)))
            {
                cbCategory.Items.Add(new CategoryComboBoxItem(category));
            }
        }

        /// <summary>
        /// Normalises the multi-line codes text: splits on CRLF, drops empty lines and repeats,
        /// then rejoins with CRLF. For example "A\r\n\r\nB\r\nA" gives "A\r\nB\r\n" after the loop
        /// and "A\r\nB" once the trailing CRLF is cut.
        /// </summary>
        private string BuildSplitNewlineArray(string text)
        {
            string[] splitBarcode = Regex.Split(text, "\r\n");
            var result = string.Empty;

            foreach (var s in splitBarcode)
            {
                if (!string.IsNullOrEmpty(s) && !result.Contains(s + "\r\n"))
                {
                    result += s + "\r\n";
                }
            }

            if (result.Length > 0)
            {
                result = result.Substring(0, result.Length - 2);
            }

            return result;
        }

        /// <summary>
        /// Returns false on the first problem after showing a message, checking codes before the
        /// name. Each non-empty code line is compared with every existing product except
        /// ignoreItem. Code checks are skipped when the code box is disabled or empty.
        /// </summary>
        private bool ValidateProductData(Product ignoreItem)
        {
            if (tbCode.IsEnabled && !string.IsNullOrEmpty(tbCode.Text))
            {
                var splitBarcode = Regex.Split(tbCode.Text, "\r\n");

                // Check other existing product codes.
                foreach (var s in splitBarcode)
                {
                    if (!string.IsNullOrEmpty(s))
                    {
                        foreach (var p in ProductSync.Products.AllItems)
                        {
                            if (ReferenceEquals(p, ignoreItem)) continue;
                            if (p.HasCode(s))
                            {
                                ErrorMessageBox.ShowAsync("Error", "Codes must be unique for each item.\r\n\r\nOther item with code '" + p.Code + "': " + p.Name + " (" + p.ID + ")", null);
                                return false;
                            }
                        }
                    }
                }
            }

            if (tbName.Text.Length == 0)
            {
                tbName.Focus();
                tbName.SelectAll();
                ErrorMessageBox.ShowAsync("You must enter a name for this item.", null);
                return false;
            }

            return true;
        }

        private void tbName_EnterPressed(object sender, EventArgs e)
        {
            tbCode.Focus();
        }

        /// <summary>
        /// Refuses when the box already holds a code, unless the whole text is selected, which
        /// counts as choosing to replace it. New codes are drawn until none matches an existing
        /// product.
        /// </summary>
        private void GenerateRandomBarcodeButton_Click(object sender, RoutedEventArgs e)
        {
            if (!string.IsNullOrEmpty(BuildSplitNewlineArray(tbCode.Text)) && tbCode.SelectionLength < tbCode.Text.Length)
            {
                tbCode.Focus();
                tbCode.SelectAll();
                ErrorMessageBox.ShowAsync("There is already a barcode for this product.", null);
            }
            else
            {
                string barcode;
                do
                {
                    barcode = GenerateRandomBarcode();
                }
                while (ProductSync.Products.AllItems.Any(p => p.HasCode(barcode)));

                tbCode.Text = barcode;
                tbCode.Focus();
                tbCode.SelectAll();
            }
        }

        /// <summary>
        /// Appends ten random integers as text to build a ten-digit code with no separators.
        /// </summary>
        private static string GenerateRandomBarcode()
        {
            var barcode = string.Empty;
            for (var i = 0; i < 10; i++)
            {
                barcode += Rand.Next(0, 9);
            }
            return barcode;
        }

        private void tbCode_TextChanged(object sender, TextChangedEventArgs e)
        {
            // The handler can run before the button field is assigned while the XAML is still
            // loading, hence the null check. The button is hidden once the text holds a line
            // break, meaning several codes are entered.
            if (GenerateRandomBarcodeButton != null)
            {
                GenerateRandomBarcodeButton.Visibility = VisualHelpers.BoolToVisible(!tbCode.Text.Contains("\n"));
            }
        }

        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void AddButton_Click(object sender, RoutedEventArgs e)
        {
            // A zero price needs confirmation: confirming runs AddProduct, and cancelling returns
            // focus to the retail box.
            if (ntbRetail.DecimalValue == 0)
            {
                ConfirmMessageBox.ShowAsync("No Retail Entered", "Are you sure you want to add a product with " + Finance.Format(0m) + " for retail?", "Add " + Finance.Format(0m) + " Product", AddProduct, () => ntbRetail.Focus(), "Cancel");
            }
            else
            {
                AddProduct();
            }
        }
        private void AddProduct()
        {
            var newProduct = new Product
                             {
                                 Code = BuildSplitNewlineArray(tbCode.Text),
                                 Name = tbName.Text,
                                 Description = tbDescription.Text,
                                 ShowOnSalesScreen = ShowOnSalesScreen.IsChecked,
                                 Price = ntbRetail.DecimalValue,
                                 ReduceStockLevel = 1
                             };

            // Either of the two fixed combo items is not a CategoryComboBoxItem, so the product
            // gets category ID 0.
            ProductCategory category = null;
            if (cbCategory.SelectedItem is CategoryComboBoxItem)
            {
                category = (cbCategory.SelectedItem as CategoryComboBoxItem).Category;
            }
            newProduct.CategoryID = category?.ID ?? 0;

            SetKitchenPrinterSetting(newProduct);

            // Validation runs on the built product so that it is the one excluded from the
            // duplicate-code check.
            if (!ValidateProductData(newProduct))
            {
                return;
            }

            var asyncAdd =
                new AsyncActionDialog
                {
                    ActionMessage = "Adding Product",
                    FailureMessage = "Failed To Add Product",
                    Action = () =>
                             {
                                 // The server add runs first, so the local product list gets the
                                 // product only if that call does not throw.
                                 newProduct.Add(Auth.AccessKey, Auth.StaffId);
                                 ProductSync.AddProduct(newProduct);
                             },
                    ActionSuccess = () => this.Close(() =>
                                                     {
                                                         _done?.Invoke(newProduct);
                                                     })
                };

            // dlgRoot is hidden while the add is in progress.
            asyncAdd.HideElement = dlgRoot;
            asyncAdd.Act();
        }
    }
}
