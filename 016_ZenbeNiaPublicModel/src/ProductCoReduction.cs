/*
 * Pairs a product id with a reduce-by amount and a reduced quantity.
 */
namespace ZenbeNia.Public.Model
{
    public class ProductCoReduction
    {
        public int ProductId { get; set; }
        public decimal ReduceBy { get; set; }
        public decimal ReducedQuantity { get; set; }
    }
}
