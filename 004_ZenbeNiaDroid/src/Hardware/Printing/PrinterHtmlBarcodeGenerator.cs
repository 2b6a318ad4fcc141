/*
 * Builds an HTML img tag showing a barcode. ZXing draws the text as a bitmap of the requested size
 * in the chosen symbology. The bitmap is compressed to PNG and embedded as a base64 data URI, so
 * the HTML carries the image inline and needs no separate file.
 */
using System;
using System.IO;
using Android.Graphics;
using ZenbeNia.Public.AppLogic.Hardware.Printing;
using ZXing;
using ZXing.Common;
using ZXing.Mobile;

namespace ZenbeNia.Droid.Hardware.Printing;

class PrinterHtmlBarcodeGenerator : IPrinterHtmlBarcodeGenerator
{
    public string GenerateHtml(HtmlBarcodeSymbology symbology, string barcodeText, int width, int height)
    {
        var writer = new BarcodeWriter
        {
            Format = ConvertSymbology(symbology),
            Options = new EncodingOptions
            {
                Width = width,
                Height = height
            }
        };

        // Generate barcode as Bitmap
        using (var barcodeBitmap = writer.Write(barcodeText))
        {
            // Convert Bitmap to PNG base64 string
            using (var ms = new MemoryStream())
            {
                // PNG is lossless, so the quality value of 100 does not change the pixels.
                barcodeBitmap.Compress(Bitmap.CompressFormat.Png, 100, ms);
                var base64 = Convert.ToBase64String(ms.ToArray());
                // Embed as HTML <img> tag
                return $"<img src=\"data:image/png;base64,{base64}\" alt=\"Barcode\" />";
            }
        }
    }

    /// <summary>
    /// Only Code 128, Code 39 and QR are mapped. Any other symbology throws NotSupportedException,
    /// which reaches the caller of GenerateHtml before any bitmap is made.
    /// </summary>
    private static BarcodeFormat ConvertSymbology(HtmlBarcodeSymbology symbology)
    {
        return symbology switch
        {
            HtmlBarcodeSymbology.Code128 => BarcodeFormat.CODE_128,
            HtmlBarcodeSymbology.Code39 => BarcodeFormat.CODE_39,
            HtmlBarcodeSymbology.QR => BarcodeFormat.QR_CODE,
            _ => throw new NotSupportedException($"Unsupported barcode symbology: {symbology}")
        };
    }
}
