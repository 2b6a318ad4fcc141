/*
 * Bit flags choosing which parts of a receipt are printed. Each member is a distinct bit, from 1
 * << 0 up to 1 << 26, so a single value can hold any combination of options, and None means no
 * option is set.
 */
using System;

namespace ZenbeNia.Hardware.ModernPrinting
{
    [Flags]
    public enum ReceiptSettings
    {
        None = 0,
        Logo = 1 << 0,
        Name = 1 << 1,
        Address = 1 << 2,
        SubTitle = 1 << 3,
        TaxInfo = 1 << 4,
        SaleId = 1 << 5,
        TimeAndDate = 1 << 6,
        SalesPerson = 1 << 7,
        Footer = 1 << 8,
        Notes = 1 << 9,
        CustomerName = 1 << 10,
        CustomerAddress = 1 << 11,
        CustomerPhone = 1 << 12,
        BusinessPhone = 1 << 13,
        ItemNotes = 1 << 14,
        ItemCustomerFeedback = 1 << 15,
        NoProductName = 1 << 16,
        ProductCode = 1 << 17,
        ProductSupplierCode = 1 << 18,
        DisableChargeAccountBalance = 1 << 19,
        DisableLoyaltyBalance = 1 << 20,
        ProductPrice = 1 << 21,
        ProductPriceExclTax = 1 << 22,
        ItemTotalExclTax = 1 << 23,
        ItemOptionsAll = 1 << 24,
        ItemOptionsWithPrice = 1 << 25,
        ItemOptionsShowPrice = 1 << 26
    }
}
