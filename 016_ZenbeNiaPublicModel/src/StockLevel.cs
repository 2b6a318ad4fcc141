namespace ZenbeNia.Public.Model
{
    /// <summary>
    /// How much of a product one store holds.
    /// </summary>
    public class StockLevel
    {
        public int StoreId { get; set; }
        public decimal Amount { get; set; }
    }
}
