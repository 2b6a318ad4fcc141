using System;

namespace ZenbeNia
{
    /// <summary>
    /// The business's switches as the older till names them. A switch the shared model also has keeps the shared
    /// model's bit (the profile carries those bits); the older till's own switches take bits above them.
    /// </summary>
    [Flags]
    public enum BusinessSettings : long
    {
        None = 0,
        CustomerChargeAccount = 1,
        Tables = 4,
        Calendar = 8,
        TemporaryTables = 32,
        GiftCards = 64,
        NoMarkupCalculator = 128,
        RequireIdAtSale = 256,
        JustParkHospitality = 512,
        ShowHospitalityGuests = 1024,
        PromptForSaleCustomer = 2048,
        TableFeedbackCheck = 4096,
        CustomerFeedback = TableFeedbackCheck,
        CustomerFeedbackValidateOnPayment = 8192,
        Options2 = 16384,
        CustomGridLayout = 131072,
        CalendarModeByTable = 524288,
        DoNotResendEmail = 2097152,
        WeightEmbeddedBarcode = 4194304,
        Vaccination = 16777216,
        AutoHospitalityGuests = 1L << 32,
        NewApiForSales = 1L << 33,
        PriceEmbeddedBarcodeKg = 1L << 34,
    }

    /// <summary>This point's own switches, numbered as BusinessSettings is.</summary>
    [Flags]
    public enum PointSettings : long
    {
        None = 0,
        Pointacular = 1L << 32,
        DisableCashDrawer = 1L << 33,
        DisableCashSales = 1L << 34,
    }

    /// <summary>What a kitchen ticket prints, numbered as BusinessSettings is.</summary>
    [Flags]
    public enum KitchenTicketSettings : long
    {
        None = 0,
        PrintHeaderText = 1,
        PrintTableName = 2,
        PrintStaffName = 4,
        PrintTime = 8,
        PrintPointName = 16,
        QuantityFirst = 32,
        GroupByCategory = 64,
        PrintOrderNotes = 128,
        PrintSaleCode = 256,
        PrintPaidOrUnpaid = 8192,
        PrintItemOnSeparateTicket = 16384,
        PrintOptionsOnSameLine = 32768,
        AlwaysUpperCaseOutput = 131072,
        ItemsOneLine = 1L << 32,
        ItemSpacingSmall = 1L << 33,
        NoAlphaSorting = 1L << 34,
        NoCaps = 1L << 35,
        PrintProductTypesCsv = 1L << 36,
        ShowLineNotesWithoutSetting = 1L << 37,
        SortKitchenTicketsInMenuOrder = 1L << 38,
        SpaceBetweenQuantityAndProduct = 1L << 39,
    }
}
