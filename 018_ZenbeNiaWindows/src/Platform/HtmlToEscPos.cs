/*
 * Renders HTML into printer bytes in three steps. A 1×1 bitmap serves only to measure the laid-out
 * HTML at the given width; a bitmap of the measured size is then drawn into, and
 * ImagePrinting.GetBitmapBytes converts it.
 */
using System.Drawing;
using ZenbeNia.Public.AppLogic.Hardware.Printing;
using ZenbeNia.Windows.Hardware.Printing.Image;
using TheArtOfDev.HtmlRenderer.Core;
using TheArtOfDev.HtmlRenderer.WinForms;

namespace ZenbeNia.Windows.Platform
{
    internal class HtmlToEscPos : IHtmlToEscPos
    {
        public byte[] Generate(string html, int width)
        {
            using var measureImage = new Bitmap(1, 1);

            using var measureGraphics = Graphics.FromImage(measureImage);

            var measurement =
                HtmlRender.MeasureGdiPlus(measureGraphics, html, width, null, null, null);

            // Measured sizes are truncated, so a height of 383.7 pixels becomes 383.
            using var image = new Bitmap((int) measurement.Width, (int) measurement.Height);

            using var graphics = Graphics.FromImage(image);

            HtmlRender.RenderGdiPlus(graphics, html, 0, 0, width, null, null, null);

            return ImagePrinting.GetBitmapBytes(image);
        }
    }
}
