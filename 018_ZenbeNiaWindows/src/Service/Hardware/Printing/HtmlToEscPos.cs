/*
 * Turns HTML into printer bytes by laying it out at the given width, drawing it onto a bitmap of
 * the measured size and passing that bitmap to ImagePrinting.
 */
using System.Drawing;

using ZenbeNia.Public.AppLogic.Hardware.Printing;

using TheArtOfDev.HtmlRenderer.WinForms;

namespace ZenbeNia.Windows.Service.Hardware.Printing
{
	internal class HtmlToEscPos : IHtmlToEscPos
	{
		public byte[] Generate(string html, int width)
		{
			using var tempBitmap = new Bitmap(1, 1);
			using var tempGraphics = Graphics.FromImage(tempBitmap);
			// The 1x1 bitmap only supplies a Graphics for measuring; a measured size of 383.7 by
			// 120.4 becomes a 383 by 120 bitmap.
			var size = HtmlRender.MeasureGdiPlus(tempGraphics, html, width);

			using var bitmap = new Bitmap((int)size.Width, (int)size.Height);
			using var g = Graphics.FromImage(bitmap);
			HtmlRender.RenderGdiPlus(g, html, 0, 0, width);

			return ImagePrinting.GetBitmapBytes(bitmap);
		}
	}
}
