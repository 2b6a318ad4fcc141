/*
 * Request data for adding an amount of stock for one product at one store.
 */
using ZenbeNia.Public.Model;

namespace ZenbeNia.Public.Model
{
    public class AddStock
    {
        public int ProductId { get; set; }

        public int StoreId { get; set; }

        public decimal Amount { get; set; }
    }
}
