/*
 * Asks for sales between two local times. StoreId is nullable and may be left out.
 */
using ZenbeNia.Public.Model.Time;

namespace ZenbeNia.Public.Model.Sales
{
    public class RecallByDateRequest
    {
        public LocalDateTime From { get; set; }
        public LocalDateTime To { get; set; }
        public int? StoreId { get; set; }
    }
}
