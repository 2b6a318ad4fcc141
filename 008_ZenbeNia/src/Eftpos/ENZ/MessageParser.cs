/*
 * Turns raw ENZ bytes into a received-message object. A single byte is checked for ACK. Anything
 * longer is read as ASCII, split on commas and dispatched on its second field. The chosen message
 * class gets the full original byte array, not the split parts.
 */
using System;
using System.Text;

namespace ZenbeNia.Eftpos.ENZ
{
    public class MessageParser
    {
        public ReceivedMessageBase Parse(byte[] data)
        {
            // A one-byte input gives an ack object for ACK and null for any other byte, so callers
            // must handle a null result.
            if(data.Length == 1)
            {
                if (data[0] == MessageCommands.ACK)
                    return new ReceivedMessage.ReceivedAckMessage();
                return null;
            }
            var parts = Encoding.ASCII.GetString(data).Split(new char[] { ',' });
            // Input with no comma, including an empty array, splits into one part and throws here.
            if(parts.Length < 2)
                throw new Exception("Expected to have more than 2 data parts");

            // The type code in field 1 is matched case-insensitively. For example "X,PUR,..." and
            // "X,pur,..." both give ReceivePurchaseMessage, and any unlisted code throws.
            switch (parts[1].ToLower())
            {
                case "pur": return new ReceivePurchaseMessage(data);
                case "dsp": return new ReceiveDisplayMessage(data);
                case "nfo": return new ReceivedMessage.ReceiveInformationMessage(data);
                case "pol": return new ReceivedMessage.ReceivedStatusPollMessage(data);
                case "ref": return new ReceivedMessage.ReceivedRefundMessage(data);
                case "csh": return new ReceivedMessage.ReceivedCashoutMessage(data);
                case "sig": return new ReceivedMessage.ReceivedSignatureMessage(data);
                default: throw new Exception("Unsupported message type: " + parts[1]);
            }
        }
    }
}
