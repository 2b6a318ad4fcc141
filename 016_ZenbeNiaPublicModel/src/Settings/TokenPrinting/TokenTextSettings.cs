/*
 * Layout of one token text element: position and size, rotation, font, and whether it prints as a
 * logo or a barcode. Barcodes default to Interleaved2of5 with bar width 1, with scaling and auto
 * centering on. FontSize is nullable, unlike the other numbers.
 */
namespace ZenbeNia.Public.Model.Settings.TokenPrinting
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
        public bool BarcodeIncludeLabel { get; set; }
        public bool Logo { get; set; }
        public TokenTextBarcodeType BarcodeType { get; set; } = TokenTextBarcodeType.Interleaved2of5;
        public int BarWidth { get; set; } = 1;
        public bool BarWidthScale { get; set; } = true;
        public bool AutoCenterBarcode { get; set; } = true;
    }
}
