/*
 * Builds byte sequences for ESC/POS receipt printers by supplying the command bytes that
 * PrinterDataBuilderBase asks for through overridden properties. The margins passed to the base
 * shape both ends of a document. BeginDocument resets the print mode and then feeds TopMargin
 * blank lines. EndDocument feeds BottomMargin lines and then issues a GS 'V' cut. Every byte array
 * property builds a new array on each read, so a caller can change what it gets without affecting
 * later results.
 */
using System.Collections.Generic;
using System.Linq;

namespace ZenbeNia.Public.AppLogic.Hardware.PrinterDataBuilders
{
    public class EscPosDataBuilder : PrinterDataBuilderBase
    {
        private const byte BARCODE_TYPE_39_FORM_1 = 0x04;
        private const byte BARCODE_TYPE_128_FORM_1 = 0x08;
        private const int BARCODE_TEXT_POSITION_BELOW = 0x02;

        public const byte ESC = 0x1B;
        public const byte LF = 0x0A;

        /// <summary>
        /// Static, so it can be used without a builder instance, and built fresh on each read; the
        /// bytes after ESC 'p' are sent exactly as written.
        /// </summary>
        public static byte[] OpenCashDrawer => new byte[] { ESC, (byte)'p', 48, 55, 121 };

        private readonly byte _barcodeType;

        /// <summary>
        /// A barcodeType of 0 makes GetBarcode fall back to BARCODE_TYPE_39_FORM_1; any other value
        /// is sent unchanged as the GS k type byte.
        /// </summary>
        public EscPosDataBuilder(int characterWidth, int topMargin, int bottomMargin, byte barcodeType) : base(characterWidth, topMargin, bottomMargin)
        {
            _barcodeType = barcodeType;
        }

        /// <summary>
        /// Rebuilds BeginDocument on every read, so the length follows TopMargin: with TopMargin 2
        /// the bytes are 1B 21 00 0A 0A and the length is 5.
        /// </summary>
        public int BeginDocumentBytesLength => BeginDocument.Length;

        protected override byte[] BeginDocument
        {
            get
            {
                var result = new List<byte> {
                    ESC,

                    // start bytes from doc
                    (byte)'!', 0x00, 
                };
                for (var i = 0; i < TopMargin; i++)
                {
                    // some sort a margin
                    result.Add(LF);
                }
                return result.ToArray();
            }
        }

        protected override byte[] EndDocument
        {
            get
            {
                var result = new List<byte>();
                for (var i = 0; i < BottomMargin; i++)
                {
                    // some sort a margin
                    result.Add(LF);
                }
                result.AddRange(new byte[]
                {
                    0x1D,

                    // partial cut one-point
                    (byte)'V', (byte)'B', 0x00
                });
                return result.ToArray();
            }
        }

        /// <summary>
        /// Empty, so this builder emits no code page command.
        /// </summary>
        protected override byte[] Utf8CodePage => new byte[] { };

        protected override byte[] LeftAlignBytes => new byte[]
        {
            ESC,
            (byte)'a', 0
        };

        protected override byte[] CenterAlignBytes => new byte[]
        {
            ESC,
            (byte)'a', 1
        };

        protected override byte[] RightAlignBytes => new byte[]
        {
            ESC,
            (byte)'a', 2

        };

        // back to normal: ESC,  '!', 0x00
        // https://en.wikipedia.org/wiki/ESC/P
        protected override byte[] BoldBytes => new byte[]
        {
            ESC,
            (byte)'E', 1
        };

        protected override byte[] UnboldBytes => new byte[]
        {
            ESC,
            (byte)'E', 0
        };

        /// <summary>
        /// Italic has no command on this builder, so both italic properties return no bytes.
        /// </summary>
        protected override byte[] ItalicBytes => new byte[]
        {
        };

        protected override byte[] UnitalicBytes => new byte[]
        {
        };

        protected override byte[] DoubleSizeBegin => new byte[]
        {
            ESC,
            (byte)'!', 0x38
        };

        /// <summary>
        /// Both end properties send ESC '!' 0, the same mode value BeginDocument sends, so ending
        /// double size or double height returns the print mode to its starting state.
        /// </summary>
        protected override byte[] DoubleSizeEnd => new byte[]
        {
            ESC,
            (byte)'!', 0x00
        };

        protected override byte[] DoubleHeightBegin => new byte[]
        {
            ESC,
            (byte)'!', 0x10
        };

        protected override byte[] DoubleHeightEnd => new byte[]
        {
            ESC,
            (byte)'!', 0x00
        };
        // https://www.epson-biz.com/modules/ref_escpos/index.php?content_id=197

        protected override byte[] CutPaperBytes => new byte[0];
        // https://support.epson.net/ers/#Commands/GS_s_n
        // Format A
        public override bool CanPrintBarcode => true;

        /// <summary>
        /// Emits three commands in order: GS H to place the readable text, GS h for the height,
        /// then GS k with the type byte, the barcode characters and a 0 terminator. Each char is
        /// cast to a byte, so a character above 255 keeps only its low 8 bits. For example, "AB"
        /// with a stored type of 0 ends in 1D 6B 04 41 42 00.
        /// </summary>
        protected override IEnumerable<byte> GetBarcode(string barcode)
        {
            var result = new List<byte>();
            // Set HRI below the barcode
            result.AddRange(new byte[] { 0x1d, 0x48, BARCODE_TEXT_POSITION_BELOW });
            // Set height from doc 
            result.AddRange(new byte[] { 0x1d, 0x68, 0x28 });
            // 0 falls back to the Code 39 constant, which is also the default BarcodeType in the
            // settings.
            var type = _barcodeType == 0 ? BARCODE_TYPE_39_FORM_1 : _barcodeType;
            // 29, 107, 8*4, 9, 'A', 'B', 'C', 0
            result.AddRange(new byte[] { 0x1d, 0x6b, type });
            result.AddRange(barcode.Select(t => (byte)t));
            result.Add(0);

            return result;
        }
    }
}
