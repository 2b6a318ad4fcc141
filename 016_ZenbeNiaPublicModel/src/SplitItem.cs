namespace ZenbeNia.Public.Model
{
    /// <summary>
    /// The part of a sale line paid in one split-by-items payment: how many, at what price.
    /// </summary>
    public class SplitItem
    {
        public SaleItem Item { get; set; }
        public decimal SplitQuantity { get; set; }
        public decimal SplitPrice { get; set; }
    }
}
