/*
 * One sale found by a recall: its id, its local date and its item count.
 */
using ZenbeNia.Public.Model.Time;

namespace ZenbeNia.Public.Model.Sales
{
    public class SaleRecallItem
    {
        public int SaleId { get; set; }
        public LocalDateTime Date { get; set; }
        public int ItemCount { get; set; }
    }
}
