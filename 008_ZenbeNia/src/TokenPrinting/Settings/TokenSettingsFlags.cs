/*
 * Bit flags for token printing; Portrait and Landscape are separate bits, so both may be set.
 */
using System;

namespace ZenbeNia.TokenPrinting.Settings
{
    [Flags]
    public enum TokenSettingsFlags
    {
        None = 0,
        TokenForEachQuantity = 1 << 0,
        DebugOutline = 1 << 1,
        Portrait = 1 << 2,
        Landscape = 1 << 3
    }
}
