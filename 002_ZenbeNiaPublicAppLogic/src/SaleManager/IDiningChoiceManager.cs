/*
 * DiningChoice is nullable, while SetDiningChoice takes a non-nullable value, so this contract
 * offers no way to clear it. Flags cover enablement, requirement and the takeaway queue, with two
 * change events.
 */
using ZenbeNia.Public.Model;
using System;

namespace ZenbeNia.Public.AppLogic.SaleManager
{
    public interface IDiningChoiceManager
    {
        DiningChoice? DiningChoice { get; }
        bool DiningChoiceEnabled { get; }
        void SetDiningChoice(DiningChoice diningChoice);
        bool Enabled { get; }
        bool DiningChoiceRequired { get; }
        bool TakeAwayQueueEnabled { get; }
        bool TakeAwayQueueCaptureCustomerDetails { get; }

        event EventHandler StateChanged;
        event EventHandler DiningChoiceChanged;
    }
}
