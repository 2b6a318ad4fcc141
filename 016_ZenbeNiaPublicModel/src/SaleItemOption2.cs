namespace ZenbeNia.Public.Model
{
    /// <summary>
    /// One option (ProductOption2Item) chosen for a sale line, with the price it added at the time.
    /// </summary>
    public class SaleItemOption2
    {
        public int OptionId { get; set; }
        public decimal? Price { get; set; }
        public int Quantity { get; set; }
    }
}
