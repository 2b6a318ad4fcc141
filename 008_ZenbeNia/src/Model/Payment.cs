namespace ZenbeNia
{
    /// <summary>
    /// One payment of the older till's sale; Type is the XML API's name of the method ("cash", "eftpos",
    /// "account", "wtf" for a gift voucher, ...).
    /// </summary>
    public class Payment
    {
        public static Payment Cash(decimal amount) => new Payment { Type = "cash", Amount = amount };

        public static Payment Cash(decimal amount, decimal change) => new Payment { Type = "cash", Amount = amount, Change = change };

        public string Type { get; set; }

        /// <summary>Cash handed out with an eftpos payment.</summary>
        public decimal CashOut { get; set; }

        /// <summary>Set on a payment that paid for items split off the sale.</summary>
        public bool WasSplitItem { get; set; }

        /// <summary>The method as the receipt and the screens name it.</summary>
        public string TypeText
        {
            get
            {
                switch (Type)
                {
                    case "cash": return "Cash";
                    case "eftpos": return "Eftpos";
                    case "cashout": return "Cash Out";
                    case "account": return "Account";
                    case "loyalty": return "Loyalty";
                    case "wtf": return "Gift Voucher";
                    case "bank": return "Bank";
                    case "custom": return BusinessProfile.CustomPaymentName;
                    case "custom2": return BusinessProfile.CustomPayment2Name;
                    case "custom3": return BusinessProfile.CustomPayment3Name;
                    default: return Type;
                }
            }
        }
        public decimal Amount { get; set; }
        public decimal Change { get; set; }

        /// <summary>
        /// For a loyalty payment: the customer whose loyalty dollars pay, and whether they are taken off.
        /// </summary>
        public int? LoyaltyCustomerID { get; set; }
        public bool SubtractLoyaltyAmount { get; set; }

        /// <summary>
        /// For a gift voucher payment: the voucher's code.
        /// </summary>
        public string GiftVoucherCode { get; set; }
    }
}
