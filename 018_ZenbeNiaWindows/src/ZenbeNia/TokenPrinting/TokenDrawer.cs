/*
 * Renders a token onto a GDI+ Graphics, such as a print page, from a TokenSettings layout. Draw
 * walks the layout's text items in order. For each one it fills the placeholders in the item's
 * template from a TokenPrintItem, builds a font, applies any rotation, and then draws the result
 * as text, a barcode or a logo. All items share the one Graphics, and its transform is reset after
 * every rotated item. BarcodeLib generates the barcodes, and their sizes are scaled from 96 DPI to
 * the resolution of the Graphics.
 */
using BarcodeLib;
using ZenbeNia.Public.Logic;
using ZenbeNia.Public.Model.Settings.TokenPrinting;
using ZenbeNia.Windows.Hardware.Printing.TokenPrinting;
using System;
using System.Drawing;
using System.Linq;
using System.Drawing.Drawing2D;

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

        /// <summary>
        /// The item's own Quantity fills %QUANTITY%.
        /// </summary>
        public void Draw(TokenPrintItem item)
        {
            Draw(item, item.Quantity);
        }

        public void Draw(TokenPrintItem item, decimal quantity)
        {
            // Items are drawn in array order, so later items paint over earlier ones where they
            // overlap. A null Text array throws here.
            foreach (TokenTextSettings i in _settings.Text)
            {
                string s = GenerateText(i.Text, item, quantity);

                // A font is created and disposed for every item, even for a logo, which does not
                // use it.
                using (Font f = CreateFont(i))
                {
                    // The appended translate and the two prepended steps combine to move (X, Y) to
                    // the origin, rotate, and move back, so the item turns about its own corner.
                    // ResetTransform then clears the whole transform, including any transform that
                    // was set before Draw was called.
                    if (i.Rotate != 0)
                    {
                        _g.TranslateTransform(i.X, i.Y, MatrixOrder.Append);
                        _g.RotateTransform(i.Rotate);
                        _g.TranslateTransform(-i.X, -i.Y);
                        Draw(i, s, f);
                        _g.ResetTransform();
                    }
                    else
                    {
                        Draw(i, s, f);
                    }
                }
            }
        }

        /// <summary>
        /// Barcode takes precedence over Logo when both are set. Plain text is wrapped inside the W
        /// by H box at (X, Y).
        /// </summary>
        private void Draw(TokenTextSettings textItem, string text, Font font)
        {
            if (textItem.Barcode)
            {
                DrawBarcode(text, textItem, font);
            }
            else if (textItem.Logo)
            {
                DrawLogo(textItem);
            }
            else
            {
                StringFormat format = new StringFormat();

                // Alignment stays Near (left) unless a flag is set, and RightAlign takes
                // precedence over CenterAlign.
                if (textItem.FontStyle.HasFlag(TokenTextFontFlags.RightAlign))
                {
                    format.Alignment = StringAlignment.Far;
                }
                else if (textItem.FontStyle.HasFlag(TokenTextFontFlags.CenterAlign))
                {
                    format.Alignment = StringAlignment.Center;
                }

                _g.DrawString(text, font, Brushes.Black, new RectangleF(textItem.X, textItem.Y, textItem.W, textItem.H), format);

                // The DebugOutline flag draws the item's box so the layout can be checked.
                if (_settings.Settings.HasFlag(TokenSettingsFlags.DebugOutline))
                {
                    _g.DrawRectangle(new Pen(Brushes.Black, 1), new Rectangle(textItem.X, textItem.Y, textItem.W, textItem.H));
                }
            }
        }

        private void DrawLogo(TokenTextSettings textItem)
        {
        }

        private void DrawBarcode(string text, TokenTextSettings textItem, Font font)
        {
            // dpiScale converts sizes given at 96 DPI to device pixels. At 300 DPI it is 3.125, so
            // BarWidth 1 becomes Ceiling(3.125) = 4 and H = 50 becomes a height of 156 pixels.
            float dpiScale = _g.DpiX / 96f;

            using (Barcode b = new Barcode())
            {
                b.IncludeLabel = textItem.BarcodeIncludeLabel;
                b.LabelFont = font;

                if (textItem.BarWidthScale)
                {
                    b.BarWidth = (int)Math.Ceiling(textItem.BarWidth * dpiScale);
                }
                else
                {
                    b.BarWidth = textItem.BarWidth;
                }
                b.Height = (int)(textItem.H * dpiScale);

                TYPE t = Convert(textItem.BarcodeType);

                using (Image i = b.Encode(t, text))
                {
                    using (Bitmap bitmap = new Bitmap(i))
                    {
                        // Giving the bitmap the same resolution as the Graphics means its drawn
                        // size follows from its pixel count at the device's resolution.
                        bitmap.SetResolution(_g.DpiX, _g.DpiY);
                        float wAdjust = 0;
                        // Centring only ever shifts the barcode right, and only when it is
                        // narrower than the box. For example, W = 200 at 300 DPI gives 625 pixels,
                        // and a 400-pixel barcode gets wAdjust = (625 − 400) / 2 / 3.125 = 36
                        // units.
                        if (textItem.AutoCenterBarcode)
                        {
                            float autoCenterWidth = textItem.W * dpiScale;
                            if (bitmap.Width < autoCenterWidth)
                            {
                                wAdjust = (autoCenterWidth - bitmap.Width) / 2 / dpiScale;
                            }
                        }
                        _g.DrawImage(bitmap, new PointF(textItem.X + wAdjust, textItem.Y));
                    }
                }

                if (_settings.Settings.HasFlag(TokenSettingsFlags.DebugOutline))
                {
                    _g.DrawRectangle(new Pen(Brushes.Black, 1), new Rectangle(textItem.X, textItem.Y, textItem.W, textItem.H));
                }
            }
        }

        private TYPE Convert(TokenTextBarcodeType barcodeType)
        {
            // Nine types are mapped by name. Any other value is cast by its number, so it becomes
            // whichever TYPE member shares that numeric value.
            return barcodeType switch
            {
                TokenTextBarcodeType.UPCA => TYPE.UPCA,
                TokenTextBarcodeType.CODE39 => TYPE.CODE39,
                TokenTextBarcodeType.CODE39Extended => TYPE.CODE39Extended,
                TokenTextBarcodeType.CODE39_Mod43 => TYPE.CODE39_Mod43,
                TokenTextBarcodeType.CODE128 => TYPE.CODE128,
                TokenTextBarcodeType.CODE128A => TYPE.CODE128A,
                TokenTextBarcodeType.CODE128B => TYPE.CODE128B,
                TokenTextBarcodeType.CODE128C => TYPE.CODE128C,
                TokenTextBarcodeType.CODE93 => TYPE.CODE93,
                _ => (TYPE)barcodeType
            };
        }

        /// <summary>
        /// Each %NAME% placeholder is filled by plain string replacement, and a null or empty
        /// template yields an empty string. Every DateTime.Now read is separate, so the date and
        /// time tokens can fall on either side of a change of second.
        /// </summary>
        private static string GenerateText(string text, TokenPrintItem item, decimal quantity)
        {
            string s = text;

            if (string.IsNullOrEmpty(s))
            {
                return string.Empty;
            }

            s = s.Replace("%QUANTITY%", quantity.ToString());
            s = s.Replace("%PRODUCT_NAME%", item.Product.Name);
            s = s.Replace("%PRODUCT_CODE%", item.Product.Code);
            s = s.Replace("%PRODUCT_PRICE%", Finance.Format(item.Product.Retail));
            s = s.Replace("%PRODUCT_DESCRIPTION%", item.Product?.Description ?? string.Empty);
            s = s.Replace("%PRODUCT_CATEGORY%", item.Category?.Name ?? string.Empty);
            s = s.Replace("%ITEM_PRICE%", Finance.Format(item.SaleItem.Price));
            s = s.Replace("%DATE_SHORT%", DateTime.Now.ToShortDateString());
            s = s.Replace("%DATE_LONG%", DateTime.Now.ToLongDateString());
            s = s.Replace("%TIME_SHORT%", DateTime.Now.ToShortTimeString());
            s = s.Replace("%TIME_LONG%", DateTime.Now.ToLongTimeString());
            // The item's notes are used unless they are null or empty, in which case the sale
            // notes are used. The next line does the reverse.
            s = s.Replace("%ITEM_OR_SALE_NOTES%", (string.IsNullOrEmpty(item.SaleItem.Notes) ? item.SaleNotes : item.SaleItem.Notes) ?? string.Empty);
            s = s.Replace("%SALE_OR_ITEM_NOTES%", (string.IsNullOrEmpty(item.SaleNotes) ? item.SaleItem.Notes : item.SaleNotes) ?? string.Empty);
            s = s.Replace("%ITEM_NOTES%", item.SaleItem.Notes ?? string.Empty);
            s = s.Replace("%SALE_NOTES%", item.SaleNotes ?? string.Empty);
            s = s.Replace("%NUMBER%", item.Number.ToStringTrimTrailingZerosV2());
            s = s.Replace("%NUMBER_OF%", item.NumberOf.ToStringTrimTrailingZerosV2());

            // When there are no options, %ITEM_OPTIONS% is replaced with empty text.
            if (item.SaleItem.SelectedOptions != null)
            {
                // Option names are joined with " / ", so the options Large and Extra cheese give
                // "Large / Extra cheese".
                s = s.Replace("%ITEM_OPTIONS%", string.Join(" / ", item.SaleItem.SelectedOptions.Select(t => t.Name)) ?? string.Empty);
            }
            else
            {
                s = s.Replace("%ITEM_OPTIONS%", string.Empty);
            }


            return s;
        }

        /// <summary>
        /// The Bold, Italic and Underline flags are mapped onto FontStyle. Without a name or size
        /// the font falls back to Arial at 12 points. The caller disposes the returned font.
        /// </summary>
        private static Font CreateFont(TokenTextSettings item)
        {
            FontStyle style = FontStyle.Regular;

            if (item.FontStyle.HasFlag(TokenTextFontFlags.Bold))
            {
                style |= FontStyle.Bold;
            }

            if (item.FontStyle.HasFlag(TokenTextFontFlags.Italic))
            {
                style |= FontStyle.Italic;
            }

            if (item.FontStyle.HasFlag(TokenTextFontFlags.Underline))
            {
                style |= FontStyle.Underline;
            }

            return new Font(string.IsNullOrEmpty(item.FontName) ? "Arial" : item.FontName, item.FontSize ?? 12, style);
        }
    }
}
