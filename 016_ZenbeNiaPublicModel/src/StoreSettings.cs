/*
 * Store switches as bits; only ReceiptUseStoreName is defined.
 */
using System;

namespace ZenbeNia.Public.Model
{
    [Flags]
    public enum StoreSettings
    {
        None = 0,
        ReceiptUseStoreName = 1
    }
}
