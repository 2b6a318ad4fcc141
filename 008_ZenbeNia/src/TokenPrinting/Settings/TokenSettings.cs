using ZenbeNia.Public.Model.Settings.TokenPrinting;

namespace ZenbeNia.TokenPrinting.Settings
{
    /// <summary>
    /// Deserialized from the TokenPrinting extended setting.
    /// </summary>
    public class TokenSettings
    {
        /// <summary>
        /// List of products that token printing is applied to.
        /// </summary>
        public long[] ProductIds { get; set; }
        /// <summary>
        /// Bit flags; HasSetting tests one flag against this value.
        /// </summary>
        public TokenSettingsFlags Settings { get; set; }
        public TokenTextSettings[] Text { get; set; }

        public bool HasSetting(TokenSettingsFlags setting) => Settings.HasFlag(setting);
    }

    /// <summary>
    /// One text, barcode or logo element placed on a token. X, Y, W and H are in the drawing units
    /// of the print graphics.
    /// </summary>
    public class TokenTextSettings
    {
        public string Text { get; set; }
        public int? FontSize { get; set; }
        public string FontName { get; set; }
        /// <summary>
        /// Font style (italic, bold etc) for text on token printing.
        /// </summary>
        public TokenTextFontFlags FontStyle { get; set; }

        /// <summary>
        /// X position of text on token to draw. Note that negative value will be counted from the right.
        /// </summary>
        public int X { get; set; }
        /// <summary>
        /// Y position of text on token to draw. Note that negative value will be counted from the bottom.
        /// </summary>
        public int Y { get; set; }
        /// <summary>
        /// Width of the area to draw the text in. Note that zero or negative value will extend area from x+y to the right edge respected.
        /// </summary>
        public int W { get; set; }
        /// <summary>
        /// Height of the area to draw the text in. Note that zero or negative value will extend area from x+y to the bottom edge respected.
        /// </summary>
        public int H { get; set; }
        /// <summary>
        /// Text rotation by deggrees.
        /// </summary>
        public int Rotate { get; set; }

        public bool Barcode { get; set; }
        public bool BarcodeIncludeLabel { get; set; }
        /// <summary>
        /// Default bar width is 1 and, unless BarWidthScale is switched off, it is meant to scale
        /// with the printer resolution.
        /// </summary>
        public int BarWidth { get; set; } = 1;
        public bool BarWidthScale { get; set; } = true;
        public bool AutoCenterBarcode { get; set; } = true;
        public TokenTextBarcodeType BarcodeType { get; set; } = TokenTextBarcodeType.Interleaved2of5;
        public bool Logo { get; set; }
    }
}
