/*
 * Starts a sale whose kind depends on the purchase and cash-out amounts, and reports the cash-out
 * separately on approval. Result amounts come from the total passed to the base, not from the two
 * amounts sent to the terminal.
 */
using ZenbeNia.Eftpos.Helpers;
using ZenbeNia.Eftpos.Verifone.VXLink.Messages;
using ZenbeNia.Public.AppLogic.Hardware.EftposContracts;

namespace ZenbeNia.Eftpos.Verifone.VXLink.Transactions
{
    public class PurchaseTransaction : AcceptDeclineTransaction
    {
        #region Constructors

        public PurchaseTransaction(bool printingSupported, string server, int port, int transactionId, int amount, int cash, int total, bool supportsExtras) :
            base(printingSupported, server, port, transactionId, total, supportsExtras)
        {
            _amount = amount;
            _cash = cash;
        }
        #endregion

        #region Overrides

        protected override void SendFirstCommand()
        {
            // Examples: amount 1500 and cash 2000 send purchase plus cash; amount 0 and cash 2000
            // send cash-out; cash 0 sends a purchase for the amount, even when that amount is 0.
            if (_cash > 0 && _amount > 0)
            {
                Send(new VXLinkStartPurchasePlusCashMessage(TransactionId, 0, _amount, _cash));
            }
            else
            {
                if (_cash > 0)
                {

                    Send(new VXLinkStartCashOutMessage(TransactionId, 0, _cash));
                }
                else
                {
                    Send(new VXLinkStartPurchaseMessage(TransactionId, 0, _amount));
                }
            }
        }

        protected override void OnAccept(EftposAmount amount)
        {
            if (_cash != 0)
            {
                // With any nonzero cash, the approved amount is rebuilt with the cash, converted
                // by AmountToDecimal, placed after the total; surcharge, tip and reference are
                // kept.
                base.OnAccept(new EftposAmount(amount.Total, AmountHelpers.AmountToDecimal(_cash), amount.Surcharge, amount.Tip, amount.Reference));
            }
            else
            {
                base.OnAccept(amount);
            }
        }
        #endregion

        #region Private

        private readonly int _amount;

        private readonly int _cash;

        #endregion
    }
}
