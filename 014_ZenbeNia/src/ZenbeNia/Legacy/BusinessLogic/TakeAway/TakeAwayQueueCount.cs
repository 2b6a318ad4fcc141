/*
 * The active queue size, plus how many items are in Warning and in Danger.
 */
namespace ZenbeNia.Legacy.BusinessLogic.TakeAway
{
    public class TakeAwayQueueCount
    {
        public int Active { get; internal set; }
        public int Warning { get; internal set; }
        public int Danger { get; internal set; }
    }
}
