/*
 * Describes one element drawn on a token. It is a barcode when Barcode is set, a logo when only
 * Logo is set, and plain text otherwise. X, Y, W and H give its box, and Rotate turns it in
 * degrees about (X, Y).
 */
namespace ZenbeNia.TokenPrinting.Settings
{
    public class TokenTextSettings
    {
        public string Text { get; set; }
        public int? FontSize { get; set; }
        public string FontName { get; set; }
        public TokenTextFontFlags FontStyle { get; set; }
        public int X { get; set; }
        public int Y { get; set; }
        public int W { get; set; }
        public int H { get; set; }
        public int Rotate { get; set; }

        public bool Barcode { get; set; }
        public TokenTextBarcodeType BarcodeType { get; set; } = TokenTextBarcodeType.Interleaved2of5;
        public bool BarcodeIncludeLabel { get; set; }
        public int BarWidth { get; set; } = 1;
        public bool BarWidthScale { get; set; } = true;
        public bool AutoCenterBarcode { get; set; } = true;

        public bool Logo { get; set; }
    }
}
