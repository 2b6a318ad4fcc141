/*
 * A snapshot of the active queue and the archived take-away items.
 */
namespace ZenbeNia.Legacy.BusinessLogic.TakeAway
{
    public class TakeAwayItems
    {
        public TakeAwayItem[] Active { get; set; }
        public TakeAwayItem[] Archived { get; set; }
    }
}
