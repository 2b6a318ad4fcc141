/*
 * Prints a gift card slip as HTML. The slip has an optional business logo, a heading with the
 * business name, the balance in bold, and a barcode drawn by BarcodeLib. The barcode is embedded
 * as an inline base64 PNG with its text printed underneath. The buffer is sent to the printer only
 * after all parts are appended.
 */
using ZenbeNia.Api;
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Text;

namespace ZenbeNia.Hardware.ModernPrinting
{
    public static class GiftCardPrinting
    {
        public static void Print(decimal value, string barcode)
        {
            var sb = new StringBuilder();

            ModernPrintingHelpers.AppendBasicStyle(sb);

            // Add Logo
            if (!string.IsNullOrEmpty(ModernReceipt.GetLogoBase64()))
            {
                sb.Append("<div style=\"text-align: center;\"> " +
                          $@"<img class=""logo"" src=""data:image/jpeg;charset=utf-8;base64, {ModernReceipt.GetLogoBase64()}"" style=""max-height: 120px;  max-width: 120px;"" />" +
                          "</div>");
            }

            ModernPrintingHelpers.AppendHtmlNewLine(sb);

            ModernPrintingHelpers.AppendParagraph(sb, $"{BusinessProfile.BusinessName} Gift Card", ModernPrintingFormat.Center);

            ModernPrintingHelpers.AppendHtmlNewLine(sb);
            ModernPrintingHelpers.AppendParagraph(sb, $"Balance {Finance.Format(value)}", ModernPrintingFormat.Bold | ModernPrintingFormat.Center);
            ModernPrintingHelpers.AppendHtmlNewLine(sb);

            var barcodeLib = new BarcodeLib.Barcode();

            // The barcode is encoded as UCC12, black on white, at 290 by 60 pixels, so the barcode
            // string has to be valid for that symbology.
            var img = barcodeLib.Encode(BarcodeLib.TYPE.UCC12, barcode, Color.Black, Color.White, 290, 60);
            sb.Append("<div style=\"text-align: center;\">");
            // The image is written to a memory stream as PNG so it can be inlined as base64
            // without touching disk.
            using (var ms = new System.IO.MemoryStream())
            {
                img.Save(ms, ImageFormat.Png);
                sb.Append($@"<img class=""logo"" src=""data:image/png;charset=utf-8;base64, {Convert.ToBase64String(ms.ToArray())}"" style=""display: block; margin 0 auto;"" />");
            }

            sb.Append("</div>");

            ModernPrintingHelpers.AppendParagraph(sb, barcode, ModernPrintingFormat.Center);
            ModernPrintingHelpers.AppendHtmlNewLine(sb);
            ModernPrintingHelpers.AppendHtmlNewLine(sb);

            ModernPrintingHelpers.SendToPrinterAsync(sb);
        }
    }
}
