using System;
using System.Linq;
using System.Text;
using ZenbeNia.Eftpos.Verifone.Messages;
using ZenbeNia.Eftpos.Verifone.VXLink.VerifoneEncoding;

namespace ZenbeNia.Eftpos.Verifone.VXLink.Messages
{
    /// <summary>
    /// One VXLink frame: a 2-byte message family, a 2-byte payload size (most significant byte
    /// first), then the ASCII payload. The payload's fields are comma separated and the first names
    /// the message; requests end it with '?', e.g. "GR?,12,0" and its reply "GR,12,0,text".
    /// </summary>
    public abstract class VXLinkMessage
    {
        protected abstract int Family { get; }

        public abstract string GetPayload();

        public ByteArray ToRaw()
        {
            var payload = Encoding.ASCII.GetBytes(GetPayload());
            var raw = new ByteArray(4);
            MSBEncoding.NumberToBytes(Family, 0, 2, raw);
            MSBEncoding.NumberToBytes(payload.Length, 2, 2, raw);
            raw.Append(payload);
            return raw;
        }

        /// <summary>
        /// Reads the size field of a frame whose 4-byte header is in the buffer.
        /// </summary>
        public static int GetPayloadSize(ByteArray buffer)
        {
            MSBEncoding.BytesToNumber(buffer, 2, 2, out long size);
            return (int)(ushort)size;
        }

        /// <summary>
        /// Builds the message from a frame's payload; an unknown message raises
        /// InvalidVXLinkMessageException.
        /// </summary>
        public static VXLinkMessage FromRaw(ByteArray payload)
        {
            var parts = Encoding.ASCII.GetString(payload.Bytes).Split(',');
            switch (parts[0])
            {
                case "CP?": return new VXLinkConfigurePrintingRequest(parts);
                case "CP": return new VXLinkConfigurePrintingResponse(parts);
                case "GR?": return new VXLinkGetReceiptRequest(parts);
                case "GR": return new VXLinkGetReceiptResponse(parts);
                case "RS": return new VXLinkResultResponse(parts);
                case "RX": return new VXLinkResultExtrasResponse(parts);
                case "PR?": return new VXLinkPrinterReadyRequest();
                case "PT?": return new VXLinkPrintRequest(string.Join(",", parts.Skip(1)));
                case "XC": return new VXLinkCancelRequest();
                default: throw new InvalidVXLinkMessageException("unknown message " + parts[0]);
            }
        }
    }

    /// <summary>
    /// Messages about a transaction, which carry its ID and merchant index.
    /// </summary>
    public abstract class VXLinkStandardMessage : VXLinkMessage
    {
        protected override int Family => 1;

        public int TxID { get; protected set; }

        public int MerchantIndex { get; protected set; }
    }

    /// <summary>
    /// Messages of the terminal's receipt printing, which the POS prints for it.
    /// </summary>
    public abstract class VXLinkPrintingMessage : VXLinkMessage
    {
        protected override int Family => 2;
    }
}
