/*
 * Staff booking switches as bits: enabling, several products, choosing staff, and email notices.
 */
using System;

namespace ZenbeNia.Public.Model.Ecommerce
{
    [Flags]
    public enum StaffBookingSettings
    {
        None = 0,
        Enabled = 1,
        MultipleProducts = 2,
        CanChooseStaff = 4,
        EmailStaffNotification = 8,
        EmailCustomerNotification = 16,
    }
}
