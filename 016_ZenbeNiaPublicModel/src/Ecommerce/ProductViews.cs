/*
 * Ways products can be shown, grid and list, as bits so both can be on.
 */
using System;

namespace ZenbeNia.Public.Model.Ecommerce
{
    [Flags]
    public enum ProductViews
    {
        None = 0,
        Grid = 1,
        List = 2
    }
}
