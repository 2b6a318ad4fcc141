/*
 * One order line: product id, quantity ordered and arrived, price and notes.
 */
namespace ZenbeNia.Public.Model
{
    public class OrderProduct
    {
        public int Id { get; set; }
        public int ProductId { get; set; }
        public decimal Quantity { get; set; }
        public decimal QuantityArrived { get; set; }
        public decimal Price { get; set; }
        public string Notes { get; set; }
    }
}
