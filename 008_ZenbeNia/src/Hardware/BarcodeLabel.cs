/*
 * Prints product labels with the product name, price and barcode to a named Windows printer, in
 * one of several fixed label layouts. Print stores the chosen size and page count in fields, then
 * starts a PrintDocument. Its PrintPage handler picks a layout method based on that size. After
 * drawing, each layout method decrements the page counter and asks for another page while the
 * counter stays above zero, so these fields are state shared between Print and the event handler.
 * An integer DPI factor, computed on each page, scales the pixel-based layouts up for
 * high-resolution printers.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using BarcodeLib;
using ZenbeNia.Api;
using ZenbeNia.Helpers;

namespace ZenbeNia.Hardware
{
    /// <summary>
    /// The label contents are fixed at construction; the size, page count and DPI factor are set
    /// per print job.
    /// </summary>
    public class BarcodeLabel
    {
        private readonly string _productName;
        private readonly string _productBarcode;
        private readonly string _expiryDate;
        private readonly decimal _productPrice;
        /// <summary>
        /// When true, the 60x40 layout adds a "PACKED ON" column showing the current date.
        /// </summary>
        private readonly bool _packedOn;
        private LabelSize _size;
        /// <summary>
        /// Number of pages still to print; each layout method decrements it after drawing.
        /// </summary>
        private int _pages;
        /// <summary>
        /// Ratio of the printer's DPI to 96, truncated to an integer and recomputed on every page.
        /// </summary>
        private int _dpi;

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
            ShelfLabel80mmThermal
        }

        /// <summary>
        /// The fields must be set before pd.Print, because the PrintPage handler reads them. A
        /// pages value of zero or less still prints one page, since the counter is only checked
        /// after the first page is drawn.
        /// </summary>
        public void Print(string printerName, int pages, LabelSize size)
        {
            _size = size;
            _pages = pages;

            var pd = new PrintDocument();
            pd.PrinterSettings.PrinterName = printerName;
            // 32x24x2 keeps the printer's default orientation and margins. Every other size gets
            // zero margins, and all of them except 60x40 print in landscape.
            if (size != LabelSize.Label32x24x2)
            {
                pd.DefaultPageSettings.Landscape = !(size == LabelSize.Label60x40);
                pd.DefaultPageSettings.Margins = new Margins(0, 0, 0, 0);
            }

            pd.PrintPage += PrintPage;
            pd.Print();
        }

        private void PrintPage(object o, PrintPageEventArgs e)
        {
            // Truncates to a whole factor: a 300 dpi printer gives 3, a 203 dpi printer gives 2
            // and a 96 dpi device gives 1.
            _dpi = (int)(e.Graphics.DpiX / 96f);
            // 25x25 and 54x25 use the centred Code39 layout with sizes 90x90 and 182x90. 60x40 and
            // 32x24x2 have their own layouts. All other sizes go to PrintOther, which cancels the
            // job for any size it has no case for.
            switch (_size)
            {
                case LabelSize.Label25x25:
                    PrintModern(e, 90, 90, 40);
                    break;
                case LabelSize.Label54x25:
                    PrintModern(e, 182, 90, 40);
                    break;
                case LabelSize.Label60x40:
                    PrintModern2(e, _size);
                    break;
                case LabelSize.Label32x24x2:
                    PrintZebra(e, _size);
                    break;
                default:
                    PrintOther(e);
                    break;
            }
        }

        /// <summary>
        /// Converts 96-dpi layout units to device units by the integer factor; for example, 12
        /// becomes 36 at 300 dpi.
        /// </summary>
        int Scale(int val)
        {
            return val * _dpi;
        }

        /// <summary>
        /// Multiplies before truncating, so 112.0 at factor 2 gives 224.
        /// </summary>
        int Scale(double val)
        {
            return (int)(val * _dpi);
        }

        /// <summary>
        /// Draws two 32x24 labels on one page; the second call adds 54 to the y argument, so it
        /// lands below the first.
        /// </summary>
        private void PrintZebra(PrintPageEventArgs e, LabelSize size)
        {
            var g = e.Graphics;

            // 32 mm at 3.5 units per mm gives a label width of 112 layout units.
            var pixelsPerMm = 3.5;

            var labelTop = e.MarginBounds.X;
            var labelLeft = 0;

            if (size == LabelSize.Label32x24x2)
            {
                var labelWidthMm = 32 * pixelsPerMm;
                PrintZebra32x24(g, labelTop, labelLeft, labelWidthMm);
                PrintZebra32x24(g, labelTop, labelLeft + 54, labelWidthMm);
            }
            else
            {
                // PrintPage only routes 32x24x2 here, so this branch is reached only if another
                // size is passed in.
                throw new NotSupportedException();
            }

            _pages--;
            e.HasMorePages = _pages > 0;
        }

        /// <summary>
        /// Stacks the name, the bold price and a Code128B barcode at y, y+12 and y+28. Each text
        /// row is 12 units high and centred across width w.
        /// </summary>
        private void PrintZebra32x24(Graphics g, int x, int y, double w)
        {
            using (var font = new Font("Arial", 12.0f))
            {
                TextRenderer.DrawText(g, _productName, font,
                    new Rectangle(Scale(x), Scale(y), Scale(w), Scale(12)),
                    Color.Black, TextFormatFlags.HorizontalCenter);
            }

            using (var font = new Font("Arial", 12.0f, FontStyle.Bold))
            {
                TextRenderer.DrawText(g, Finance.Format(_productPrice), font,
                    new Rectangle(Scale(x), Scale(y + 12), Scale(w), Scale(12)),
                    Color.Black, TextFormatFlags.HorizontalCenter);
            }

            using (var font = new Font("Arial", 8.0f, FontStyle.Bold))
            using (var b = new BarcodeLib.Barcode())
            {
                b.IncludeLabel = true;
                b.BarWidth = Scale(1);
                b.Height = Scale(30);
                b.LabelFont = font;
                using (Image img = b.Encode(BarcodeLib.TYPE.CODE128B, _productBarcode))
                using (Bitmap img2 = new Bitmap(img))
                {
                    // Matching the bitmap's resolution to the printer's makes DrawImage map one
                    // image pixel to one device pixel instead of resampling the image.
                    img2.SetResolution(g.DpiX, g.DpiY);
                    // Divides the image width back by the DPI factor so the barcode can be centred
                    // in unscaled units. For example, w 112 and an image 240 pixels wide at factor
                    // 2 give barwidth 120, which is placed at x + 56 - 60 = x - 4.
                    var barwidth = img2.Width / _dpi;
                    // x, y and w are not passed through Scale here: DrawImage places the image in
                    // the printer graphics' page units (hundredths of an inch), while the text
                    // above is drawn by TextRenderer in device pixels.
                    g.DrawImage(img2, new PointF((int)(x + (w / 2) - (barwidth / 2)), y + 28));
                }
            }
        }

        /// <summary>
        /// Layout for 60x40: a name row, a price row, a row of up to two caption/value columns,
        /// then a Code128B barcode; fonts are sized in Document units (1/300 inch). Each row's y is
        /// the previous row's y plus its height and line margins. At factor 2 the rows start at y
        /// 14, 42 and 78, and the barcode sits at x 48, y 114.
        /// </summary>
        private void PrintModern2(PrintPageEventArgs e, LabelSize size)
        {
            var g = e.Graphics;
            var dpi = (int)(g.DpiX / 96f);
            var marginTop = 10;
            var marginLeft = 36;
            var marginBottom = 10;
            var marginRight = 36;
            // 300 minus the two 36-unit side margins leaves 228 units for the centred rows.
            var labelWidth = 300 - marginLeft - marginRight;
            var lineMargin = 2 * dpi;
            var columnMargin = 2 * dpi;
            var textHeight = 26 * dpi;

            var x = marginLeft;
            var y = marginTop + lineMargin;
            var labelHeight = (12 * dpi);

            using (var font = new Font("Arial", textHeight, FontStyle.Bold, GraphicsUnit.Document))
            {
                g.DrawString(_productName, font, Brushes.Black,
                    new RectangleF(x, y, labelWidth, labelHeight),
                    new StringFormat { Alignment = StringAlignment.Center });
            }


            textHeight = 22 * dpi;
            x = marginLeft;
            y = y + labelHeight + lineMargin;
            labelWidth = labelWidth;
            labelHeight = 14 * dpi;
            using (var font = new Font("Arial", textHeight, FontStyle.Bold, GraphicsUnit.Document))
            {
                g.DrawString(Finance.Format(_productPrice), font,
                    Brushes.Black, new RectangleF(x, y, labelWidth, labelHeight), new StringFormat
                    {
                        Alignment = StringAlignment.Center,
                    });
            }


            textHeight = 14 * dpi;
            x = marginLeft;
            y = y + labelHeight + lineMargin + lineMargin;
            // Each caption/value column gets a third of the row width (76 units), so two columns
            // and the gap between them fit inside it.
            labelWidth = labelWidth / 3;
            labelHeight = 14 * dpi;
            if (_packedOn)
                Print(g, dpi, marginLeft, marginTop, "PACKED ON", DateTime.Now.ToShortDateString(), textHeight, x, y, labelWidth, labelHeight);

            // The best-before column stays in the second slot even when the packed-on column is
            // not printed.
            if (!string.IsNullOrEmpty(_expiryDate))
                Print(g, dpi, marginLeft, marginTop, "BEST BEFORE", _expiryDate, textHeight, x + labelWidth + columnMargin, y, labelWidth, labelHeight);

            using (var b = new Barcode())
            {
                b.IncludeLabel = true;
                b.BarWidth = 2 * dpi;
                b.Height = 70 * dpi;
                b.LabelFont = new Font("Arial", 4 * dpi, FontStyle.Regular);
                using (Image img = b.Encode(TYPE.CODE128B, _productBarcode))
                using (Bitmap img2 = new Bitmap(img))
                {
                    img2.SetResolution(g.DpiX, g.DpiY);
                    // The barcode starts three line margins to the right of the text column and
                    // two line margins below the caption/value row.
                    g.DrawImage(img2, new PointF(x + lineMargin + lineMargin + lineMargin, y + labelHeight + lineMargin + lineMargin));
                }
            }

            _pages--;

            e.HasMorePages = _pages > 0;
        }

        /// <summary>
        /// Draws a regular caption at y and its bold value half a row lower, both left-aligned
        /// within the given width.
        /// </summary>
        private void Print(Graphics g, float scale, float marginLeft, float marginTop, string top, string bottom, float fontSize, float x, float y, float width, float height)
        {
            using (var font = new Font("Arial", fontSize, FontStyle.Regular, GraphicsUnit.Document))
                g.DrawString(top, font,
                    Brushes.Black, new RectangleF(x, y, width, height), new StringFormat
                    {
                        Alignment = StringAlignment.Near,
                    });

            using (var font = new Font("Arial", fontSize, FontStyle.Bold, GraphicsUnit.Document))
                g.DrawString(bottom, font, Brushes.Black,
                    new RectangleF(x, y + height / 2f, width, height), new StringFormat
                    {
                        Alignment = StringAlignment.Near,
                    });
        }

        /// <summary>
        /// Scales the label size up by the DPI factor, then divides it back down when positioning.
        /// As a result, positions are in unscaled units while the bar width, barcode height and
        /// fonts are scaled.
        /// </summary>
        private void PrintModern(PrintPageEventArgs e, int width, int height, int codeHeight)
        {
            var g = e.Graphics;

            var scale = (int)(g.DpiX / 96f);
            width = width * scale;
            height = height * scale;

            using (var b = new Barcode())
            {
                b.IncludeLabel = true;
                b.BarWidth = scale;
                b.Height = codeHeight * scale;
                b.LabelFont = new Font("Arial", 8 * scale, FontStyle.Regular);
                using (Image img = b.Encode(TYPE.CODE39, _productBarcode))
                using (Bitmap img2 = new Bitmap(img))
                {
                    img2.SetResolution(g.DpiX, g.DpiY);
                    // Centres the barcode horizontally and aligns its bottom with the bottom of
                    // the label. For example, width 90 and an image 150 pixels wide at factor 3
                    // give x = 45 - 25 = 20.
                    g.DrawImage(img2, new PointF((width / scale / 2) - (img.Width / scale / 2), (height / scale) - (img.Height / scale)));
                }
            }
            using (var font = new Font("Arial", 16 * scale, FontStyle.Regular, GraphicsUnit.Document))
                g.DrawString(Finance.Format(_productPrice), font, Brushes.Black, new RectangleF(0f, 20f, width / scale, 20f), new StringFormat { Alignment = StringAlignment.Center });
            _pages--;
            e.HasMorePages = _pages > 0;
        }

        /// <summary>
        /// Layout for the older label sizes: a Code39 image stretched to labelWidth x barCodeHeight
        /// at the top-left corner, with the name and price sharing one row below it.
        /// </summary>
        private void PrintOther(PrintPageEventArgs e)
        {
            int xDpi = e.PageSettings.PrinterResolution.X;
            int yDpi = e.PageSettings.PrinterResolution.Y;

            Code39 barCode = null;
            int labelWidth = 300;
            int barCodeHeight = 200;
            int itemHeight = 100;
            int itemTypeTop = 100;
            float itemTypeFontSize = 10;

            switch (_size)
            {
                // Since prime labels are 89d x 39h, SET 99x300px is 33mmX100mm
                case LabelSize.Label39x89:
                    barCodeHeight = 60;
                    labelWidth = 300;
                    itemTypeFontSize = 12;
                    itemHeight = 100;
                    itemTypeTop = 60;
                    barCode = new Code39(_productBarcode, new Code39Settings
                    {
                        DrawText = false,
                        BarCodeHeight = barCodeHeight
                    });
                    break;

                // Since A83 labels are (89, 28), SET 99x300px is 33mmX100mm
                case LabelSize.Label28x89:
                    barCodeHeight = 60;
                    labelWidth = 300;
                    itemTypeFontSize = 11;
                    itemHeight = 80;
                    itemTypeTop = 70;
                    barCode = new Code39(_productBarcode, new Code39Settings
                    {
                        DrawText = false,
                        BarCodeHeight = barCodeHeight
                    });
                    break;

                // Name + Price + Barcode, Len 50mm x Height 10 rolls (which is about 25cm) - 120x300 for 4 to a 50mm roll??
                case LabelSize.Label13x25:
                    barCodeHeight = 27;
                    labelWidth = 100;
                    itemTypeFontSize = 8;
                    itemHeight = 27;
                    itemTypeTop = 30;
                    barCode = new Code39(_productBarcode, new Code39Settings
                    {
                        DrawText = false,
                        BarCodeHeight = barCodeHeight
                    });

                    break;

                // Name + Price + Barcode, small (25d x 25h labels, 75x83 for mini default size)
                case LabelSize.Label25x25:
                    barCodeHeight = 53;
                    labelWidth = 100;
                    itemTypeFontSize = 8;
                    itemHeight = 53;
                    itemTypeTop = 58;
                    barCode = new Code39(_productBarcode, new Code39Settings
                    {
                        DrawText = false,
                        BarCodeHeight = barCodeHeight
                    });
                    break;
            }

            // Sizes without a case leave barCode null, which cancels the print job so nothing is
            // printed.
            if (barCode == null)
            {
                e.Cancel = true;
                return;
            }

            Graphics g = e.Graphics;
            // Passing an explicit width and height stretches the painted barcode to fill that box,
            // whatever its native size.
            g.DrawImage(barCode.Paint(), 0, 0, labelWidth, barCodeHeight);
            g.DrawString(_productName, new Font("Arial", itemTypeFontSize, FontStyle.Regular),
                Brushes.Black, new RectangleF(0, itemTypeTop, labelWidth, itemHeight),
                new StringFormat
                {
                    Alignment = StringAlignment.Near
                });

            // Uses the same rectangle as the name but far alignment, so the price sits at the
            // right end of the name's row. It uses the current culture's "C" currency format
            // rather than Finance.Format.
            g.DrawString(String.Format("{0:C}", _productPrice), new Font("Arial", itemTypeFontSize, FontStyle.Regular),
                Brushes.Black, new RectangleF(0, itemTypeTop, labelWidth, itemHeight),
                new StringFormat
                {
                    Alignment = StringAlignment.Far
                });

            _pages--;

            e.HasMorePages = _pages > 0;
        }
    }
}
