/*
 * Runs a dialog that prints product labels to an installed printer in one of several label
 * formats. ShowAsync stores the products, restores the printer, label size and option choices
 * saved earlier, and points barcode scans at HandleScanLookup, which swaps in the scanned product
 * and prints it at once. PrintButton_Click checks the choices and sends each product down one of
 * three paths: a stored "CustomLabel" token layout, a token layout built in code for the Dymo and
 * thermal shelf sizes, or BarcodeLabel for the other sizes. Cancel runs the closed callback,
 * clears the scan hook and saves the current choices back to LabelSettingsHelper for the next time
 * the dialog opens.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using ZenbeNia.Hardware;
using static ZenbeNia.Hardware.BarcodeLabel;
using ZenbeNia.Public.AppLogic;
using ZenbeNia.Public.AppLogic.Hardware.BarcodeScanner;
using ZenbeNia.Public.AppLogic.Platform;
using ZenbeNia.Public.AppLogic.Settings;
using ZenbeNia.Public.Logic;
using ZenbeNia.Public.Model;
using ZenbeNia.Public.Model.Service;
using ZenbeNia.Public.Model.Settings.TokenPrinting;
using ZenbeNia.Windows;
using ZenbeNia.Windows.Hardware.Printing;
using ZenbeNia.Windows.Hardware.Printing.TokenPrinting;
using ZenbeNia.Windows.Views.LabelPrinting;

namespace ZenbeNia
{
    public partial class PrintLabel : ZenbeNia.Windows.Views.DialogView
    {
        /// <summary>
        /// Callback given to ShowAsync; invoked from btnCancel_Click before the settings are saved
        /// and the dialog closes.
        /// </summary>
        private Action _closed;
        /// <summary>
        /// Products to print, set by ShowAsync and replaced whole by each successful scan in
        /// HandleScanLookup.
        /// </summary>
        private Product[] _products;
        /// <summary>
        /// Backing value for ExpiryDays; always write through the property so the expiry date text
        /// and buttons stay in step.
        /// </summary>
        private int _expiryDays;
        private readonly IMessageBox _messageBox;
        private readonly ILookupService _lookup;
        private readonly IExtendedSettingsHelper _extendedSettings;
        /// <summary>
        /// Held as the base class because ScanOverride is reached through it; it is set in
        /// ShowAsync and must be cleared on cancel.
        /// </summary>
        private readonly BarcodeScannerManagerBase _barcodeScannerManager;

        public PrintLabel()
        {
            InitializeComponent();
            _messageBox = IoC.Resolve<IMessageBox>();
            _lookup = IoC.Resolve<ILookupService>();
            _extendedSettings = IoC.Resolve<IExtendedSettingsHelper>();
            // Throws if the resolved scanner manager is not a BarcodeScannerManagerBase, so the
            // dialog cannot be built without one.
            _barcodeScannerManager = IoC.Resolve<IBarcodeScannerManager>() as BarcodeScannerManagerBase ?? throw new System.InvalidOperationException("Barcode scanner manager not found");

            // The Custom label choice is only offered when a "CustomLabel" TokenSettings object
            // exists; PrintCustom reads the same key again when printing.
            cbiCustom.SetVisibility(_extendedSettings.TryGetObject<TokenSettings>("CustomLabel", out _));
        }

        protected override bool FocusFirstTextBox => false;

        /// <summary>
        /// Does nothing, not even setting the callback or scan hook, when products is null or
        /// empty.
        /// </summary>
        public void ShowAsync(Product[] products, Action closed = null)
        {
            if (products == null || products.Length == 0)
                return;

            _closed = closed;
            _products = products;

            if (_products.Length == 1)
                TitleText.Text = "Print label for " + _products[0].Name;
            else
                TitleText.Text = "Print label for " + _products.Length + " products";
            // Copies restarts at 1 each time the dialog opens, unlike the printer, size and option
            // choices restored below.
            ntbCopies.Text = 1.ToString();

            LoadPrinters();

            // From here on, scans go to HandleScanLookup until btnCancel_Click sets ScanOverride
            // back to null.
            _barcodeScannerManager.ScanOverride = HandleScanLookup;
            // The saved index goes through GetLabelSize, so it must keep the same index order as
            // the cbLabelSize items.
            cbLabelSize.SelectedIndex = LabelSettingsHelper.PrintLabelSize;
            ExpiryEnabled.IsChecked = LabelSettingsHelper.ExpiryEnabled;
            PackedOnEnabled.IsChecked = LabelSettingsHelper.PackedOnEnabled;
            // Going through the property runs UpdateExpiry, so the expiry text starts as
            // tomorrow's date.
            ExpiryDays = 1;
        }

        /// <summary>
        /// Lists only the installed printers that PrinterManager does not treat as software
        /// printers. The saved printer is selected again if it is still in the list. If it is gone,
        /// nothing is selected and PrintButton_Click asks the user to pick a printer.
        /// </summary>
        private void LoadPrinters()
        {
            cbPrinter.Items.Clear();

            foreach (string printer in System.Drawing.Printing.PrinterSettings.InstalledPrinters)
            {
                if (PrinterManager.IsSoftwarePrinter(printer))
                    continue;
                cbPrinter.Items.Add(printer);

                if (LabelSettingsHelper.PrintLabelPrinter == printer)
                    cbPrinter.SelectedItem = printer;
            }
        }

        /// <summary>
        /// A code lookup that finds no products shows an error and leaves the current products
        /// unchanged. On a match, the found products replace _products and print straight away with
        /// the current size, printer and copies. The title shows only the first match's name, even
        /// when the lookup returns several.
        /// </summary>
        private void HandleScanLookup(string barcode)
        {
            var products = _lookup.LookupProductCode(barcode);
            if (products == null || products.Length == 0)
            {
                _messageBox.ShowMessage("Error", "Product Not Found");
                return;
            }
            _products = products;
            TitleText.Text = "Print label for " + products[0].Name;

            // The event args are passed as null; PrintButton_Click does not read them.
            PrintButton_Click(this, null);
            return;
        }
       

        /// <summary>
        /// The setter always calls UpdateExpiry. The +/- buttons only work inside 0 to 100 because
        /// UpdateExpiry disables them at the ends.
        /// </summary>
        private int ExpiryDays
        {
            get => _expiryDays;
            set
            {
                _expiryDays = value;  
                UpdateExpiry();
            }
        }

        private void UpdateExpiry()
        {
            // The named controls can still be null while the XAML loads, for example if the size
            // selection change fires first, so the update is skipped until they exist.
            if (RemoveExpiryDays == null) // not initialized yet
                return;

            // Keeps the day count between 0 and 100: at 0 the minus button is disabled, and at 100
            // the plus button is.
            RemoveExpiryDays.IsEnabled = ExpiryDays > 0;
            AddExpiryDays.IsEnabled = ExpiryDays < 100;
            
            // Example: 7 days from today gives today+7 in the current culture's short date format.
            // This exact text is what the BarcodeLabel path prints as the expiry date.
            TextExpiry.Text = DateTime.Now.AddDays(ExpiryDays).ToShortDateString();    
                  
            // The expiry controls are shown only for Label60x40 (index 5) and are collapsed for
            // every other size.
            ExpiryContainer.Visibility = GetLabelSize() == LabelSize.Label60x40 ? Visibility.Visible : Visibility.Collapsed;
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
        /// Turns the combo box index into a LabelSize, so this must follow the order of the
        /// cbLabelSize items. Index 0, -1 and any unmatched index all give Label28x89;
        /// PrintButton_Click rejects -1 before calling this.
        /// </summary>
        private LabelSize GetLabelSize()
        {
            switch(cbLabelSize.SelectedIndex)
            {
                case 1:
                    return LabelSize.Label39x89;

                case 2:
                    return LabelSize.Label25x25;

                case 3:
                    return LabelSize.Label13x25;

                case 4:
                    return LabelSize.Label54x25;

                case 5:
                    return LabelSize.Label60x40;

                case 6:
                    return LabelSize.Label32x24x2;

                case 7:
                    return LabelSize.LabelDymo35x88;
                case 8:
                    return LabelSize.LabelDymo25x132Up;
                case 9:
                    return LabelSize.LabelDymo89x28;

                case 10:
                    return LabelSize.ShelfLabel80mmThermal;
                case 11:
                    return LabelSize.ShelfLabelShort80mmThermal;
                case 12:
                    return LabelSize.ShelfLabel58mmThermal;

                case 13:
                    return LabelSize.Custom;


                default:
                    return LabelSize.Label28x89;
            }
        }
        
        private void btnAddCopies_Click(object sender, RoutedEventArgs e)
        {
            // int.Parse throws if the text is not a whole number, and this handler has no catch.
            ntbCopies.Text = (int.Parse(ntbCopies.Text) +1).ToString();
        }

        private void btnRemoveCopies_Click(object sender, RoutedEventArgs e)
        {
            // Nothing here stops the count going below zero; PrintButton_Click rejects a negative
            // count, but zero gets through.
            ntbCopies.Text = (int.Parse(ntbCopies.Text) - 1).ToString();
        }
        /// <summary>
        /// The text is parsed again on every read, and the print paths read it once per product.
        /// </summary>
        private int Copies => int.Parse(ntbCopies.Text);

        /// <summary>
        /// Checks run in this order: size, printer, copies, then ValidateLabelSize, and the first
        /// failure shows one message and stops. Printing errors from any of the three paths are
        /// caught below. A failure partway through the product loop leaves the products after it
        /// unprinted.
        /// </summary>
        private void PrintButton_Click(object sender, RoutedEventArgs e)
        {
            if (cbLabelSize.SelectedIndex == -1)
            {
                _messageBox.ShowMessage("Error", "Please select a label size.");
                return;
            }

            if (cbPrinter.SelectedIndex == -1)
            {
                _messageBox.ShowMessage("Error", "Please select a printer.");
                return;
            }

            // Only negative counts are rejected here; a count of 0 goes through to the printers.
            if (Copies < 0)
            {
                _messageBox.ShowMessage("Error", "Please enter a positive number of labels to print.");
                return;
            }

            var labelSize = GetLabelSize();
            if (!ValidateLabelSize(labelSize))
                return;

            try
            {
                if (labelSize == LabelSize.Custom)
                {
                    PrintCustom();
                } 
                else if (labelSize == LabelSize.LabelDymo35x88 || labelSize == LabelSize.LabelDymo25x132Up || labelSize == LabelSize.LabelDymo89x28 || labelSize == LabelSize.ShelfLabel80mmThermal || labelSize == LabelSize.ShelfLabelShort80mmThermal || labelSize == LabelSize.ShelfLabel58mmThermal)
                {
                    PrintModern(labelSize);
                }
                else
                {
                    foreach (var product in _products)
                    {
                        var name = product.Name;
                        // Only the part before the first carriage return is used. For example,
                        // "12345\r\n678" prints as "12345".
                        var code = product.Code.Contains("\r")
                            ? product.Code.Substring(0, product.Code.IndexOf("\r"))
                            : product.Code;
                        var retail = product.Retail;
                        // A null expiry tells BarcodeLabel there is no expiry date. The date is
                        // taken from the shown text whatever the size, even when the expiry
                        // controls are hidden.
                        var expiryDate = ExpiryEnabled.IsChecked == true ? TextExpiry.Text : null;
                        var packedOn = PackedOnEnabled.IsChecked == true;

                        BarcodeLabel label = new BarcodeLabel(name, code, retail, expiryDate, packedOn);
                        label.Print(cbPrinter.SelectedItem.ToString(), Copies, labelSize);
                    }
                }
            }
            catch (Exception ex)
            {
                _messageBox.ShowMessage("Error", "Error printing: " + ex.Message);
            }
        }

        /// <summary>
        /// The "CustomLabel" settings are fetched again for each product. If they are missing,
        /// products are skipped without any message.
        /// </summary>
        private void PrintCustom()
        {
            foreach (var product in _products)
            {
                var category = _lookup.LookupProductCategorySafe(product);
                if (_extendedSettings.TryGetObject<TokenSettings>("CustomLabel", out var settings))
                {
                    // The copy count is cast to short here and in each modern layout method.
                    TokenPrintingProcessor.Print(product, category, settings, cbPrinter.SelectedItem.ToString(), (short)Copies);
                }
            }
        }

        /// <summary>
        /// Fetches each product's category and passes it with the product to the layout method for
        /// the chosen size. Any size not handled here prints nothing.
        /// </summary>
        private void PrintModern(LabelSize labelSize)
        {
            foreach (var product in _products)
            {
                var category = _lookup.LookupProductCategorySafe(product);
                if (labelSize == LabelSize.LabelDymo35x88)
                {
                    PrintDymo35x88(product, category);
                }
                else if (labelSize == LabelSize.LabelDymo25x132Up)
                {
                    PrintDymo25x132Up(product, category);
                }
                else if (labelSize == LabelSize.LabelDymo89x28)
                {
                    PrintDymo89x28(product, category);
                }
                else if (labelSize == LabelSize.ShelfLabel80mmThermal)
                {
                    PrintShelfLabel80mmThermal(product, category);
                }
                else if(labelSize == LabelSize.ShelfLabelShort80mmThermal)
                {
                    PrintShelfLabelShort80mmThermal(product, category);
                }
                else if (labelSize == LabelSize.ShelfLabel58mmThermal)
                {
                    PrintShelfLabel58mmThermal(product, category);
                }
            }
        }

        /// <summary>
        /// Layout for 80mm thermal shelf labels: name at the top, bold underlined price starting at
        /// Y=15 inside the name's 80-high area, a Code128 barcode at Y=60, and the code as small
        /// text at Y=85.
        /// </summary>
        private void PrintShelfLabel80mmThermal(Product product, ProductCategory category)
        {
            TokenSettings settings = new TokenSettings
            {
                Text = new TokenTextSettings[]
                {
                    new TokenTextSettings()
                    {
                        FontSize = 11,
                        FontName = LabelSettingsHelper.LabelFont,
                        Text = "%PRODUCT_NAME%",
                        X = 0,
                        Y = 0,
                        W = 280,
                        H = 80
                    },
                    new TokenTextSettings()
                    {
                        FontSize = 20,
                        FontName = LabelSettingsHelper.LabelFont,
                        FontStyle = TokenTextFontFlags.Bold | TokenTextFontFlags.Underline,
                        Text = "%PRODUCT_PRICE%",
                        X = 0,
                        Y = 15,
                        W = 280,
                        H = 40
                    },
                    new TokenTextSettings()
                    {
                        Text = "%PRODUCT_CODE%",
                        X = 0,
                        Y = 60,
                        W = 280,
                        H = 20,
                        Barcode = true,
                        BarWidth = 3,
                        BarcodeType = TokenTextBarcodeType.CODE128,
                        BarWidthScale = false,
                        AutoCenterBarcode = false
                    },
                    new TokenTextSettings()
                    {
                        FontSize = 8,
                        FontName = LabelSettingsHelper.LabelFont,
                        Text = "%PRODUCT_CODE%",
                        X = 0,
                        Y = 85,
                        W = 280,
                        H = 20
                    }
                }
            };
            TokenPrintingProcessor.Print(product, category, settings, cbPrinter.SelectedItem.ToString(), (short)Copies);
        }

        /// <summary>
        /// Shorter version of the 80mm shelf label. Name, price and barcode are drawn closer
        /// together (barcode at Y=30, 10 high), with no code text under the barcode.
        /// </summary>
        private void PrintShelfLabelShort80mmThermal(Product product, ProductCategory category)
        {
            TokenSettings settings = new TokenSettings
            {
                Text = new[]
                {
                    new TokenTextSettings()
                    {
                        FontSize = 10,
                        FontName = LabelSettingsHelper.LabelFont,
                        Text = "%PRODUCT_NAME%",
                        X = 0,
                        Y = 0,
                        W = 280,
                        H = 70
                    },
                    new TokenTextSettings()
                    {
                        FontSize = 18,
                        FontName = LabelSettingsHelper.LabelFont,
                        FontStyle = TokenTextFontFlags.Bold | TokenTextFontFlags.Underline,
                        Text = "%PRODUCT_PRICE%",
                        X = 0,
                        Y = 0,
                        W = 280,
                        H = 36
                    },
                    new TokenTextSettings()
                    {
                        Text = "%PRODUCT_CODE%",
                        X = 0,
                        Y = 30,
                        W = 280,
                        H = 10,
                        Barcode = true,
                        BarWidth = 3,
                        BarcodeType = TokenTextBarcodeType.CODE128,
                        BarWidthScale = false,
                        AutoCenterBarcode = false
                    }
                }
            };
            TokenPrintingProcessor.Print(product, category, settings, cbPrinter.SelectedItem.ToString(), (short)Copies);
        }

        private void PrintShelfLabel58mmThermal(Product product, ProductCategory category)
        {
            TokenSettings settings = new TokenSettings();
            // Splits the formatted retail value at '.', so the value must contain a dot or
            // price[1] throws; the catch in PrintButton_Click then shows the error. Example: for
            // "3.50", "3" is drawn large at X=138 and "50" smaller at X=180, with the name in the
            // left 136 units.
            string[] price = Finance.FormatWithoutCurrency(product.Retail).Split('.');

            settings.Text = new[]
            {
                new TokenTextSettings()
                {
                    FontSize = 8,
                    FontName = LabelSettingsHelper.LabelFont,
                    Text = "%PRODUCT_NAME%",
                    X = 0,
                    Y = 0,
                    W = 136,
                    H = 36
                },
                new TokenTextSettings()
                {
                    FontSize = 14,
                    FontName = LabelSettingsHelper.LabelFont,
                    FontStyle = TokenTextFontFlags.Bold | TokenTextFontFlags.Underline,
                    Text = price[1],
                    X = 180,
                    Y = 0,
                    W = 30,
                    H = 22
                },
                new TokenTextSettings()
                {
                    FontSize = 22,
                    FontName = LabelSettingsHelper.LabelFont,
                    FontStyle = TokenTextFontFlags.Bold | TokenTextFontFlags.Underline,
                    Text = price[0],
                    X = 138,
                    Y = -2,
                    W = 50,
                    H = 32
                }
            };
            TokenPrintingProcessor.Print(product, category, settings, cbPrinter.SelectedItem.ToString(), (short)Copies);
        }

        private void PrintDymo89x28(Product product, ProductCategory category)
        {
            TokenSettings settings = new TokenSettings();
            // This and PrintDymo25x132Up set PrintSettingsOnAnyError; the other modern layouts
            // leave Settings unset.
            settings.Settings = TokenSettingsFlags.PrintSettingsOnAnyError;
            settings.Text = new []
            {
                new TokenTextSettings()
                {
                    FontSize = 11,
                    FontName = LabelSettingsHelper.LabelFont,
                    Text = "%PRODUCT_NAME%\n%PRODUCT_PRICE%",
                    X = 0,
                    Y = 15,
                    W = 170,
                    H = 80
                },

                new TokenTextSettings()
                {
                    Logo = true,
                    X = 180,
                    Y = 0,
                    W = 120,
                    H = 55
                },

                new TokenTextSettings()
                {
                    Text = "%PRODUCT_CODE%",
                    X = 180,
                    Y = 60,
                    W = 120,
                    H = 20,
                    Barcode = true,
                    BarWidth = 3,
                    BarcodeType = TokenTextBarcodeType.CODE128,
                    BarWidthScale = false,
                    AutoCenterBarcode = true
                },
            };
            TokenPrintingProcessor.Print(product, category, settings, cbPrinter.SelectedItem.ToString(), (short)Copies);
        }

        private void PrintDymo25x132Up(Product product, ProductCategory category)
        {
            // Codes longer than 4 characters only skip this product, after a message. The loop in
            // PrintModern carries on with the rest.
            if (product.Code.Length > 4)
            {
                _messageBox.ShowMessage("Error", "Barcode cannot have more than 4 characters due to size constraints.");
                return;
            }

            TokenSettings settings = new TokenSettings();
            settings.Settings = TokenSettingsFlags.PrintSettingsOnAnyError;
            // Two copies of the name, price and Code39Extended barcode, each moved down 48 units:
            // 10/21/33 for the first and 58/69/81 for the second.
            settings.Text = new[]
            {
                new TokenTextSettings()
                {
                    FontSize = 7,
                    FontName = LabelSettingsHelper.LabelFont,
                    Text = "%PRODUCT_NAME%",
                    X = 0,
                    Y = 10,
                    W = 80,
                    H = 9,
                    FontStyle = TokenTextFontFlags.Bold
                },

                new TokenTextSettings()
                {
                    FontSize = 7,
                    FontName = LabelSettingsHelper.LabelFont,
                    Text = "%PRODUCT_PRICE%",
                    X = 0,
                    Y = 21,
                    W = 80,
                    H = 9,
                    FontStyle = TokenTextFontFlags.Bold
                },

                new TokenTextSettings()
                {
                    FontSize = 11,
                    FontName = LabelSettingsHelper.LabelFont,
                    Text = "%PRODUCT_CODE%",
                    X = 0,
                    Y = 33,
                    W = 80,
                    H = 15,
                    Barcode = true,
                    BarWidth = 3,
                    BarcodeType = TokenTextBarcodeType.CODE39Extended,
                    BarWidthScale = false,
                    AutoCenterBarcode = true
                },

                new TokenTextSettings()
                {
                    FontSize = 7,
                    FontName = LabelSettingsHelper.LabelFont,
                    Text = "%PRODUCT_NAME%",
                    X = 0,
                    Y = 58,
                    W = 80,
                    H = 9,
                    FontStyle = TokenTextFontFlags.Bold
                },

                new TokenTextSettings()
                {
                    FontSize = 7,
                    FontName = LabelSettingsHelper.LabelFont,
                    Text = "%PRODUCT_PRICE%",
                    X = 0,
                    Y = 69,
                    W = 80,
                    H = 9,
                    FontStyle = TokenTextFontFlags.Bold
                },

                new TokenTextSettings()
                {
                    FontSize = 11,
                    FontName = LabelSettingsHelper.LabelFont,
                    Text = "%PRODUCT_CODE%",
                    X = 0,
                    Y = 81,
                    W = 80,
                    H = 15,
                    Barcode = true,
                    BarWidth = 3,
                    BarcodeType = TokenTextBarcodeType.CODE39Extended,
                    BarWidthScale = false,
                    AutoCenterBarcode = true
                }
            };
            TokenPrintingProcessor.Print(product, category, settings, cbPrinter.SelectedItem.ToString(), (short)Copies);
        }

        private void PrintDymo35x88(Product product, ProductCategory category)
        {
            TokenSettings settings = new TokenSettings();
            // Code39 barcode across the top at bar width 1. Below it, the name on the left and the
            // underlined price in a 60-wide box at X=240.
            settings.Text = new[]
            {
                new TokenTextSettings()
                {
                    FontSize = 11,
                    FontName = LabelSettingsHelper.LabelFont,
                    Text = "%PRODUCT_CODE%",
                    X = 0,
                    Y = 0,
                    W = 230,
                    H = 50,
                    Barcode = true,
                    BarWidth = 1,
                    BarcodeType = TokenTextBarcodeType.CODE39
                },

                new TokenTextSettings()
                {
                    FontSize = 11,
                    FontName = LabelSettingsHelper.LabelFont,
                    Text = "%PRODUCT_NAME%",
                    X = 0,
                    Y = 60,
                    W = 230,
                    H = 60
                },

                new TokenTextSettings()
                {
                    FontSize = 11,
                    FontName = LabelSettingsHelper.LabelFont,
                    Text = "%PRODUCT_PRICE%",
                    X = 240,
                    Y = 60,
                    W = 60,
                    H = 60,
                    FontStyle = TokenTextFontFlags.Underline
                }
            };
            TokenPrintingProcessor.Print(product, category, settings, cbPrinter.SelectedItem.ToString(), (short)Copies);
        }

        /// <summary>
        /// Only Label25x25 and Label54x25 limit the codes. Checks run in order and name the first
        /// product that fails each one. Examples: "12345" fails as odd length, "123456789012" fails
        /// as longer than 10, and "12AB" fails as not all digits.
        /// </summary>
        private bool ValidateLabelSize(LabelSize labelSize)
        {
            if (labelSize == LabelSize.Label25x25 || labelSize == LabelSize.Label54x25)
            {
                // A code with a carriage return is rejected here, so the trimming in
                // PrintButton_Click never applies to these two sizes.
                Product firstInvalid = _products.FirstOrDefault(p => p.Code.Contains("\r") || p.Code.Length % 2 != 0);
                if (firstInvalid != null)
                {
                    _messageBox.ShowMessage("Error", $"Due to label size, product {firstInvalid.Name} must have a code that has an even number of digits");
                    return false;
                }
                Product firstTooLong = _products.FirstOrDefault(p => p.Code.Length > 10);
                if (firstTooLong != null)
                {
                    _messageBox.ShowMessage("Error", $"Due to label size, product {firstTooLong.Name} must have a code that is 10 digits or less");
                    return false;
                }
                Product firstNonnumeric = _products.FirstOrDefault(p => p.Code.Any(d => !char.IsDigit(d)));
                if (firstNonnumeric != null)
                {
                    _messageBox.ShowMessage("Error", $"Due to label size, product {firstNonnumeric.Name} must have a code that only contains numbers. The code is: {firstNonnumeric.Code}");
                    return false;
                }
            }

            return true;
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {

            // The callback runs before the scan hook is cleared and before the settings are saved.
            _closed?.Invoke();
            _barcodeScannerManager.ScanOverride = null;
            // An empty string is saved when no printer is selected, so LoadPrinters selects
            // nothing next time.
            LabelSettingsHelper.PrintLabelPrinter = cbPrinter.SelectedItem?.ToString() ?? "";
            // The raw index is saved, and ShowAsync restores it as an index, so changing the item
            // order changes what a saved value means.
            LabelSettingsHelper.PrintLabelSize = cbLabelSize.SelectedIndex;
            LabelSettingsHelper.ExpiryEnabled = ExpiryEnabled.IsChecked.GetValueOrDefault();
            LabelSettingsHelper.PackedOnEnabled = PackedOnEnabled.IsChecked.GetValueOrDefault();

            this.RequestClose();
        }

        /// <summary>
        /// Updates the expiry text and controls so the expiry area shows or hides as the size moves
        /// to or from Label60x40.
        /// </summary>
        private void cbLabelSize_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            UpdateExpiry();
        }
    }
}
