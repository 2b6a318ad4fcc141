/*
 * Builds the payload of an outgoing transaction request. It starts with one byte for the
 * transaction type and the ASCII reference number, followed by the amounts as 12-digit zero-padded
 * ASCII.
 */
using System.Collections.Generic;
using System.Text;

namespace ZenbeNia.Eftpos.Skyzer.Messages
{
    internal class TransactionTx : TxMessage
    {
        public TransactionTypes TransactionType { get; set; }
        public string RefNumber { get; set; }
        public int PurchaseAmount { get; set; }
        public int CashOutAmount { get; set; }
        public int RefundAmount { get; set; }
        public int TipAmount { get; set; }
        public int SurchargeAmount { get; set; }

        public TransactionTx(TransactionTypes transactionType, string refnum, int purchaseAmount, int cashOutAmount = 0, int refundAmount = 0, int tipAmount = 0, int surchargeAmount = 0)
        {
            TransactionType = transactionType;
            RefNumber = refnum;
            PurchaseAmount = purchaseAmount;
            CashOutAmount = cashOutAmount;
            RefundAmount = refundAmount;
            TipAmount = tipAmount;
            SurchargeAmount = surchargeAmount;
        }

        protected override List<byte> GetPayload()
        {
            var payload = new List<byte>
            {
                (byte)TransactionType
            };

            // Written as-is with no padding, so the length of the reference fixes where the
            // amounts begin.
            payload.AddRange(Encoding.ASCII.GetBytes(RefNumber));

            // Purchase is always written. Cash-out, refund, tip and surcharge follow in that
            // order, only when greater than zero, so field positions depend on which are set. For
            // example, purchase 1250 with tip 200 gives 000000001250 then 000000000200.
            payload.AddRange(NumberPadded(PurchaseAmount));

            if (CashOutAmount > 0)
                payload.AddRange(NumberPadded(CashOutAmount));

            if (RefundAmount > 0)
                payload.AddRange(NumberPadded(RefundAmount));

            if (TipAmount > 0)
                payload.AddRange(NumberPadded(TipAmount));

            if (SurchargeAmount > 0)
                payload.AddRange(NumberPadded(SurchargeAmount));

            return payload;
        }
    }
}
