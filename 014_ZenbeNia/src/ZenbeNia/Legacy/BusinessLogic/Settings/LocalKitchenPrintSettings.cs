/*
 * Bit flags for local kitchen printing; OneLineDetails is the only non-zero flag.
 */
using System;

namespace ZenbeNia.Legacy.BusinessLogic.Settings
{
    [Flags]
    public enum LocalKitchenPrintSettings
    {
        None = 0,
        OneLineDetails = 1,
    }
}
