/*
 * Total quantity of one product, by id, in customer sales summaries.
 */
using ZenbeNia.Public.Model.Time;

namespace ZenbeNia.Public.Model.Sales
{
    public class CustomerProductSoldSummaryItem
    {
        public int ProductId { get; set; }
        public decimal Quantity { get; set; }
    }
}
