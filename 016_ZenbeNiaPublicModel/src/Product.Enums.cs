/*
 * Enums for products and their categories: pricing levels, category time switches, discount kinds,
 * a second settings word, stock methods and product kinds.
 */
using System;

namespace ZenbeNia.Public.Model
{
    public enum ProductAdvancedPricingType
    {
        /// <summary>
        /// Counting starts with CustomerCategory at 0, so Price2 is 1, Price3 is 2 and Price4 is 3,
        /// one below the digit in each name.
        /// </summary>
        CustomerCategory = 0, Price2 = 1, Price3 = 2, Price4 = 3, Store = 4,Membership = 5
    }
    [Flags]
    public enum ProductCategorySettings
    {
        None = 0,
        Unused = 1,
        UsesStartTime = 2,
        UsesFinishTime = 4
    }
    public enum ProductCategoryType
    {
        Normal=0,
        Epay=1,
        ///<summary> <b>All ProductCategory of this Type is only for display grouping</b> </summary>
        XchangeIT=5
    }
    /// <summary>
    /// Percent to AmountForX take the counts 0 to 3, while IsAnyXForYDiscount and the members after
    /// it each hold a bit of their own.
    /// </summary>
    [Flags]
    public enum ProductDiscountType
    {
        Percent = 0, 
        Dollar = 1, 
        XForY = 2, 
        AmountForX=3,
        /// <summary>
        /// (Also called Sale Percent) 
        /// </summary>
        IsAnyXForYDiscount=4,
        PriceOverridden=8,
        WholesalePrice=16,
        None=32
    }
    /// <summary>
    /// A 64-bit set. From UseMilligram at 1L &lt;&lt; 31 onward the values exceed a 32-bit int, so
    /// storage that keeps fewer bits loses them; 1L &lt;&lt; 32 is 4294967296.
    /// </summary>
    [Flags]
    public enum ProductSettings2 : long
    {
        None = 0,
        AskForNotes = 1,
        NonRevenue = 2,
        KitchenOrderAuxiliary4 = 4,
        Course1 = 8,
        Course2 = 16,
        Course3 = 32,
        Course4 = 64,
        Prompt = 128,
        NotDisplaySurchargeOnReceipt = 256,
        ExcludeFromOnlineStoreAndApiSales = 512,
        ShowOnlyInCustomerPortal = 1024,
        IsDonationProduct = 2048,
        CanSetZeroPrice = 4096,
        Priced = 8192,
        ProductIsDepartment = 16384,
        PrinterNotesDepartment = 32768,
        ComplimentaryItem = 65536,
        UseModifiers = 131072,
        KitchenNotesOnly = 262144,
        ShowPrinterNotes = 524288,
        ComplimentaryForAllCustomers = 1048576,
        HIDE_QUANTITY_WHEN_FREE = 2097152,
        MenuTitleNoPrice = 4194304,
        NotesUsageAsMessage = 8388608,
        ProductIsWeightAndPriceProduct = 16777216,
        ChoseInMultipleCourses = 1L << 25,
        AutoSetMacDealsGiftCard = 1L << 26,
        DisableAcceptAndPrintButton = 1L << 27,
        DisableShippingMethod = 1L << 28,
        EanName = 1L << 29,
        NoNotes = 1L << 30,
        UseMilligram = 1L << 31,
        UseMilliLiter = 1L << 32,
        SecondDisplayExcluded = 1L << 33,
    }

    public enum ProductStockMethods
    {
        Counted=0,
        Serialized=1,
        /// <summary>
        /// Matrix has no number written, so it takes 2, the next after Serialized.
        /// </summary>
        Matrix 
    }
    /// <summary>
    /// XchangeIT is 5, the same number as ProductCategoryType.XchangeIT.
    /// </summary>
    public enum ProductType
    {
        /// <summary>
        /// This is not the option class Product.ProductType nested in the ZenbeNia namespace's
        /// Product; this enum holds a product's kind as a number.
        /// </summary>
        Product = 0,
        Epay = 1,
        CardSurcharge=2,
        EpayEpay=3,
        EziPay=4,
        ///<summary>Exchange-IT Only</summary>
        XchangeIT = 5,
        MembershipProducts=6,
        Menu=7,
        QuantityCalculated2=8,
        SoftkeyHistory=9,
        OrderEntryKeyboard=10,
        PaymentSectionTab=11,
        Charge=12,
        Service=13,
        Tab=14,
        Card=15,
        Food=16,
        Picture=17,
        Ingredient=18
    }

}
