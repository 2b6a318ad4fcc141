/*
 * Per-register switches as bits. Most turn a feature off, while AllowDiscount and
 * AllowUnlockTables turn one on; None sets no switch at all.
 */
using System;

namespace ZenbeNia.Public.Model
{
    [Flags]
    public enum PointSettings
    {
        None = 0,
        DisablePayment = 1,
        DisableOpenCloseRegister = 2,
        DisablePark = 4,
        DisableRecall = 8,
        DisableTableUnlock = 16,
        DisableNotes = 32,
        DisablePrintReceipt = 64,
        DisableEmailReceipt = 128,
        DisableItemPriceChange = 256,
        DisableItemDiscountChange = 512,
        DisableAddDiscount = 1024,
        AllowDiscount = 2048,
        AllowUnlockTables = 4096,
        DisableHtmlReceipt = 8192
    }
}
