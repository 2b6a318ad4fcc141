/*
 * Bit flags for printed line formatting; each member is one bit, so styles combine with OR.
 */
using System;

namespace ZenbeNia.Hardware.ModernPrinting
{
    [Flags]
    public enum ModernPrintingFormat
    {
        None = 0,
        Bold = 1 << 0,
        Center = 1 << 1,
        Right = 1 << 2,
        Left = 1 << 3,
        MarginTop10 = 1 << 4
    }
}
