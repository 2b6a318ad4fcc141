namespace ZenbeNia.Public.Model
{
    /// <summary>
    /// A new retail price for a product, sent to the back office.
    /// </summary>
    public class SetPrice
    {
        public int ProductId { get; set; }
        public decimal Retail { get; set; }
    }
}
