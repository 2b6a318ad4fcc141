/*
 * Register actions that may each require permission, one bit apiece so any set fits in one int;
 * Refund is 1024.
 */
using System;

namespace ZenbeNia.Public.Model
{
    [Flags]
    public enum PointRequiredPermissions
    {
        None = 0,
        ChangePrice = 1,
        ChangeQuantity = 2,
        DiscardSale = 4,
        RemoveItem = 8,
        RemovePayment = 16,
        ItemDiscount = 32,
        SaleDiscount = 64,
        RegisterSettings = 128,
        ForgetStore = 256,
        OpenCashDrawer = 512,
        Refund=1024
    }
}
