/*
 * Modern invoice switches as bits, with Enabled the only one.
 */
using System;

namespace ZenbeNia.Public.Model.Settings.Model
{
    [Flags]
    public enum ModernInvoiceSettings
    {
        None = 0,
        Enabled = 1
    }
}
