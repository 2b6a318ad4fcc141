/*
 * Bit flags for token text style and alignment, combined with OR; None clears all.
 */
using System;

namespace ZenbeNia.TokenPrinting.Settings
{
    [Flags]
    public enum TokenTextFontFlags
    {
        None = 0,
        Italic = 1 << 0,
        Bold = 1 << 1,
        Underline = 1 << 2,
        RightAlign = 1 << 3,
        CenterAlign = 1 << 4
    }
}
