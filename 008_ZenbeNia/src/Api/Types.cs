namespace ZenbeNia.Api.Types
{
    /// <summary>
    /// A price of a product for a customer category, a price tier or a store (IdType says which ItemId is).
    /// </summary>
    public class CustomerCategoryPricing
    {
        public int ItemId { get; set; }
        public int ProductId { get; set; }
        public decimal Price { get; set; }
        public ZenbeNia.Public.Model.ProductAdvancedPricingType IdType { get; set; }
    }

    /// <summary>
    /// The stock of one combination of a product's options: its own code, level and price.
    /// </summary>
    public class StockMatrix
    {
        public int Id { get; set; }
        public int ProductId { get; set; }
        public decimal? PriceOverride { get; set; }
        public decimal Level { get; set; }
        public string Code { get; set; }
        public int[] Options2Ids { get; set; }
    }
}
