using ZenbeNia.Public.Model;

namespace ZenbeNia.Public.AppLogic.SaleManager
{
    /// <summary>
    /// Read from the "TakeAwayConfig" extended setting; missing fields keep their defaults.
    /// </summary>
    public class TakeAwayConfig
    {
        public bool DiningChoiceRequired { get; set; }
        public DiningChoice? DefaultDiningChoice { get; set; }
        public bool TakeAwayQueueEnabled { get; set; }
        public bool TakeAwayQueueCustomerDetails { get; set; }
    }
}
