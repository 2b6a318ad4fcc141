/*
 * Parses a transaction reply from fixed-width fields. In order they are a 2-character response
 * code, 20 characters of trimmed response text, a 3-character reference number, 12-byte surcharge,
 * tip and total amounts, and a 2-byte BIN field ending at offset 63.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace ZenbeNia.Eftpos.Skyzer.Messages
{
    internal class TransactionRx : RxMessage
    {
        public TransactionRx(byte[] data)
        {
            ResponseCode = Encoding.ASCII.GetString(data.Take(2).ToArray());
            ResponseText = Encoding.ASCII.GetString(data.Skip(2).Take(20).ToArray()).Trim();
            ReferenceNumber = Encoding.ASCII.GetString(data.Skip(22).Take(3).ToArray());
            // The amount fields stay as lazy LINQ sequences over data, so they read the array
            // whenever they are enumerated; short data yields shorter or empty fields.
            SurchargeAmount = data.Skip(25).Take(12);
            TippingAmount = data.Skip(37).Take(12);
            TotalAmount = data.Skip(49).Take(12);
            BinNumber = data.Skip(61).Take(2);
        }

        public string ResponseCode { get; }
        public string ResponseText { get; }
        public string ReferenceNumber { get; }
        public IEnumerable<byte> SurchargeAmount { get; }
        public IEnumerable<byte> TippingAmount { get; }
        public IEnumerable<byte> TotalAmount { get; }
        public IEnumerable<byte> BinNumber { get; }
    }
}
