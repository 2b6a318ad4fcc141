/*
 * One payment on a sale: its type, amount, reference and loyalty or gift voucher details. Static
 * factories build common payment types, and ToString gives a display label, with fixed wording for
 * several types.
 */
using System;

namespace ZenbeNia.Public.Model
{
    public class Payment
    {
        public Payment()
        {
            // The loyalty customer id starts at -1 instead of 0, the same value as
            // EntityBase.NoId.
            LoyaltyCustomerId = -1;
        }

        public PaymentType Type { get; set; }
        public decimal Amount { get; set; }
        public const decimal MaxValue = 99999999.99m;

        [Obsolete("Remove this eventually, 2025? We use cash change payment type now!")]
        public decimal CashReturned { get; set; }

        public int LoyaltyCustomerId { get; set; }
        public bool SubtractLoyaltyAmount { get; set; }

        public string GiftVoucherCode { get; set; }
        public string Reference { get; set; }

        public override string ToString()
        {
            switch (Type)
            {
                case PaymentType.GiftVoucher:
                    return "Gift Card";
                case PaymentType.EftposCashOut:
                    return "EFTPOS Cash Out";
                case PaymentType.CashChange:
                    return "Change";
                case PaymentType.CashRounding:
                    return "Cash Rounding";
                case PaymentType.CashTotal:
                    return "Cash Total";
                default:
                    // Other types use the enum name with its first letter upper-cased.
                    // Substring(0, 1) cannot fail here, because an enum's ToString, whether a name
                    // or a number, is never empty.
                    return Type.ToString().Substring(0, 1).ToUpper() + Type.ToString().Substring(1);
            }
        }

        /// <summary>
        /// Objects built here keep LoyaltyCustomerId at -1 from the constructor, and Cash, Account
        /// and Loyalty pass no reference.
        /// </summary>
        public static Payment Create(PaymentType type, decimal amount, string reference = null) =>
            new Payment { Type = type, Amount = amount, Reference = reference };

        public static Payment Cash(decimal amount) => Create(PaymentType.Cash, amount, null);
        public static Payment Eftpos(decimal amount, string reference) => Create(PaymentType.Eftpos, amount, reference);
        public static Payment Account(decimal amount) => Create(PaymentType.Account, amount, null);
        public static Payment Loyalty(decimal amount) => Create(PaymentType.Loyalty, amount, null);
    }
}
