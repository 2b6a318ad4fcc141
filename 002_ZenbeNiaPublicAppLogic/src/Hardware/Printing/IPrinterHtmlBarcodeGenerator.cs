/*
 * Returns an HTML string for a barcode from its symbology, text, width and height.
 */
namespace ZenbeNia.Public.AppLogic.Hardware.Printing
{
    public interface IPrinterHtmlBarcodeGenerator
    {
        string GenerateHtml(HtmlBarcodeSymbology symbology, string barcodeText, int width, int height);
    }
}
