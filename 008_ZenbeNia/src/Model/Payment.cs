namespace ZenbeNia
{
    /// <summary>
    /// One payment of the older till's sale; Type is the XML API's name of the method ("cash", "eftpos",
    /// "account", "wtf" for a gift voucher, ...).
    /// </summary>
    public class Payment
    {
        public string Type { get; set; }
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
