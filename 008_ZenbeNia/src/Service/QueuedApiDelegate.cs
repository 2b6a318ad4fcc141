/*
 * Each method wraps its arguments in a request model, or passes a model through, and hands it to
 * Sync.Push along with a controller route. Nothing is sent here: the call returns once the item is
 * written to disk and queued. Sync.Push swallows its own exceptions, so callers get no sign of
 * success or failure.
 */
#region Using Directives

using ZenbeNia.Public.Model;
using ZenbeNia.Public.Model.CashDrawer;

#endregion

namespace ZenbeNia.Service
{
    ///<summary>
    ///  Sends calls through the Sync queue, which keeps them on the disk until they are sent
    /// </summary>
    public static class QueuedApiDelegate
    {
        public static void EmailReceipt(string email, string receipt)
        {
            Sync.Push("Sale/EmailReceipt",
                      new EmailReceipt()
                          {
                              Email = email,
                              Receipt = receipt
                          });
        }

        public static void EmailHtmlReceipt(string email, string htmlReceipt)
        {
            // Uses the same EmailReceipt model as EmailReceipt, with the HTML text in Receipt and
            // a different route.
            Sync.Push("Sale/EmailReceiptHtml",
                      new EmailReceipt()
                          {
                              Email = email,
                              Receipt = htmlReceipt
                          });
        }

        public static void CashDrawerStartingBalance(StartingBalance startingBalance)
        {
            // Model objects are passed through unchanged and serialized inside Sync.Push.
            Sync.Push("CashDrawer/StartingBalance", startingBalance);
        }

        public static void PointInfo(PointInfo pointInfo)
        {
            Sync.Push("Generic/PointInfo", pointInfo); 
        }

        public static void CashWithdrawal(CashWithdrawal cashWithdrawal)
        {
            Sync.Push("CashDrawer/CashWithdrawal", cashWithdrawal); 
        }

        public static void StaffEvent(StaffEvent staffEvent)
        {
            Sync.Push("Staff/Event", staffEvent); 
        }

        public static void PayChargeAccount(int customerId, decimal amount)
        {
            Sync.Push("Customer/PayChargeAccount",
                      new PayChargeAccount
                          {
                              CustomerId = customerId,
                              Amount = amount
                          });
        }
   }
}
