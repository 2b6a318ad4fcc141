/*
 * Renders text as a QR, Code 128 or Code 39 bitmap and returns it as an HTML img tag holding a
 * base64 PNG data URI, so receipt HTML carries the image inline.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using BarcodeLib;
using QRCoder;
using ZenbeNia.Public.AppLogic.Hardware.Printing;

namespace ZenbeNia.Windows.Hardware.Printing;

/// <summary>
/// Draws the barcode with BarcodeLib (QR codes with QRCoder) and returns it as an inline PNG image tag for HTML receipts.
/// </summary>
internal class PrinterHtmlBarcodeGenerator : IPrinterHtmlBarcodeGenerator
{
    public string GenerateHtml(HtmlBarcodeSymbology symbology, string barcodeText, int width, int height)
    {
        // For QR the width only sets pixels per module: 330 gives 10, and anything under 66 gives
        // 1. Any other symbology throws NotSupportedException.
        using var image = symbology switch
        {
            HtmlBarcodeSymbology.QR => new QRCode(new QRCodeGenerator().CreateQrCode(barcodeText, QRCodeGenerator.ECCLevel.Q)).GetGraphic(Math.Max(1, width / 33)),
            HtmlBarcodeSymbology.Code128 => new Barcode().Encode(TYPE.CODE128, barcodeText, Color.Black, Color.White, width, height),
            HtmlBarcodeSymbology.Code39 => new Barcode().Encode(TYPE.CODE39, barcodeText, Color.Black, Color.White, width, height),
            _ => throw new NotSupportedException($"Unsupported barcode symbology: {symbology}")
        };
        using var ms = new MemoryStream();
        image.Save(ms, ImageFormat.Png);
        return $"<img src=\"data:image/png;base64,{Convert.ToBase64String(ms.ToArray())}\" alt=\"Barcode\" />";
    }
}
