/*
 * A product's booking switches as bits: whether booking is on, and which emails go out.
 */
using System;

namespace ZenbeNia.Public.Model.Ecommerce
{
    [Flags]
    public enum ProductBookingSettings
    {
        None = 0,
        Enabled = 1,
        EmailCustomerNew = 2,
        EmailCustomerAccepted = 4,
        EmailCustomerRejected = 8,
        EmailMeNewEnabled = 16
    }
}
