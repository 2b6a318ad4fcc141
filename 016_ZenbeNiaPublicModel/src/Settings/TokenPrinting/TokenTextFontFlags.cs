/*
 * Text font switches for tokens as bits: style and alignment.
 */
using System;

namespace ZenbeNia.Public.Model.Settings.TokenPrinting
{
    [Flags]
    public enum TokenTextFontFlags
    {
        None = 0,
        Italic = 1,
        Bold = 2,
        Underline = 4,
        RightAlign = 8,
        CenterAlign = 16
    }
}
