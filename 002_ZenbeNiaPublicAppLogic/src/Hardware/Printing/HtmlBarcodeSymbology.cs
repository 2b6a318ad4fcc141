/*
 * Lists three barcode symbologies; Code39 is 0 and so the default value.
 */
namespace ZenbeNia.Public.AppLogic.Hardware.Printing
{
    public enum HtmlBarcodeSymbology
    {
        Code39,
        Code128,
        QR
    }
}
