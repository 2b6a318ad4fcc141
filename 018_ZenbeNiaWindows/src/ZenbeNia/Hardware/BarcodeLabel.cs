using System;
using System.Drawing;
using System.Drawing.Printing;
using BarcodeLib;
using ZenbeNia.Public.Logic;

namespace ZenbeNia.Hardware
{
    /// <summary>
    /// Prints copies of one product label (name, price, barcode; on 60x40 labels also the packed-on
    /// and best-before dates), one label per page, two across on the 32x24 two-up roll. The Dymo,
    /// shelf and custom sizes are laid out by the label screen from token settings, not here.
    /// </summary>
    public class BarcodeLabel
    {
        private readonly string _productName;
        private readonly string _productBarcode;
        private readonly string _expiryDate;
        private readonly decimal _productPrice;
        private readonly bool _packedOn;

        public BarcodeLabel(string productName, string productBarcode, decimal productPrice, string expiryDate, bool packedOn)
        {
            _productName = productName;
            _productBarcode = productBarcode;
            _productPrice = productPrice;
            _expiryDate = expiryDate;
            _packedOn = packedOn;
        }

        public enum LabelSize
        {
            Label39x89,
            Label28x89,
            Label13x25,
            Label25x25,
            Label54x25,
            Label60x40,
            Label32x24x2,
            LabelDymo35x88,
            LabelDymo25x132Up,
            LabelDymo89x28,
            ShelfLabel80mmThermal,
            ShelfLabelShort80mmThermal,
            ShelfLabel58mmThermal,
            Custom
        }

        /// <summary>
        /// Width and height of one label in millimetres.
        /// </summary>
        private static SizeF LabelMillimetres(LabelSize size) => size switch
        {
            LabelSize.Label39x89 => new SizeF(89, 39),
            LabelSize.Label28x89 => new SizeF(89, 28),
            LabelSize.Label13x25 => new SizeF(25, 13),
            LabelSize.Label25x25 => new SizeF(25, 25),
            LabelSize.Label54x25 => new SizeF(54, 25),
            LabelSize.Label60x40 => new SizeF(60, 40),
            LabelSize.Label32x24x2 => new SizeF(32, 24),
            _ => throw new NotSupportedException($"{size} labels are laid out by the label screen")
        };

        /// <summary>
        /// Print runs synchronously; pages is the number of labels (of label pairs on the two-up
        /// roll), and at least one page prints.
        /// </summary>
        public void Print(string printerName, int pages, LabelSize size)
        {
            var label = LabelMillimetres(size);
            var pd = new PrintDocument();
            pd.PrinterSettings.PrinterName = printerName;
            // The two-up roll keeps the printer's own orientation and margins; 60x40 prints
            // portrait, every other size landscape with zero margins.
            if (size != LabelSize.Label32x24x2)
            {
                pd.DefaultPageSettings.Landscape = size != LabelSize.Label60x40;
                pd.DefaultPageSettings.Margins = new Margins(0, 0, 0, 0);
            }

            pd.PrintPage += (s, e) =>
            {
                e.Graphics.PageUnit = GraphicsUnit.Millimeter;
                DrawLabel(e.Graphics, new RectangleF(0, 0, label.Width, label.Height), size);
                if (size == LabelSize.Label32x24x2)
                    DrawLabel(e.Graphics, new RectangleF(label.Width + 2, 0, label.Width, label.Height), size);
                e.HasMorePages = --pages > 0;
            };
            pd.Print();
        }

        /// <summary>
        /// Name at the top, price in bold below it, then the dates when asked for, and the barcode
        /// with its number filling the rest of the label.
        /// </summary>
        private void DrawLabel(Graphics g, RectangleF area, LabelSize size)
        {
            var line = Math.Max(2.5f, area.Height / 7);
            var centred = new StringFormat { Alignment = StringAlignment.Center, Trimming = StringTrimming.EllipsisCharacter };
            var top = area.Top + 1;

            using (var font = new Font("Arial", line * 0.7f, FontStyle.Regular, GraphicsUnit.Millimeter))
                g.DrawString(_productName, font, Brushes.Black, new RectangleF(area.Left, top, area.Width, line), centred);
            top += line;
            using (var font = new Font("Arial", line * 0.8f, FontStyle.Bold, GraphicsUnit.Millimeter))
                g.DrawString(Finance.Format(_productPrice), font, Brushes.Black, new RectangleF(area.Left, top, area.Width, line), centred);
            top += line;

            if (size == LabelSize.Label60x40 && (_packedOn || !string.IsNullOrEmpty(_expiryDate)))
            {
                // The packed-on date is today's, in the current culture's short format.
                var dates = (_packedOn ? "PACKED ON " + DateTime.Now.ToShortDateString() + "   " : "")
                            + (string.IsNullOrEmpty(_expiryDate) ? "" : "BEST BEFORE " + _expiryDate);
                using (var font = new Font("Arial", line * 0.5f, FontStyle.Regular, GraphicsUnit.Millimeter))
                    g.DrawString(dates, font, Brushes.Black, new RectangleF(area.Left, top, area.Width, line), centred);
                top += line;
            }

            // The 25x25 and 54x25 labels take Interleaved 2 of 5: the label screen lets only even-length
            // codes of at most ten digits through to them.
            var type = size == LabelSize.Label60x40 || size == LabelSize.Label32x24x2 ? TYPE.CODE128B
                : size == LabelSize.Label25x25 || size == LabelSize.Label54x25 ? TYPE.Interleaved2of5 : TYPE.CODE39;
            using (var barcode = new Barcode { IncludeLabel = true })
            using (var image = barcode.Encode(type, _productBarcode))
                g.DrawImage(image, new RectangleF(area.Left + 1, top, area.Width - 2, area.Bottom - top - 1));
        }
    }
}
