/*
 * Take-away settings, which TakeAwayManager parses from the TakeAwayConfig JSON extended setting.
 */
namespace ZenbeNia.Legacy.BusinessLogic.TakeAway
{
    public class TakeAwayConfig
    {
        public bool DiningChoiceRequired { get; set; }
        public DiningChoice? DefaultDiningChoice { get; set; }
        public string[] DeliveryServices { get; set; }
        public bool OrderNumbersEnabled { get; set; }
    }
}
