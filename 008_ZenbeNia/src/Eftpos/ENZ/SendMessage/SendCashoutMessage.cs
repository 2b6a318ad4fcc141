/*
 * Builds a cash-out request from a sequence reference, an amount, a customer message and a print
 * flag, and checks the amount range when constructed. GetBytes joins the fields with commas and
 * hands the text to GenerateBytes.
 */
using System;

namespace ZenbeNia.Eftpos.ENZ.SendMessage
{
    public class SendCashoutMessage : SendMessageBase
    {
        /// <summary>
        /// Pads to six integer digits and two decimals: 12.5 becomes "000012.50". The separator
        /// follows the current culture.
        /// </summary>
        private const string NumberFormat = "000000.00";
        private readonly decimal _cashOut;
        private readonly bool _printOnReceiptPrinter;

        public string CustomerMessage { get; set; } = string.Empty;

        public SendCashoutMessage(int sequenceReference, decimal cashOut, bool printOnReceiptPrinter)
        {
            _cashOut = cashOut;
            _printOnReceiptPrinter = printOnReceiptPrinter;
            // Accepted amounts run from 0.01 to 999999.99 inclusive. Anything else throws before
            // SequenceReference is assigned.
            if (_cashOut > 999999.99M)
            {
                throw new Exception("Cash out can not be above $" + 999999.99M);
            }

            if (_cashOut < 0.01M)
            {
                throw new Exception("Cash out  can not be less than $0.01");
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
            // The print flag becomes the first letter of a fixed flag block. For example,
            // reference 3, amount 20, an empty message and printing on give
            // "3,CSH,1,000020.00,,YYYNYY,".
            return GenerateBytes(SequenceReference + ",CSH,1," + _cashOut.ToString(NumberFormat) + ","
                + CustomerMessage + "," + (_printOnReceiptPrinter ? "Y" : "N") + "YYNYY,");
        }
    }
}
