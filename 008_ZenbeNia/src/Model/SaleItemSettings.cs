using System;

namespace ZenbeNia
{
    /// <summary>
    /// Switches of a sale item (SaleItem.Settings) as the older till names them; the numbers are the shared
    /// model's, and the paid quantity (in hundredths) takes the twelve bits from 4 to 8192.
    /// </summary>
    [Flags]
    public enum SaleItemSettings
    {
        None = 0,
        KitchenPrinted = 1,
        IdVerified = 2,
        CustomerFeedback_Negative = 262144,
        CustomerFeedback_Neutral = 524288,
        CustomerFeedback_Positive = 1048576,
        OrderAtTableLevel = 4194304,
        TokensPrinted = 8388608,
        DineIn = 16777216,
        TakeAway = 33554432,
    }
}
