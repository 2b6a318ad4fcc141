/*
 * Token printing switches as bits, covering orientation, debug outline and printing per quantity.
 */
using System;

namespace ZenbeNia.Public.Model.Settings.TokenPrinting
{
    [Flags]
    public enum TokenSettingsFlags
    {
        None = 0,
        TokenForEachQuantity =1,
        DebugOutline = 2,
        Portrait=4,
        Landscape=8,
        PrintSettingsOnAnyError=16,
    }
}
