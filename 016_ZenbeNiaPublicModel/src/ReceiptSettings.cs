/*
 * Parts a printed receipt shows, from header details and customer fields to per-item prices and
 * options, each its own bit so any mix fits in one int.
 */
using System;

namespace ZenbeNia.Public.Model
{
    [Flags]
    public enum ReceiptSettings
    {
        None = 0,
        Logo = 1,
        Name = 2,
        Address = 4,
        SubTitle = 8,
        TaxInfo = 16,
        SaleId = 32,
        TimeAndDate = 64,
        SalesPerson = 128,
        Footer = 256,
        Notes = 512,
        CustomerName = 1024, 
        CustomerAddress = 2048,
        CustomerPhone = 4096,
        BusinessPhone = 8192, 
        ItemNotes = 16384,
        ItemCustomerFeedback = 32768,
        /// <summary>
        /// Product name will not be printed in the receipt.
        /// </summary>
        NoProductName = 65536, 
        ProductCode = 131072, 
        ProductSupplierCode = 262144,
        DisableChargeAccountBalance = 524288, 
        DisableLoyaltyBalance = 1048576, 
        ProductPrice = 2097152,
        ProductPriceExclTax = 4194304,
        ItemTotalExclTax = 8388608,
        ItemOptionsAll = 16777216,
        ItemOptionsWithPrice = 33554432,
        ItemOptionsShowPrice = 67108864,
        /// <summary>
        /// ItemConcat holds 2^27, the highest bit used; an int's value bits end at 2^30, so three
        /// more bits fit before the type must widen to long.
        /// </summary>
        ItemConcat = 134217728,
    }

}
