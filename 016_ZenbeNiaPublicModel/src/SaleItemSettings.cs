using System;
using System.Text.Json.Serialization;

namespace ZenbeNia.Public.Model
{
    /// <summary>
    /// There is no None member; 0 means no bits are set.
    /// </summary>
    [Flags]
    public enum SaleItemSettings : long
    {
        HasPrinted = 1,
        IdVerified = 2,

        /// <summary>
        /// PaidBit1 to PaidBit12 are twelve consecutive bits, from 4 through 8192.
        /// </summary>
        PaidBit1 = 4,
        PaidBit2 = 8,
        PaidBit3 = 16,
        PaidBit4 = 32,
        PaidBit5 = 64,
        PaidBit6 = 128,

        PaidBit7=256,
        PaidBit8=512,
        PaidBit9=1024,
        PaidBit10=2048,
        PaidBit11=4096,
        PaidBit12=8192,

        /// <summary>
        /// Kitchen printouts can be grouped by these flags
        /// </summary>
        Course1 = 16384,
        Course2 = 32768,
        Course3 = 65536,
        Course4 = 131072,

        NegativeFeedback = 262144,
        NeutralFeedback = 524288,
        PositiveFeedback = 1048576,

        /// <summary>
        /// This item has been feedback by a member of the customer service team
        /// </summary>
        FeedbackConfirmed=2097152,
        [Obsolete("Unused, reuse?")]
        PartiallyRefunded=4194304,

        TokenPrinted=8388608,
        /// <summary>
        /// DineIn and TakeAway are separate bits, and the type does not stop both being set.
        /// </summary>
        DineIn=16777216,
        TakeAway=33554432,
        Refunded=67108864,
        IgnoreSaleDiscount=134217728,
        Discounted=268435456,
        Activated=536870912,
        ActivationFailed=1073741824,
        IsExchange=1L << 31,
        /// <summary>
        /// Takes the bit of the unused PartiallyRefunded.
        /// </summary>
        HandledRecommendations=4194304,
        DontReportComponents=1L << 32
    }
}
