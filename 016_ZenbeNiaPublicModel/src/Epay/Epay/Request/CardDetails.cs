namespace ZenbeNia.Public.Model.Epay.Epay.Request
{
    /// <summary>
    /// In case of GV product
    /// </summary>
    public class CardDetails
    {
        /// <summary>
        /// Card number sent when the product needs a card, such as gift vouchers.
        /// </summary>
        public string PAN { get; set; }
    }
}
