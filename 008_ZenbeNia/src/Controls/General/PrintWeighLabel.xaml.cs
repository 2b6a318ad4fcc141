/*
 * Lets the user print a price label for a product sold by weight, using the live reading from the
 * configured scales. ShowAsync fills the printer list and restores the saved printer and footer.
 * OnShown then subscribes to scale updates, which keep the shown weight current and enable
 * printing only for a stable, positive reading. Printing draws the name, packed-on and best-before
 * dates, weight, price per kg, total, an EAN-13 barcode carrying the total, and the footer through
 * a PrintDocument. Close unsubscribes from the scales and saves the chosen printer and footer.
 */
using BarcodeLib;
using ZenbeNia.Api;
using ZenbeNia.Hardware.Scales;
using ZenbeNia.Legacy.BusinessLogic.Settings;
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using FontStyle = System.Drawing.FontStyle;
using Image = System.Drawing.Image;

namespace ZenbeNia.Controls.General
{
    public partial class PrintWeighLabel : AsyncDialog
    {
        private Product _product;

        public PrintWeighLabel()
        {
            InitializeComponent();
        }

        public void ShowAsync(Product product)
        {
            _product = product;

            // Update printer list.
            PrinterComboBox.Items.Clear();
            foreach (string printer in PrinterSettings.InstalledPrinters)
            {
                // Skips the receipt printer, the kitchen printer and the XPS and Fax virtual
                // printers. Of those left, the one saved by a previous Close is preselected.
                if (printer != LocalSettings.Values.ModernReceiptEngineSettings.PrinterName &&
                    printer != Properties.Settings.Default.KitchenPrinterName &&
                    printer != "Microsoft XPS Document Writer" &&
                    printer != "Fax")
                {
                    PrinterComboBox.Items.Add(printer);
                    if (LocalSettings.Values.WeighLabelPrinterName == printer)
                    {
                        PrinterComboBox.SelectedItem = printer;
                    }
                }
            }

            // Going through the property also runs UpdateExpiry, so the date text and the +/-
            // buttons are set before showing.
            ExpiryDays = 1;
            FooterTextBox.Text = LocalSettings.Values.WeighLabelFooter;

            Show(null, OnShown);
        }

        private void OnShown()
        {
            if (!ScalesManager.IsConfigured)
            {
                // Closing from here still runs the overridden Close, which saves the current
                // printer and footer.
                ErrorMessageBox.ShowAsync("Error", "Scales are not configured", Close);
                return;
            }

            // The matching unsubscribe is in Close. Calling once directly shows the current
            // reading without waiting for the first change.
            ScalesManager.Current.ValueUpdated += UpdateWeight;
            UpdateWeight(null, null);
        }

        private void UpdateWeight(object sender, EventArgs args)
        {
            // Scale updates may arrive off the UI thread. The call re-posts itself to the
            // dispatcher before touching controls.
            if (!Dispatcher.CheckAccess())
            {
                Dispatcher.BeginInvoke(new Action(() => UpdateWeight(null, null)));
                return;
            }

            CurrentWeight.Text = ScalesManager.Current.Value.Value.ToString();
            // A zero or unsettled reading keeps Print disabled.
            PrintButton.IsEnabled = ScalesManager.Current.Value.Stable &&
                ScalesManager.Current.Value.Value > 0;
        }

        public static bool ProductPrintsWeighLabel(Product product)
        {
            // Accepts only 12- or 13-digit codes, the two lengths PrintToGraphics can turn into a
            // 13-digit EAN.
            if (product.Code.Length != "203250000004".Length && 
                product.Code.Length != "0203250000004".Length)
            {
                return false;
            }
            // Only codes starting with "02" or "2" reach the barcode step.
            if (!product.Code.StartsWith("02") && !product.Code.StartsWith("2"))
            {
                return false;
            }
            // Only per-kg products that don't already take their quantity from the scales at sale
            // time.
            if (!product.SellInKg)
            {
                return false;
            }
            if (product.QuantityFromScales)
            {
                return false;
            }
            return true;
        }

