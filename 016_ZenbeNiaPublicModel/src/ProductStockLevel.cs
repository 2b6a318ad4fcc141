/*
 * Stock for one product and code: the main store's quantity plus levels for the other stores.
 */
namespace ZenbeNia.Public.Model
{
    public class ProductStockLevel
    {
        public int Id { get; set; }
        public string Code { get; set; }
        public decimal MainStore { get; set; }
        public StockLevel[] OtherStores { get; set; }
    }
}
