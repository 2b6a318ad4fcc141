/*
 * Sale switches as bits; only the printed order number is defined.
 */
using System;

namespace ZenbeNia.Public.Model
{
    [Flags]
    public enum SaleSettings
    {
        None=0,
        PrintedOrderNumber=1
    }
}
