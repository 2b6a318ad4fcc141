/*
 * Each flag value is a distinct bit, so combinations stay separable; for example, Bold | Center
 * equals 3.
 */
using System;

namespace ZenbeNia.Public.Logic.Receipt.Html
{
    [Flags]
    public enum ModernPrintingFormat
    {
        None = 0,
        Bold = 1,
        Center = 2,
        Right = 4,
        Left = 8,
        MarginTop10 = 16
    };


}
