/*
 * Button looks for the product grid as bits: rounded and margin.
 */
using System;

namespace ZenbeNia.Public.Model.ProductGrid
{
    [Flags]
    public enum CustomGridButtonSettings
    {
        Rounded = 0b1, Margin = 0b10
    }
}
