using ZenbeNia.Public.Model.Time;

namespace ZenbeNia.Public.Model
{
    /// <summary>
    /// One staff action (sign in, drawer opened, price changed...) sent to the back office.
    /// </summary>
    public class StaffEvent
    {
        public int StaffId { get; set; }
        public StaffEventType EventType { get; set; }
        public UtcDateTime Date { get; set; }
        public string Information { get; set; }
    }
}
