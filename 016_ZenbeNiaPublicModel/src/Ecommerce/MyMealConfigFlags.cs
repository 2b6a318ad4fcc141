/*
 * Switches for ordering and paying from tables, as bits that can combine.
 */
using System;

namespace ZenbeNia.Public.Model.Ecommerce
{
    [Flags]
    public enum MyMealConfigFlags
    {
        None = 0,
        OrdersDisabled = 1,
        AllowTableOrders = 2, 
        AllowManualTableSelection = 4,
        AllowPayLater = 8
    }
}