        #region mod10 Algorithm
        
        private static int GetGTINCheckDigitUsingRange(string code)
        {
            char[] reversed = code.Reverse().ToArray();
            // Weights digits from the right, 3 for the rightmost and alternating with 1. For
            // 400638133393 the weighted sum is 89, so the check digit is (10 - 9) % 10 = 1. The
            // outer % 10 turns a sum ending in 0 into check digit 0 instead of 10.
            int sum = Enumerable.Range(0, reversed.Count()).Sum(i => (int)char.GetNumericValue(reversed[i]) * ((i % 2 == 0) ? 3 : 1));
            return (10 - (sum % 10)) % 10;
        }
        #endregion

        protected override void Close()
        {
            // Unsubscribes so a closed dialog no longer receives weight updates.
            ScalesManager.Current.ValueUpdated -= UpdateWeight;

            LocalSettings.Update(v =>
            {
                // The printer is saved only when one is selected. The footer is always saved, even
                // if empty.
                if (PrinterComboBox.SelectedItem != null)
                {
                    v.WeighLabelPrinterName = PrinterComboBox.SelectedItem.ToString();
                }
                v.WeighLabelFooter = FooterTextBox.Text;
            });

            base.Close();
        }

        private void TitleButton_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        int _expiryDays;
        private int ExpiryDays
        {
            get { return _expiryDays; }
            set
            {
                _expiryDays = value;
                UpdateExpiry();
            }
        }

        private void UpdateExpiry()
        {
            RemoveExpiryDays.IsEnabled = ExpiryDays > 0;
            // These buttons keep ExpiryDays within 0..200. Setting the property directly is not
            // clamped.
            AddExpiryDays.IsEnabled = ExpiryDays < 200;

            // Counted from the current time. The date shown here is what PrintToGraphics prints as
            // BEST BEFORE.
            TextExpiry.Text = DateTime.Now.AddDays(ExpiryDays).ToShortDateString();
        }

        private void RemoveExpiryDays_Click(object sender, RoutedEventArgs e)
        {
            ExpiryDays--;
        }

        private void AddExpiryDays_Click(object sender, RoutedEventArgs e)
        {
            ExpiryDays++;
        }

        private void PrintButton_Click(object sender, RoutedEventArgs e)
        {
            // Print stays disabled until the weight is stable; a missing printer selection is
            // checked here.
            if (PrinterComboBox.SelectedItem == null)
            {
                return;
            }
            // The barcode holds the total in five digits, so 1000.00 or more cannot be encoded.
            if (Finance.Round(_product.Price * ScalesManager.Current.Value.Value) >= 1000)
            {
                ErrorMessageBox.ShowAsync("Error", "The total is too large for a weigh label.");
                return;
            }
            PrintDocument doc = new PrintDocument()
            {
                PrinterSettings = { PrinterName = PrinterComboBox.SelectedItem.ToString() }
            };
            doc.PrintPage += PrintPage;
            // PrintPage draws the whole label on a single page.
            doc.Print();
        }

        private void PrintPage(object sender, PrintPageEventArgs e)
        {
            const int PageWidth = 300;
            const int PageHeight = 200;

            int marginLeft = 10;
            int marginTop = 36;
            int marginRight = 10;
            int marginBottom = 36;
            // With these values width = 300 - 36 - 36 = 228 and height = 200 - 10 - 10 = 180.
            // Drawing then starts at x = 36, y = 10, because marginTop goes into PrintToGraphics'
            // marginLeft slot.
            int width = PageWidth - marginTop - marginBottom;
            int height = PageHeight - marginLeft - marginRight;

            PrintToGraphics(e.Graphics, marginTop, marginLeft, width, height);
        }

