/*
 * Base for replies from the terminal. The payload between STX and ETX is read as ASCII text and
 * split on commas, with field 0 as the sequence reference and field 1 as the command. Derived
 * classes read further fields by index and may call ParseResponse to turn a two-digit result code
 * into MessageResponseCode.
 */
using System;
using System.Text;

namespace ZenbeNia.Eftpos.ENZ
{
    public abstract class ReceivedMessageBase
    {
        /// <summary>
        /// Leaves Data and DataParts null, which the field readers below allow for.
        /// </summary>
        protected ReceivedMessageBase()
        {
        }

        protected ReceivedMessageBase(byte[] data)
        {
            Data = data;
            DataParts = Encoding.ASCII.GetString(data).Split(',');
            // Text without a comma gives one field, so reading index 1 throws
            // IndexOutOfRangeException.
            SequenceReference = DataParts[0];
            Command = DataParts[1];
        }

        public byte[] Data { get; }
        public string[] DataParts { get; }
        public string Command { get; }
        public string SequenceReference { get; }

        /// <summary>
        /// True unless a derived message overrides it.
        /// </summary>
        public virtual bool RequiresAck => true;

        /// <summary>
        /// Required field: the index must be below the field count, so 11 fields allow indexes 0 to
        /// 10 and anything higher throws.
        /// </summary>
        protected string GetDataPart(int index)
        {
            if (DataParts == null || DataParts.Length <= index)
            {
                throw new Exception("Error, get data part exceedes data bounds");
            }

            return DataParts[index];
        }

        /// <summary>
        /// Returns an empty string instead of throwing, for fields that may be absent at the end of
        /// a message.
        /// </summary>
        protected string GetDataPartOptional(int index)
        {
            if (DataParts == null || DataParts.Length <= index)
            {
                return string.Empty;
            }

            return DataParts[index];
        }

        /// <summary>
        /// Keeps its default value until ParseResponse runs.
        /// </summary>
        public MessageResponseCode Response { get; private set; }

        protected void ParseResponse(string response)
        {
            // Codes must match a listed two-digit string exactly; "0", " 00" or "19" fall to the
            // default and throw, which aborts the derived constructor.
            switch (response)
            {
                case "00":
                    Response = MessageResponseCode.Accepted;
                    break;
                case "01":
                    Response = MessageResponseCode.Declined;
                    break;
                case "02":
                    Response = MessageResponseCode.InvalidRequest;
                    break;
                case "03":
                    Response = MessageResponseCode.InvalidAmount;
                    break;
                case "04":
                    Response = MessageResponseCode.Cancelled;
                    break;
                case "05":
                    Response = MessageResponseCode.InvalidCardDetails;
                    break;
                case "06":
                    Response = MessageResponseCode.TerminalConfigurationError;
                    break;
                case "07":
                    Response = MessageResponseCode.InvalidMerchant;
                    break;
                case "08":
                    Response = MessageResponseCode.InvalidRefernce;
                    break;
                case "09":
                    Response = MessageResponseCode.TransactionNotFound;
                    break;
                case "10":
                    Response = MessageResponseCode.MustSupportReceiptPrinting;
                    break;
                case "11":
                    Response = MessageResponseCode.TipAmountExcessive;
                    break;
                case "12":
                    Response = MessageResponseCode.InvalidTransactionMismatchedReference;
                    break;
                case "13":
                    Response = MessageResponseCode.InvalidAccount;
                    break;
                case "14":
                    Response = MessageResponseCode.NoTransactionsAvailable;
                    break;
                case "15":
                    Response = MessageResponseCode.InvalidPassword;
                    break;
                case "16":
                    Response = MessageResponseCode.TransactionsInBatch;
                    break;
                case "17":
                    Response = MessageResponseCode.FailedConnectingToHost;
                    break;
                case "18":
                    Response = MessageResponseCode.FailedConnectingToPassThrough;
                    break;
                case "80":
                    Response = MessageResponseCode.TerminalIdle;
                    break;
                case "81":
                    Response = MessageResponseCode.TerminalBusy;
                    break;
                case "82":
                    Response = MessageResponseCode.SignatureInProgress;
                    break;
                case "99":
                    Response = MessageResponseCode.TerminalFault;
                    break;
                default:
                    throw new NotSupportedException("Response type not understood");
            }
        }
    }
}
