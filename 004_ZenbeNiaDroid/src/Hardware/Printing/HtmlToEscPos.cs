/*
 * Renders HTML to a bitmap of the given width with the Html2Bitmap library, using the current view
 * as context. It then encodes the bitmap to ESC/POS raster bytes without resizing, so the output
 * keeps the caller's width.
 */
using Android.Content;
using Android.Graphics;
using ZenbeNia.Public.AppLogic;
using ZenbeNia.Public.AppLogic.Hardware.Printing;
using Com.Izettle.Html2bitmap;
using Com.Izettle.Html2bitmap.Content;
using ZenbeNia.Droid.Views.Framework;

namespace ZenbeNia.Droid.Hardware.Printing;

class HtmlToEscPos : IHtmlToEscPos
{
    public byte[] Generate(string html, int width)
    {
        var builder = new Html2Bitmap.Builder();
        builder.SetContext(ViewBase.Current);
        builder.SetContent(WebViewContent.Html(html));
        builder.SetBitmapWidth(width);
        var html2Bitmap = builder.Build();
        // The rendered bitmap is disposed once its bytes have been encoded.
        using (var bitmap = html2Bitmap.Bitmap)
        {
            var encoder = new EscPosImageEncoder();
            return encoder.BitmapToBytesNoResize(bitmap);
        }
    }
}
