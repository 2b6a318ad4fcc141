namespace ZenbeNia.Public.Model.Settings.TokenPrinting
{
    /// <summary>
    /// Barcode symbology of a token's barcode. The numbers are those of the barcode drawer's own
    /// types, which converts the unnamed ones by number.
    /// </summary>
    public enum TokenTextBarcodeType
    {
        UPCA = 1,
        Interleaved2of5 = 7,
        CODE39 = 13,
        CODE39Extended = 14,
        CODE39_Mod43 = 15,
        CODE128 = 31,
        CODE128A = 32,
        CODE128B = 33,
        CODE128C = 34,
        CODE93 = 36
    }
}
