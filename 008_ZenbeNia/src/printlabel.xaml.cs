/*
 * Prints barcode labels for one or more products from a dialog. ShowAsync stores the products and
 * fills the printer list from the installed printers. It restores the saved printer, label size
 * and expiry options, and it routes barcode scans to HandleScanLookup, which swaps in the scanned
 * product and prints at once. PrintButton_Click checks the inputs, then sends Dymo and thermal
 * shelf sizes to fixed TokenPrintingProcessor layouts and every other size to BarcodeLabel.
 * btnCancel_Click saves the choices, closes the dialog and releases the scan hook.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Drawing.Printing;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using ZenbeNia.Api.Types;
using ZenbeNia.BackgroundSync;
using static ZenbeNia.CardReader;
using ZenbeNia.Controls.General;
using ZenbeNia.Helpers;
using ZenbeNia.Hardware;
using ZenbeNia.Legacy.BusinessLogic.Settings;
using ZenbeNia.Properties;
using ZenbeNia.RawInputProcessor;
using ZenbeNia.TokenPrinting;
using ZenbeNia.TokenPrinting.Settings;
using TokenTextBarcodeType = ZenbeNia.Public.Model.Settings.TokenPrinting.TokenTextBarcodeType;

namespace ZenbeNia
{
    public partial class PrintLabel : AsyncDialog
    {
        /// <summary>
        /// Set by ShowAsync or replaced by a scan, and read by every print and validation path; it
        /// stays null until ShowAsync gets a non-empty array.
        /// </summary>
        Product[] _products;

        public PrintLabel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The dialog for the given products, shown at once (the admin screen's form).
        /// </summary>
        public PrintLabel(Product[] products) : this()
        {
            // Calls ShowAsync directly, so building the dialog with products also shows it.
            ShowAsync(products);
        }

        public void ShowAsync(Product[] products)
        {
            // A null or empty array returns before anything is set up or shown, leaving _products
            // as it was.
            if (products == null || products.Length == 0) return;

            _products = products;

            // Copies are counted as whole labels, and ntbCopies.IntValue is later cast to short
            // for token printing.
            ntbCopies.AllowDecimal = false;

            if (_products.Length == 1)
                TitleText.Text = "Print label for " + _products[0].Name;
            else
                TitleText.Text = "Print label for " + _products.Length + " products";

            LoadVariants(products);

            // While this hook is set, scanned barcodes go to HandleScanLookup; btnCancel_Click
            // passes null to release it.
            MainWindow.SalesScreen.productCodeInput.InterceptBarcodeCard(HandleScanLookup);

            ntbCopies.IntValue = 1;

            cbPrinter.Items.Clear();
            // The saved printer is selected only if its name is still installed; if not, nothing
            // is selected and PrintButton_Click asks for a printer.
            foreach (var printer in PrinterSettings.InstalledPrinters)
            {
                if (printer == "Microsoft XPS Document Writer" || printer == "Fax") continue;

                cbPrinter.Items.Add(printer);
                if (Properties.Settings.Default.PrintLabelPrinter == printer) cbPrinter.SelectedItem = printer;
            }

            if (cbPrinter.Items.Count < 1)
            {
                ErrorMessageBox.ShowAsync("Error", "You do not have any label printers installed.");
                return;
            }

            // The saved index is turned into a size by GetLabelSize, so it must keep the same
            // order as the combo's items.
            cbLabelSize.SelectedIndex = Properties.Settings.Default.PrintLabelSize;
            ExpiryEnabled.IsChecked = LocalSettings.Values.LabelSettings.ExpiryEnabled;
            PackedOnEnabled.IsChecked = LocalSettings.Values.LabelSettings.PackedOnEnabled;

            // Going through the property runs UpdateExpiry, so the expiry date starts at one day
            // from now.
            ExpiryDays = 1;

            MainWindow.SalesScreen.ShowKeyboard();

            Show();
        }

        /// <summary>
        /// Takes the first synced product whose HasCode accepts the barcode, loads its variants and
        /// prints at once with the current dialog settings; it returns 1 whether or not a product
        /// was found.
        /// </summary>
        private int HandleScanLookup(string barcode)
        {
            var product = ProductSync.Products.Items.FirstOrDefault(p => p.HasCode(barcode));
            if (product == null)
            {
                MessageBox2.Show("Product Not Found");
                return 1;
            }

            _products = new[] { product };
            TitleText.Text = "Print label for " + product.Name;
            LoadVariants(_products);
            // The handler ignores its event args, so passing null is enough to run a normal print
            // with validation.
            PrintButton_Click(this, null);

            return 1;
        }

        /// <summary>
        /// Shows the variant combo only for a single product that has stock matrix rows with a
        /// non-empty code; otherwise it stays collapsed and print uses the product's own code. Any
        /// exception is swallowed and leaves the combo hidden.
        /// </summary>
        private void LoadVariants(Product[] products)
        {
            cbVariant.Visibility = Visibility.Collapsed;
            try
            {
                if (products.Length == 1)
                {
                    var stockMatrix = ProductSync.Products.StockMatrix.Where(sm => sm.ProductId == products[0].ID && !String.IsNullOrEmpty(sm.Code)).ToArray();
                    if (stockMatrix.Length > 0)
                    {
                        cbVariant.Items.Clear();
                        // "None" comes first only when the product has its own code, so index 0 is
                        // "None" and prints that code; otherwise index 0 is the first variant.
                        if (!string.IsNullOrEmpty(products[0].Code))
                            cbVariant.Items.Add("None");

                        foreach (var item in stockMatrix)
                            cbVariant.Items.Add(new VariantItem(item));

                        cbVariant.SelectedIndex = 0;

                        cbVariant.Visibility = Visibility.Visible;
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Wraps a stock matrix row so the combo shows its option names, while PrintButton_Click
        /// reads its Code and PriceOverride.
        /// </summary>
        internal class VariantItem
        {
            public StockMatrix item;
            public VariantItem(StockMatrix item)
            {
                this.item = item;
            }

            public override string ToString()
            {
                // Each option id is resolved to its item name, and an id with no match becomes an
                // empty string, so ids for "Red" and a missing item show as "Red / ".
                var opt2items = item.Options2Ids.Select(o2id => ProductSync.Products.Options2Items.FirstOrDefault(ooo => ooo.Id == o2id)?.Name ?? "");

                return String.Join(" / ", opt2items);
            }
        }

        /// <summary>
        /// Hides the keyboard that ShowAsync opened.
        /// </summary>
        protected override void Close()
        {
            base.Close();
            MainWindow.SalesScreen.HideKeyboard();
        }

        int _expiryDays;
        /// <summary>
        /// Every set refreshes the expiry controls through UpdateExpiry; the setter itself does not
        /// clamp the value.
        /// </summary>
        int ExpiryDays
        {
            get { return _expiryDays; }
            set
            {
                _expiryDays = value;
                UpdateExpiry();
            }
        }

        void UpdateExpiry()
        {
            // Returns quietly while the named controls have not been created yet.
            if (RemoveExpiryDays == null) return;

            // The buttons keep the days in 0 to 100: at 0 only Add is enabled, at 100 only Remove.
            RemoveExpiryDays.IsEnabled = (ExpiryDays > 0);
            AddExpiryDays.IsEnabled = (ExpiryDays < 100);

            // Today plus the days in short date form; this text is what BarcodeLabel gets as the
            // expiry at print time.
            TextExpiry.Text = DateTime.Now.AddDays(ExpiryDays).ToShortDateString();
            // The expiry controls are shown only for the 60x40 size.
            ExpiryContainer.Visibility = (GetLabelSize() == BarcodeLabel.LabelSize.Label60x40 ? Visibility.Visible : Visibility.Collapsed);
        }

        private void RemoveExpiryDays_Click(object sender, RoutedEventArgs e)
        {
            ExpiryDays--;
        }

        private void AddExpiryDays_Click(object sender, RoutedEventArgs e)
        {
            ExpiryDays++;
        }

        /// <summary>
        /// Index 0, -1 (no selection) and any unlisted index all fall to the default 28x89 size.
        /// </summary>
        private BarcodeLabel.LabelSize GetLabelSize()
        {
            switch (cbLabelSize.SelectedIndex)
            {
                case 1: return BarcodeLabel.LabelSize.Label39x89;
                case 2: return BarcodeLabel.LabelSize.Label25x25;
                case 3: return BarcodeLabel.LabelSize.Label13x25;
                case 4: return BarcodeLabel.LabelSize.Label54x25;
                case 5: return BarcodeLabel.LabelSize.Label60x40;
                case 6: return BarcodeLabel.LabelSize.Label32x24x2;
                case 7: return BarcodeLabel.LabelSize.LabelDymo35x88;
                case 8: return BarcodeLabel.LabelSize.LabelDymo25x132Up;
                case 9: return BarcodeLabel.LabelSize.LabelDymo89x28;
                case 10: return BarcodeLabel.LabelSize.ShelfLabel80mmThermal;
                default: return BarcodeLabel.LabelSize.Label28x89;
            }
        }

        private void btnAddCopies_Click(object sender, RoutedEventArgs e)
        {
            this.ntbCopies.IntValue++;
        }

        private void btnRemoveCopies_Click(object sender, RoutedEventArgs e)
        {
            // Stops at zero, so the count never goes negative from this button.
            if (this.ntbCopies.IntValue < 1)
                return;
            this.ntbCopies.IntValue--;
        }

        private void PrintButton_Click(object sender, RoutedEventArgs e)
        {
            if (this.cbLabelSize.SelectedIndex == -1)
            {
                ErrorMessageBox.ShowAsync("Please select a label size.");
                return;
            }

            if (this.cbPrinter.SelectedIndex == -1)
            {
                ErrorMessageBox.ShowAsync("Please select a printer.");
                return;
            }

            // Zero passes this check, so a print with 0 copies is handed to the printers.
            if (this.ntbCopies.IntValue < 0)
            {
                ErrorMessageBox.ShowAsync("Please enter a positive number of labels to print.");
                return;
            }

            BarcodeLabel.LabelSize labelSize = GetLabelSize();

            // Only the 25x25 and 54x25 sizes are checked against product codes; a failure shows a
            // message and prints nothing.
            if (!ValidateLabelSize(labelSize)) return;

            try
            {
                // These four sizes use the fixed token layouts in PrintModern; the rest go through
                // BarcodeLabel. An exception from either path stops the loop and is shown by the
                // catch below.
                if (labelSize == BarcodeLabel.LabelSize.LabelDymo35x88 
                    || labelSize == BarcodeLabel.LabelSize.LabelDymo25x132Up 
                    || labelSize == BarcodeLabel.LabelSize.LabelDymo89x28
                    || labelSize == BarcodeLabel.LabelSize.ShelfLabel80mmThermal)
                {
                    PrintModern(labelSize);
                }
                else
                {
                    foreach (var product in _products)
                    {
                        // The variant is used only when the combo is visible, which LoadVariants
                        // allows only for a single product.
                        if (cbVariant != null && cbVariant.Visibility == Visibility.Visible && cbVariant.SelectedItem != null)
                        {
                            if (cbVariant.SelectedItem is VariantItem vi)
                            {
                                // A PriceOverride above zero replaces the product price, while
                                // null or zero keeps it. An unchecked expiry box passes null;
                                // checked or indeterminate passes the date text.
                                var label = new BarcodeLabel(product.Name, vi.item.Code, vi.item.PriceOverride > 0 ? vi.item.PriceOverride.Value : product.Price, ExpiryEnabled.IsChecked == false ? null : this.TextExpiry.Text, this.PackedOnEnabled.IsChecked);
                                label.Print(cbPrinter.SelectedItem.ToString(), this.ntbCopies.IntValue, labelSize);
                                continue;
                            }
                        }

                        // With no variant or with "None" selected, the code is cut at its first
                        // carriage return, so "1234\r5678" prints as "1234".
                        var label2 = new BarcodeLabel(product.Name, product.Code.Contains("\r") ? product.Code.Substring(0, product.Code.IndexOf("\r")) : product.Code, product.Price, ExpiryEnabled.IsChecked == false ? null : this.TextExpiry.Text, this.PackedOnEnabled.IsChecked);
                        label2.Print(cbPrinter.SelectedItem.ToString(), this.ntbCopies.IntValue, labelSize);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox2.Show("Error", "Error printing: " + ex.Message);
            }
        }

        /// <summary>
        /// Runs the layout for the chosen size once per product, with the copy count from
        /// ntbCopies.
        /// </summary>
        private void PrintModern(BarcodeLabel.LabelSize labelSize)
        {
            foreach (var product in _products)
            {
                if (labelSize == BarcodeLabel.LabelSize.LabelDymo35x88)
                {
                    PrintDymo35x88(product);
                }
                else if (labelSize == BarcodeLabel.LabelSize.LabelDymo25x132Up)
                {
                    PrintDymo25x132Up(product);
                }
                else if (labelSize == BarcodeLabel.LabelSize.LabelDymo89x28)
                {
                    PrintDymo89x28(product);
                }
                else if (labelSize == BarcodeLabel.LabelSize.ShelfLabel80mmThermal)
                {
                    PrintShelfLabel80mmThermal(product);
                }
            }
        }

        /// <summary>
        /// Name at the top, large right-aligned price, a CODE128 barcode and the code as small text
        /// below it; the %...% tokens go with the product to TokenPrintingProcessor.Print.
        /// </summary>
        private void PrintShelfLabel80mmThermal(Product product)
        {
            var printSettings = new TokenSettings();
            printSettings.Text = new TokenTextSettings[]
            {
                new TokenTextSettings() { FontSize = 11, FontName = LocalSettings.Values.LabelFont, Text = "%PRODUCT_NAME%", X = 0, Y = 0, W = 280, H = 80},
                new TokenTextSettings() { FontSize = 20, FontName = LocalSettings.Values.LabelFont, FontStyle = TokenTextFontFlags.Bold | TokenTextFontFlags.RightAlign, Text = "%PRODUCT_PRICE%", X = 0, Y = 15, W = 280, H = 40 },
                new TokenTextSettings() { Text = "%PRODUCT_CODE%", X = 0, Y = 60, W = 280, H = 20, Barcode = true, BarWidth = 3, BarcodeType = TokenTextBarcodeType.CODE128, BarWidthScale = false, AutoCenterBarcode = false },
                new TokenTextSettings() { FontSize = 8, FontName = LocalSettings.Values.LabelFont, Text = "%PRODUCT_CODE%", X = 0, Y = 85, W = 280, H = 20 },
            };

            TokenPrintingProcessor.Print(product, printSettings, cbPrinter.SelectedItem.ToString(), (short)this.ntbCopies.IntValue);
        }

        /// <summary>
        /// Landscape layout with name and price together on the left, and the logo above an
        /// auto-centred CODE128 barcode on the right.
        /// </summary>
        private void PrintDymo89x28(Product product)
        {
            var printSettings = new TokenSettings();
            printSettings.Settings = TokenSettingsFlags.Landscape;
            printSettings.Text = new TokenTextSettings[]
            {
                new TokenTextSettings() { FontSize = 11, FontName = LocalSettings.Values.LabelFont, Text = "%PRODUCT_NAME%\n%PRODUCT_PRICE%", X = 0, Y = 15, W = 170, H = 80},
                new TokenTextSettings() { Logo = true, X = 180, Y = 0, W = 120, H = 55 },
                new TokenTextSettings() { Text = "%PRODUCT_CODE%", X = 180, Y = 60, W = 120, H = 20, Barcode = true, BarWidth = 3, BarcodeType = TokenTextBarcodeType.CODE128, BarWidthScale = false, AutoCenterBarcode = true }
            };

            TokenPrintingProcessor.Print(product, printSettings, cbPrinter.SelectedItem.ToString(), (short)this.ntbCopies.IntValue);
        }


        private void PrintDymo25x132Up(Product product)
        {
            // Codes longer than 4 characters are refused with a message; only this product is
            // skipped, and PrintModern goes on with the rest.
            if (product.Code.Length > 4)
            {
                ErrorMessageBox.ShowAsync("Barcode cannot have more than 4 characters due to size constraints.");
                return;
            }

            var printSettings = new TokenSettings();
            printSettings.Settings = TokenSettingsFlags.Landscape;
            // The same name, price and CODE39 barcode block is placed twice, at Y 10 and Y 58, so
            // one label carries two copies of the product.
            printSettings.Text = new TokenTextSettings[]
            {
                new TokenTextSettings() { FontSize = 7, FontName = LocalSettings.Values.LabelFont, Text = "%PRODUCT_NAME%", X = 0, Y = 10, W = 80, H = 9, FontStyle = TokenTextFontFlags.CenterAlign},
                new TokenTextSettings() { FontSize = 7, FontName = LocalSettings.Values.LabelFont, Text = "%PRODUCT_PRICE%", X = 0, Y = 21, W = 80, H = 9, FontStyle = TokenTextFontFlags.CenterAlign },
                new TokenTextSettings() { FontSize = 11, FontName = LocalSettings.Values.LabelFont, Text = "%PRODUCT_CODE%", X = 0, Y = 33, W = 80, H = 15, Barcode = true, BarWidth = 3, BarcodeType = TokenTextBarcodeType.CODE39, BarWidthScale = false, AutoCenterBarcode = true },

                new TokenTextSettings() { FontSize = 7, FontName = LocalSettings.Values.LabelFont, Text = "%PRODUCT_NAME%", X = 0, Y = 58, W = 80, H = 9, FontStyle = TokenTextFontFlags.CenterAlign},
                new TokenTextSettings() { FontSize = 7, FontName = LocalSettings.Values.LabelFont, Text = "%PRODUCT_PRICE%", X = 0, Y = 69, W = 80, H = 9, FontStyle = TokenTextFontFlags.CenterAlign },
                new TokenTextSettings() { FontSize = 11, FontName = LocalSettings.Values.LabelFont, Text = "%PRODUCT_CODE%", X = 0, Y = 81, W = 80, H = 15, Barcode = true, BarWidth = 3, BarcodeType = TokenTextBarcodeType.CODE39, BarWidthScale = false, AutoCenterBarcode = true }
            };

            TokenPrintingProcessor.Print(product, printSettings, cbPrinter.SelectedItem.ToString(), (short)this.ntbCopies.IntValue);
        }

        /// <summary>
        /// A full-width CODE39 barcode across the top, with the name on the left and the price
        /// right-aligned below it.
        /// </summary>
        private void PrintDymo35x88(Product product)
        {
            var printSettings = new TokenSettings();
            printSettings.Text = new TokenTextSettings[]
            {
                new TokenTextSettings() { FontSize = 11, FontName = LocalSettings.Values.LabelFont, Text = "%PRODUCT_CODE%", X = 0, Y = 0, W = 300, H = 50, Barcode = true, BarWidth = 1, BarcodeType = TokenTextBarcodeType.CODE39 },
                new TokenTextSettings() { FontSize = 11, FontName = LocalSettings.Values.LabelFont, Text = "%PRODUCT_NAME%", X = 0, Y = 60, W = 230, H = 60},
                new TokenTextSettings() { FontSize = 11, FontName = LocalSettings.Values.LabelFont, Text = "%PRODUCT_PRICE%", X = 240, Y = 60, W = 60, H = 60, FontStyle = TokenTextFontFlags.RightAlign },
            };

            TokenPrintingProcessor.Print(product, printSettings, cbPrinter.SelectedItem.ToString(), (short)this.ntbCopies.IntValue);
        }

        /// <summary>
        /// Three checks run in order, and each reports the first product that fails. "12345" fails
        /// the even-length check, "123456789012" the 10-character limit, and "12AB" the digits-only
        /// check. A code with a carriage return fails the first check, and an empty code passes all
        /// three.
        /// </summary>
        private bool ValidateLabelSize(BarcodeLabel.LabelSize labelSize)
        {
            if (labelSize != BarcodeLabel.LabelSize.Label25x25 && labelSize != BarcodeLabel.LabelSize.Label54x25) return true;

            var p = _products.FirstOrDefault(p2 => p2.Code.Contains("\r") || (p2.Code.Length % 2 != 0));
            if (p != null)
            {
                ErrorMessageBox.ShowAsync("Due to label size, product " + p.Name + " must have a code that has an even number of digits");
                return false;
            }

            p = _products.FirstOrDefault(p2 => p2.Code.Length > 10);
            if (p != null)
            {
                ErrorMessageBox.ShowAsync("Due to label size, product " + p.Name + " must have a code that is 10 digits or less");
                return false;
            }

            p = _products.FirstOrDefault(p2 => (p2.Code.Any(d => !char.IsDigit(d))));

            if (p != null)
            {
                ErrorMessageBox.ShowAsync("Due to label size, product " + p.Name + " must have a code that only contains numbers. The code is: " + p.Code);
                return false;
            }

            return true;
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            // Printer and size go to the application settings, and the expiry and packed-on boxes
            // go to LocalSettings, so ShowAsync can restore them next time.
            SafeSettingsHelper.Act(() => {
                Properties.Settings.Default.PrintLabelPrinter = cbPrinter.SelectedItem?.ToString() ?? "";
                Properties.Settings.Default.PrintLabelSize = cbLabelSize.SelectedIndex;
            });

            SafeSettingsHelper.Save();

            LocalSettings.Update(v => {
                v.LabelSettings.ExpiryEnabled = ExpiryEnabled.IsChecked;
                v.LabelSettings.PackedOnEnabled = PackedOnEnabled.IsChecked;
            });

            Close();
            // Releases the scan hook set in ShowAsync, so later barcodes no longer reach
            // HandleScanLookup.
            MainWindow.SalesScreen.productCodeInput.InterceptBarcodeCard(null);
        }

        /// <summary>
        /// Changing the size can show or hide the expiry controls, which only the 60x40 size uses.
        /// </summary>
        private void cbLabelSize_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            UpdateExpiry();
        }
    }
}
