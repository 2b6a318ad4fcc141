/*
 * Supplies PrinterDataBuilderBase with the command bytes for a printer whose commands differ from
 * those in EscPosDataBuilder. Alignment is ESC GS 'a' followed by the ASCII digit '0', '1' or '2'
 * rather than a raw 0 to 2. Bold on and off are the parameterless ESC E and ESC F. A document
 * begins with ESC @, EndDocument adds nothing, and the only paper feed comes from CutPaperBytes.
 * Barcodes are disabled: CanPrintBarcode is false and GetBarcode returns no bytes.
 */
using System.Collections.Generic;

namespace ZenbeNia.Public.AppLogic.Hardware.PrinterDataBuilders
{
    /// <summary>
    /// Double size is two commands, ESC W 1 and ESC h 1, and the double height properties return
    /// those same arrays, so here double height also widens the text; the end properties send both
    /// commands with 0.
    /// </summary>
    public class MpopDataBuilder : PrinterDataBuilderBase
    {
        /// <summary>
        /// Top and bottom margins are fixed at 0; only the character width is configurable.
        /// </summary>
        public MpopDataBuilder(int characterWidth) : base(characterWidth, 0, 0)
        {
        }

        /// <summary>
        /// False, consistent with GetBarcode returning an empty sequence.
        /// </summary>
        public override bool CanPrintBarcode => false;

        /// <summary>
        /// <link>https://docs.mpop.co.za/pos-printer/pos-printer-commands/pos-5882-commands#id-1.-druckerbefehle-1>1</link>
        /// </summary>
        protected override byte[] BeginDocument => new byte[]
        {
            (byte)'\x1b', // ESC
            (byte)'\x40',
        };

        /// <summary>
        /// <link>https://docs.mpop.co.za/pos-printer/pos-printer-commands/pos-5882-commands#id-5.-chinese-1>5.18</link>
        /// </summary>
        protected override byte[] Utf8CodePage => new byte[]
        {
            (byte)'\x1b',
            (byte)'\x1d',
            (byte)'\x74',
            (byte)'\x80',
        };

        /// <summary>
        /// <link>https://docs.mpop.co.za/pos-printer/pos-printer-commands/pos-5882-commands#id-1.-druckerbefehle-1>1.1.1</link>
        /// </summary>
        protected override byte[] LeftAlignBytes => new byte[]
        {
            (byte)'\x1b', // ESC
            (byte)'\x1d', // GS
            (byte)'\x61', // ascii for a
            (byte)'\x30', // ascii for 0
        };

        /// <summary>
        /// <link>https://docs.mpop.co.za/pos-printer/pos-printer-commands/pos-5882-commands#id-1.-druckerbefehle-1>1.1.1</link>
        /// </summary>
        protected override byte[] CenterAlignBytes => new byte[]
        {
            (byte)'\x1b',
            (byte)'\x1d',
            (byte)'\x61',
            (byte)'\x31',
        };

        /// <summary>
        /// <link>https://docs.mpop.co.za/pos-printer/pos-printer-commands/pos-5882-commands#id-1.-druckerbefehle-1>1.1.1</link>
        /// </summary>
        protected override byte[] RightAlignBytes => new byte[]
        {
            (byte)'\x1b',
            (byte)'\x1d',
            (byte)'\x61',
            (byte)'\x32',
        };

        /// <summary>
        /// <link>https://docs.mpop.co.za/pos-printer/pos-printer-commands/pos-5882-commands#id-1.-druckerbefehle-1>1.1.12</link>
        /// </summary>
        protected override byte[] DoubleSizeBegin => new byte[]
        {

            (byte)'\x1b',
            (byte)'\x57',
            (byte)'\x01',
            (byte)'\x1b',
            (byte)'\x68',
            (byte)'\x01',
        };

        /// <summary>
        /// <link>https://docs.mpop.co.za/pos-printer/pos-printer-commands/pos-5882-commands#id-1.-druckerbefehle-1>1.1.12</link>
        /// </summary>
        protected override byte[] DoubleSizeEnd => new byte[]
        {
            (byte)'\x1b',
            (byte)'\x57',
            (byte)'\x00',
            (byte)'\x1b',
            (byte)'\x68',
            (byte)'\x00',
        };

        /// <summary>
        /// <link>https://docs.mpop.co.za/pos-printer/pos-printer-commands/pos-5882-commands#id-1.-druckerbefehle-1>1.1.13</link>
        /// </summary>
        protected override byte[] DoubleHeightBegin => DoubleSizeBegin;

        /// <summary>
        /// <link>https://docs.mpop.co.za/pos-printer/pos-printer-commands/pos-5882-commands#id-1.-druckerbefehle-1>1.1.13</link>
        /// </summary>
        protected override byte[] DoubleHeightEnd => DoubleSizeEnd;

        /// <summary>
        /// <link>https://docs.mpop.co.za/pos-printer/pos-printer-commands/pos-5882-commands#id-1.-druckerbefehle-1>1.1.16</link>
        /// </summary>
        protected override byte[] BoldBytes => new byte[]
        {
            (byte)'\x1b',
            (byte)'\x45',
        };

        /// <summary>
        /// <link>https://docs.mpop.co.za/pos-printer/pos-printer-commands/pos-5882-commands#id-1.-druckerbefehle-1>1.1.16</link>
        /// </summary>
        protected override byte[] UnboldBytes => new byte[]
        {
            (byte)'\x1b',
            (byte)'\x46',
        };

        // the printer does not support either italic or underline
        protected override byte[] ItalicBytes => new byte[] { };

        /// <summary>
        /// Italic on and off both return no bytes.
        /// </summary>
        protected override byte[] UnitalicBytes => new byte[] { };

        /// <summary>
        /// Empty. The only feed this builder sends is CutPaperBytes: a newline, then ESC d with the
        /// character '3' (byte 0x33) as its count.
        /// </summary>
        protected override byte[] EndDocument => new byte[] { };
        // https://docs.mpop.co.za/pos-printer/pos-printer-commands/pos-5882-commands#id-1.-druckerbefehle-1>3.2.4

        protected override byte[] CutPaperBytes => new byte[]
        {
            (byte)'\n',
            (byte)'\x1b',
            (byte)'\x64',
            (byte)'3', // 3 lines to end
        };

        /// <summary>
        /// Returns an empty array for any input, including null, because the argument is never
        /// read.
        /// </summary>
        protected override IEnumerable<byte> GetBarcode(string barcode)
        {
            // https://docs.mpop.co.za/pos-printer/pos-printer-commands/pos-5882-commands#id-6.-barcode-1
            return new byte[] { };
        }
    }
}
