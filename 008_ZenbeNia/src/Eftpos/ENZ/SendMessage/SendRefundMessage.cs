/*
 * Builds a refund request from a sequence reference and an amount, and checks the amount when
 * constructed. Unlike purchases, the flag block is fixed, with no print option.
 */
using System;

namespace ZenbeNia.Eftpos.ENZ.SendMessage
{
    public class SendRefundMessage : SendMessageBase
    {
        private const string NumberFormat = "000000.00";
        private readonly decimal _amount;

        public string CustomerMessage { get; set; } = string.Empty;

        public SendRefundMessage(int sequenceReference, decimal amount)
        {
            _amount = amount;

            // Accepted refunds run from 0.01 to 999999.99 inclusive, and other values throw.
            if (_amount > 999999.99M)
            {
                throw new Exception("Refund can not be above $" + 999999.99M);
            }

            if (_amount < 0.01M)
            {
                throw new Exception("Refund can not be less than $0.01");
            }

            SequenceReference = sequenceReference;
        }

        public int SequenceReference { get; set; }

        public override byte[] GetBytes()
        {
            // For example, reference 9 and amount 4.99 with an empty message give
            // "9,REF,1,000004.99,,NYYNYY,,".
            return GenerateBytes(SequenceReference + ",REF,1," + _amount.ToString(NumberFormat) + "," + CustomerMessage
                                 + ",NYYNYY,,");
        }
    }
}
