/*
 * Builds a purchase request carrying an optional cash-out amount, and checks both amounts when
 * constructed. GetBytes joins the fields with commas and passes the text to GenerateBytes.
 */
using System;

namespace ZenbeNia.Eftpos.ENZ.SendMessage
{
    public class SendPurchaseMessage : SendMessageBase
    {
        private const string NumberFormat = "000000.00";
        private readonly decimal _amount;
        private readonly decimal _cashOut;
        private readonly bool _printOnReceiptPrinter;

        public string CustomerMessage { get; set; } = string.Empty;

        public SendPurchaseMessage(int sequenceReference, decimal amount, decimal cashOut, bool printOnReceiptPrinter)
        {
            _amount = amount;
            _cashOut = cashOut;
            _printOnReceiptPrinter = printOnReceiptPrinter;
            // The purchase must be 0.01 to 999999.99, and the cash-out 0 to 999999.99, both
            // inclusive. A failing value throws before SequenceReference is set.
            if (_amount > 999999.99M)
            {
                throw new Exception("Purchase can not be above $" + 999999.99M);
            }

            if (_amount < 0.01M)
            {
                throw new Exception("Purchase can not be less than $0.01");
            }

            if (_cashOut > 999999.99M)
            {
                throw new Exception("Cash out can not be above $" + 999999.99M);
            }

            if (_cashOut < 0.00M)
            {
                throw new Exception("Purchase can not be less than $0.00");
            }

            SequenceReference = sequenceReference;
        }

        public int SequenceReference { get; set; }

        public override byte[] GetBytes()
        {
            // For example, reference 5, purchase 12.5, no cash-out, an empty message and no
            // printing give "5,PUR,1,000012.50,000000.00,,NYYNYY,,".
            return GenerateBytes(SequenceReference + ",PUR,1," + _amount.ToString(NumberFormat) + ","
                + _cashOut.ToString(NumberFormat) + "," + CustomerMessage + "," + (_printOnReceiptPrinter ? "Y" : "N") + "YYNYY,,");
        }
    }
}
