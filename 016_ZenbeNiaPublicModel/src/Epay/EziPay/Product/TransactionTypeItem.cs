namespace ZenbeNia.Public.Model.Epay.EziPay.Product
{
    /// <summary>
    /// This is demo model.
    /// Actual properties depends on EFTPOS
    /// </summary>
    public class TransactionTypeItem
    {
        /// <summary>
        /// Denomination
        /// </summary>
        public string Ean { get; set; }
        /// <summary>
        /// Minimum Amount
        /// </summary>
        public string Min { get; set; }
        /// <summary>
        /// Maxiumum Amount
        /// </summary>
        public string Max { get; set; }
        /// <summary>
        /// Public Pin
        /// </summary>
        public string Pin { get; set; }
        /// <summary>
        /// Title
        /// </summary>
        public string Title { get; set; }
        /// <summary>
        /// Value
        /// </summary>
        public string Value { get; set; }
    }
}
