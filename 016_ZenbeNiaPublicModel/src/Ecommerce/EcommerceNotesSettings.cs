/*
 * Where online orders take notes, per item or per sale, as bits that can combine.
 */
using System;

namespace ZenbeNia.Public.Model.Ecommerce
{
    [Flags]
    public enum EcommerceNotesSettings
    {
        None = 0,
        ItemNotes = 1,
        SaleNotes = 2
    }
}
