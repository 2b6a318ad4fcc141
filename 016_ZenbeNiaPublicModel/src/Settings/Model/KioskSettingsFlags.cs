/*
 * Kiosk switches as bits: order numbers, customer name and printing non-kitchen items.
 */
using System;

namespace ZenbeNia.Public.Model.Settings.Model
{
    [Flags]
    public enum KioskSettingsFlags
    {
        None = 0,
        OrderNumbers = 1,
        CustomerName = 2,
        PrintNonKitchenItems = 4
    }
}
