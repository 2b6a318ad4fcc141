/*
 * Order events a customer may be told of, each a bit so several combine in one value.
 */
using System;

namespace ZenbeNia.Public.Model.Ecommerce
{
    [Flags]
    public enum CustomerOrderNotifications
    {
        None = 0,
        New = 1,
        Accepted = 2,
        Rejected = 4,
        Completed = 8,
        ReadyForPickup = 16,
        Shipped = 32,
        Reschedule = 64,
    }
}
