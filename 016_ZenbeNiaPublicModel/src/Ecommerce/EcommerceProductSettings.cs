/*
 * Online switches of a product as bits: SEO address and tax exclusion.
 */
using System;

namespace ZenbeNia.Public.Model.Ecommerce
{
    [Flags]
    public enum EcommerceProductSettings
    {
        None = 0,
        SeoUrl = 1,
        ExcludeTax = 2,
    }
}
