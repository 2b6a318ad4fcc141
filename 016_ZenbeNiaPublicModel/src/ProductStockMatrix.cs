/*
 * Stock level, an optional price override and a code for one product, tied to the option item ids
 * listed in Option2Ids.
 */
namespace ZenbeNia.Public.Model
{
    public class ProductStockMatrix : EntityBase
    {
        public ProductStockMatrix(int id) : base(id)
        {
        }
        public int ProductId { get; set; }
        public int[] Option2Ids { get; set; }
        public decimal StockLevel { get; set; }
        public decimal? PriceOverride { get; set; }
        public string Code { get; set; }
    }
}