        private void PrintToGraphics(Graphics g, float marginLeft, float marginTop, float width, float height)
        {
            decimal productTotal = Finance.Round(_product.Price * ScalesManager.Current.Value.Value);
            // Converts 96-dpi layout units to the printer's resolution. At 300 dpi scale is 3.125,
            // so the gap between rows becomes 6.25.
            float scale = g.DpiX / 96.0f;

            // Spacing between rows. Packed-on is placed two gaps below the name.
            float margin = (float)scale * 2;

            float modelHeight = 20 * scale;

            float x = marginLeft;
            float y = marginTop;

            float productNameHeight = 10 * scale;

            // Draw Product Name.
            using (Font productNameTextFont = new Font("Arial", modelHeight, System.Drawing.FontStyle.Regular, GraphicsUnit.Document))
            {
                g.DrawString(_product.Name, productNameTextFont, Brushes.Black,
                    new RectangleF(x, y, width, productNameHeight), new StringFormat
                    {
                        Alignment = StringAlignment.Center
                    });
            }

            float FontSize = 14 * scale;

            // Top Left: Packed On.
            float packedOnX = marginLeft;
            float packedOnY = y + productNameHeight + margin + margin;
            float packedOnWidth = width / 3;
            float packedOnHeight = 14 * scale;
            Print(g, scale, marginLeft, marginTop, "PACKED ON", DateTime.Now.ToShortDateString(), FontSize, packedOnX, packedOnY, packedOnWidth, packedOnHeight);

            // Top Right: Product Weight.
            float productWeightX = FontSize;
            // Despite its name, this is the x position: the second column, one gap right of the
            // packed-on column.
            float productWeightY = packedOnX + packedOnWidth + margin;
            float productWeightY2 = packedOnY;
            float productWeightWidth = packedOnWidth;
            float productWeightHeight = packedOnHeight;
            Print(g, scale, marginLeft, marginTop, "NET WGT KG", CurrentWeight.Text, productWeightX, productWeightY, productWeightY2, productWeightWidth, productWeightHeight);

            // Center Left: Expiry Date.
            float expiryDateX = FontSize;
            // The x position. Best-before goes back to the left column, one row below packed-on.
            float expiryDateY = marginLeft;
            float expiryDateY2 = packedOnY + packedOnHeight + margin;
            float expiryDateWidth = packedOnWidth;
            float expiryDateHeight = packedOnHeight;
            Print(g, scale, marginLeft, marginTop, "BEST BEFORE", TextExpiry.Text, expiryDateX, expiryDateY, expiryDateY2, expiryDateWidth, expiryDateHeight);

            // Center Right: Price per kilo.
            float pricePerKgX = FontSize;
            // Second column again, one row below the weight.
            float pricePerKgY = expiryDateY + expiryDateWidth + margin;
            float pricePerKgY2 = expiryDateY2;
            float pricePerKgWidth = packedOnWidth;
            float pricePerKgHeight = packedOnHeight;
            Print(g, scale, marginLeft, marginTop, "PRICE PER KG", Finance.Format(_product.Price), pricePerKgX, pricePerKgY, pricePerKgY2, pricePerKgWidth, pricePerKgHeight);

            // Bottom Right: Total.
            float productTotalFontSize = 26 * scale;
            // Third column. Right-aligned and two rows tall, so it sits beside weight and price
            // per kg.
            float productTotalX = productWeightY + productWeightWidth;
            float productTotalY = packedOnY;
            float productTotalWidth = productWeightWidth;
            float productTotalHeight = packedOnHeight * 2;
            using (Font fontBp = new Font("Arial", productTotalFontSize, System.Drawing.FontStyle.Bold, GraphicsUnit.Document))
            {
                g.DrawString(Finance.Format(productTotal), fontBp, Brushes.Black, new RectangleF(productTotalX, productTotalY, productTotalWidth, productTotalHeight), new StringFormat
                {
                    Alignment = StringAlignment.Far
                });
            }

            // Draw Barcode
            const float BarCodeFontSize = 8;
            // The barcode goes below the price-per-kg row, then the footer below the barcode.
            float barcodeY = pricePerKgY2 + pricePerKgHeight + margin;
            float barCodeHeight = packedOnHeight;
            // Calculate GTIN.
            string gtin = _product.Code;
            // A 12-digit code gets a leading zero so it becomes 13 digits, as EAN-13 expects.
            if (gtin.Length == 12)
            {
                //if the first digit of a product is "2", need to add a "0" prefix for correct gtin calculation
                gtin = "0" + gtin;
            }
            // Keeps the first 7 of the 13 digits. Five price digits and one check digit follow,
            // giving 13 again. For example, a total of 12.34 gives "1234", padded to "01234". The
            // total is formatted with the invariant culture and no group separators.
            gtin = gtin.Substring(0, gtin.Length - 6); // Cut away last 6 ..
            gtin += productTotal.ToString("0.00", CultureInfo.InvariantCulture).Replace(".", "").PadLeft(5, '0'); //.. and replace with the product total
            // Example: code 203250000004 becomes 0203250000004 and keeps 0203250. A total of 12.34
            // gives 020325001234, whose check digit is 6, so the barcode reads 0203250012346.
            gtin += GetGTINCheckDigitUsingRange(gtin).ToString();
            using (Barcode barcode = new Barcode())
            using (Font barcodeTextFont = new Font("Arial", BarCodeFontSize * scale, System.Drawing.FontStyle.Regular))
            {
                barcode.IncludeLabel = false;
                barcode.BarWidth = (int)(scale * 2);
                barcode.Height = (int)(20 * scale);

                using (Image barcodeImage = barcode.Encode(BarcodeLib.TYPE.EAN13, gtin))
                using (Bitmap barcodeBitmap = new Bitmap(barcodeImage))
                {
                    // Matching the printer's DPI keeps the bitmap at its intended physical size
                    // when drawn.
                    barcodeBitmap.SetResolution(g.DpiX, g.DpiY);
                    // Centres the barcode in the drawing width. The image width is divided by
                    // scale to convert it back to layout units.
                    g.DrawImage(barcodeBitmap, new PointF(marginLeft + width / 2 - barcodeImage.Width / scale / 2, barcodeY));
                }
            }

            // Bottom Full: Footer Text
            float footerTextX = marginLeft;
            float footerTextY = barcodeY + barCodeHeight + margin;
            float footerTextWidth = width;
            float footerTextHeight = FontSize;
            using (Font barcodeTextFont = new Font("Arial", FontSize, System.Drawing.FontStyle.Regular, GraphicsUnit.Document))
            {
                // The footer is a single centred line one font size tall, spanning the full width.
                g.DrawString(FooterTextBox.Text, barcodeTextFont, Brushes.Black, new RectangleF(footerTextX, footerTextY, footerTextWidth, footerTextHeight), new StringFormat
                {
                    Alignment = StringAlignment.Center
                });
            }
        }

        /// <summary>
        /// Draws a caption in regular type, with its value in bold half the row height lower.
        /// </summary>
        private void Print(Graphics g, float scale, float marginLeft, float marginTop, string top, string bottom, float fontSize, float x, float y, float width, float height)
        {
            using (Font fontBp = new Font("Arial", fontSize, System.Drawing.FontStyle.Regular, GraphicsUnit.Document))
            {
                g.DrawString(top, fontBp, Brushes.Black, new RectangleF(x, y, width, height), new StringFormat
                {
                    Alignment = StringAlignment.Near
                });
            }
            using (Font fontBp = new Font("Arial", fontSize, System.Drawing.FontStyle.Bold, GraphicsUnit.Document))
            {
                g.DrawString(bottom, fontBp, Brushes.Black, new RectangleF(x, y + height / 2, width, height), new StringFormat
                {
                    Alignment = StringAlignment.Near
                });
            }
        }
    }
}
