/*
 * Renders one token onto a Graphics supplied by the caller by drawing each configured element of
 * the token settings in turn. Each element becomes a barcode, the login screen's business logo, or
 * a block of text whose placeholders are filled from the token print item. The font for each
 * element is built from its style flags. Elements with a non-zero Rotate are drawn under a
 * temporary rotation about their own X,Y point. The DebugOutline setting adds a rectangle around
 * each element's box.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using BarcodeLib;
using ZenbeNia.Api;
using ZenbeNia.TokenPrinting.Settings;
using MessageBox = System.Windows.MessageBox;

namespace ZenbeNia.TokenPrinting
{
    public class TokenDrawer
    {
        private readonly TokenSettings _settings;
        private readonly Graphics _g;

        public TokenDrawer(TokenSettings settings, Graphics g)
        {
            _settings = settings;
            _g = g;
        }

        public void Draw(TokenPrintItem item)
        {
            // Uses the item's own quantity for %QUANTITY%; the other overload lets a caller pass a
            // different count.
            Draw(item, item.Quantity);
        }

        public void Draw(TokenPrintItem item, decimal quantity)
        {
            foreach (var textItem in _settings.Text)
            {
                var text = GenerateText(textItem.Text, item, quantity);
                // A new font is created and disposed for each element, and text is generated even
                // for logo elements, which ignore it.
                using (var font = CreateFont(textItem))
                    if(textItem.Rotate != 0)
                    {
                        // Appending the translation before rotating makes the element rotate about
                        // its own X,Y point; the origin is then moved back so the element is drawn
                        // at X,Y once.
                        _g.TranslateTransform(textItem.X, textItem.Y, MatrixOrder.Append);
                        _g.RotateTransform(textItem.Rotate);
                        _g.TranslateTransform(-textItem.X, -textItem.Y);
                        Draw(textItem, text, font);
                        // ResetTransform returns to the identity matrix, so any transform set on
                        // the Graphics before this call is also gone for the elements that follow.
                        _g.ResetTransform();
                    }
                    else
                    {
                        Draw(textItem, text, font);
                    }
            }
        }

        private void Draw(TokenTextSettings textItem, String text, Font font)
        {
			// Barcode takes precedence over Logo when both are set. For text, right alignment wins
			// over center, and near alignment is the default.
			if (textItem.Barcode)
                DrawBarcode(text, textItem, font);
            else if (textItem.Logo)
                DrawLogo(textItem);
            else
            {
                StringFormat sFormat = new StringFormat();
                if (textItem.FontStyle.HasFlag(TokenTextFontFlags.RightAlign))
                    sFormat.Alignment = StringAlignment.Far;
                else if (textItem.FontStyle.HasFlag(TokenTextFontFlags.CenterAlign))
                    sFormat.Alignment = StringAlignment.Center;

                _g.DrawString(text, font, Brushes.Black, new Rectangle(textItem.X, textItem.Y, textItem.W, textItem.H), sFormat);

                if (_settings.Settings.HasFlag(TokenSettingsFlags.DebugOutline))
                    _g.DrawRectangle(new Pen(Brushes.Black, 1), new Rectangle(textItem.X, textItem.Y, textItem.W, textItem.H));
            }
        }

        private void DrawLogo(TokenTextSettings textItem)
        {
            try
            {
                using (Image image = Image.FromFile(MainWindow.LoginScreen.businessLogo1.Source.ToString().Replace("file:///","")))
                {
                    // Fits the image inside the box while keeping its aspect ratio, then centers
                    // it. A 400x100 logo in a 200x100 box gives ratioX 0.5, ratioY 1 and ratio
                    // 0.5, so it is drawn at 200x50 with offsets 0 and 25.
                    double ratioX = (double)textItem.W / (double)image.Width;
                    double ratioY = (double)textItem.H / (double)image.Height;
                    // use whichever multiplier is smaller
                    double ratio = ratioX < ratioY ? ratioX : ratioY;

                    // now we can get the new height and width
                    int newHeight = Convert.ToInt32(image.Height * ratio);
                    int newWidth = Convert.ToInt32(image.Width * ratio);

                    int OffsetX = Convert.ToInt32((textItem.W - (image.Width * ratio)) / 2);
                    int OffsetY = Convert.ToInt32((textItem.H - (image.Height * ratio)) / 2);
                    _g.DrawImage(image, textItem.X + OffsetX, textItem.Y + OffsetY, newWidth, newHeight);

                    if (_settings.Settings.HasFlag(TokenSettingsFlags.DebugOutline))
                        _g.DrawRectangle(new Pen(Brushes.Black, 1), new Rectangle(textItem.X, textItem.Y, textItem.W, textItem.H));
                }
            }
            catch (Exception e)
            {
                // A failure to load or draw the logo shows a message box, and the remaining
                // elements are still drawn.
                MessageBox.Show("Error loading logo: " + e.Message, "Error");
            }
        }

        private void DrawBarcode(String text, TokenTextSettings textItem, Font font)
        {
            // This is the device DPI divided by 96. DpiX 192 gives 2, so a BarWidth of 3 with
            // BarWidthScale becomes 6, and a height of 40 becomes 80 pixels.
            var screenDpiScale = _g.DpiX / 96;

            using (var barcode = new Barcode())
            {
                barcode.IncludeLabel = textItem.BarcodeIncludeLabel;
                barcode.LabelFont = font;
                if (textItem.BarWidthScale)
                    barcode.BarWidth = (Int32)Math.Ceiling(textItem.BarWidth * screenDpiScale);
                else
                    barcode.BarWidth = textItem.BarWidth;
                barcode.Height = (Int32)(textItem.H * screenDpiScale);

                using (var barcodeImage = barcode.Encode((TYPE)textItem.BarcodeType, text))
                using (var image = new Bitmap(barcodeImage))
                {
                    // Matching the bitmap resolution to the device DPI makes DrawImage at a point
                    // map its pixels one to one onto the device.
                    image.SetResolution(_g.DpiX, _g.DpiY);

                    var xOffset = 0F;
                    if (textItem.AutoCenterBarcode)
                    {
                        // Centering is worked out in device pixels. With W 300 and scale 2 the box
                        // is 600 pixels wide, so a 500-pixel barcode is offset by 100 / 2 / 2 = 25
                        // page units. A barcode as wide as the box or wider stays at X.
                        var triggerBarwidth = textItem.W * screenDpiScale;
                        if (image.Width < triggerBarwidth)
                            xOffset = (triggerBarwidth - image.Width) / 2F / screenDpiScale;
                    }

                    _g.DrawImage(image, new PointF(textItem.X + xOffset, textItem.Y));

                    if (_settings.Settings.HasFlag(TokenSettingsFlags.DebugOutline))
                        _g.DrawRectangle(new Pen(Brushes.Black, 1), new Rectangle(textItem.X, textItem.Y, textItem.W, textItem.H));
                }
            }
        }

        private static String GenerateText(String text, TokenPrintItem item, decimal quantity)
        {
            String s = text;

            // A null or empty template returns empty text before any product or sale item field is
            // read.
            if (String.IsNullOrEmpty(s))
                return String.Empty;

            // Every occurrence of each placeholder is replaced. Dates and times use the current
            // culture, and DateTime.Now is read separately for each placeholder.
            s = s.Replace("%QUANTITY%", quantity.ToString());
            s = s.Replace("%PRODUCT_NAME%", item.Product.Name);
            s = s.Replace("%PRODUCT_CODE%", item.Product.Code);
            s = s.Replace("%PRODUCT_PRICE%", Finance.Format(item.Product.Price));
            s = s.Replace("%ITEM_PRICE%", Finance.Format(item.SaleItem.Price));
            s = s.Replace("%DATE_SHORT%", DateTime.Now.ToShortDateString());
            s = s.Replace("%DATE_LONG%", DateTime.Now.ToLongDateString());
            s = s.Replace("%TIME_SHORT%", DateTime.Now.ToShortTimeString());
            s = s.Replace("%TIME_LONG%", DateTime.Now.ToLongTimeString());
            // ITEM_OR_SALE uses the item notes and falls back to the sale notes when they are null
            // or empty; SALE_OR_ITEM reverses that preference.
            s = s.Replace("%ITEM_OR_SALE_NOTES%", (String.IsNullOrEmpty(item.SaleItem.Notes) ? item.SaleNotes : item.SaleItem.Notes) ?? String.Empty);
            s = s.Replace("%SALE_OR_ITEM_NOTES%", (String.IsNullOrEmpty(item.SaleNotes) ? item.SaleItem.Notes : item.SaleNotes) ?? String.Empty);
            s = s.Replace("%ITEM_NOTES%", item.SaleItem.Notes ?? String.Empty);
            s = s.Replace("%SALE_NOTES%", item.SaleNotes ?? String.Empty);
			s = s.Replace("%NUMBER%", item.Number.ToStringTrimTrailingZerosV2());
            s = s.Replace("%NUMBER_OF%", item.NumberOf.ToStringTrimTrailingZerosV2());

        	// When an item has no selected types, the %ITEM_OPTIONS% placeholder is replaced with
        	// empty text.
        	if(item.SaleItem.SelectedTypes != null)
			    s = s.Replace("%ITEM_OPTIONS%", String.Join(" / ", item.SaleItem.SelectedTypes.Select(t => t.Name)) ?? String.Empty);
        	else
			    s = s.Replace("%ITEM_OPTIONS%", String.Empty);
	
            return s;
        }
        
        private static Font CreateFont(TokenTextSettings item)
        {
            FontStyle style = FontStyle.Regular;
            if (item.FontStyle.HasFlag(TokenTextFontFlags.Bold))
                style |= FontStyle.Bold;
            if (item.FontStyle.HasFlag(TokenTextFontFlags.Italic))
                style |= FontStyle.Italic;
            if (item.FontStyle.HasFlag(TokenTextFontFlags.Underline))
                style |= FontStyle.Underline;
            // A missing font name falls back to Arial and a missing size to 12 points; the bold,
            // italic and underline flags combine.
            return new Font(String.IsNullOrEmpty(item.FontName) ? "Arial" : item.FontName, item.FontSize ?? 12, style);
        }
    }
}
