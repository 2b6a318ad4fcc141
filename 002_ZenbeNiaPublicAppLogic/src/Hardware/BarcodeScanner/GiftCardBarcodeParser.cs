/*
 * Splits a gift card barcode into an EAN and a PAN by its length: 32 characters give a
 * 13-character EAN and the 19 that follow; 30 characters give the first 11 plus a computed check
 * digit and everything from index 14 on.
 */
using ZenbeNia.Public.AppLogic.Barcode;

namespace ZenbeNia.Public.AppLogic.Hardware.BarcodeScanner;

internal static class GiftCardBarcodeParser
{
    public static bool TryParse(string barcode, out string? ean, out string? pan)
    {
        if (barcode.Length == 32)
        {
            ean = barcode.Substring(0, 13);
            pan = barcode.Substring(ean.Length);
            return true;
        }

        if (barcode.Length == 30)
        {
            ean = CheckDigit.AddCheckDigit(barcode.Substring(0, 11));
            pan = barcode.Substring(14);
            return true;
        }

        ean = null;
        pan = null;
        return false;
    }
}
