/*
 * Business-wide switches stored as bits of one 64-bit number. A business's value is the OR of the
 * members it turns on, and a member is tested by ANDing with its bit; for example, Tables |
 * Calendar is 12.
 */
using System;

namespace ZenbeNia.Public.Model
{
    /// <summary>
    /// Each member is its own power of two. Obsolete members keep their bits so old stored values
    /// still decode.
    /// </summary>
    [Flags]
    public enum BusinessSettings : long
    {
        None = 0,
        CustomerChargeAccount = 1,
        [Obsolete]
        EmailReceipts = 2,
        Tables = 4,
        Calendar = 8,
        [Obsolete]
        WebSales = 16,
        TemporaryTables = 32,
        GiftCards = 64,
        NoMarkupCalculator = 128,
        AskForIDOnScan = 256,
        AlwaysParkTables = 512,
        TableCaptureGuests = 1024,
        SaleRequiresCustomer = 2048,
        CustomerFeedback = 4096,
        CustomerFeedbackValidateOnPayment = 8192,
        Options2 = 16384,
        RestrictCustomersToStore = 32768,
        DisableWebSales = 65536,
        DisableAutoProductGrid = 131072,
        CalendarModeByStaff = 262144,
        CalendarModeByTable = 524288,
        ReportSeparateProductOptions = 1048576,
        DisableAutoEmail = 2097152,
        WeightEmbeddedBarcode = 4194304,
        ProductCostExcludesTax = 8388608,
        [Obsolete]
        VaccinationStatus = 16777216,
        DisableProductButtonImages = 33554432,
        MultiStore = 67108864,
        AllowSetPriceIfZero = 134217728,
        CombineItems = 268435456,
        CashdrawerShowStoreName = 536870912,
        ButtonToAddNewRowsOfAnyItemToSales = 1073741824,
        /// <summary>
        /// From here the bits pass 2^30, so they are written as long shifts (1L &lt;&lt; 31 is
        /// 2147483648). Keeping the value in a 32-bit int would drop this flag and every later one.
        /// </summary>
        HideTablesFromRegister = 1L << 31,
        AskEmailAfterComplete = 1L << 32,
        ContactsAreCustomers = 1L << 33,
        EnablePriceGroupLookup = 1L << 34,
        ShowCustomerMemberships = 1L << 35,
        ShowProductCode = 1L << 36,
        CustomerPriceLevel = 1L << 37
    }
}
