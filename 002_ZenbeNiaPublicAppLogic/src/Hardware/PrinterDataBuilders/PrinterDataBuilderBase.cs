/*
 * Builds a raw byte stream for a receipt printer by appending UTF-8 text between control sequences
 * that subclasses supply for framing, code page, alignment, emphasis, size and paper cut. Callers
 * start with BeginPrint, which clears the buffer and writes the document start and code page
 * bytes. They then call the print and style methods in order and finish with EndPrint, which
 * appends the end bytes and returns a copy. Each Print variant sets alignment and style before its
 * text and writes the style end bytes after the newline. The character width drives horizontal
 * rules and two-column layout.
 */
namespace ZenbeNia.Public.AppLogic.Hardware.PrinterDataBuilders
{
    using System.Collections.Generic;
    using System.Text;

    using Logic.Receipt;

    public abstract class PrinterDataBuilderBase : IPrinterDataBuilder
    {
        /// <summary>
        /// A single buffer shared by every method. Only BeginPrint clears it, so using the builder
        /// again without calling BeginPrint appends to the previous document.
        /// </summary>
        readonly List<byte> _data = new List<byte>();
        /// <summary>
        /// Characters per printed line, compared with string Length, which counts UTF-16 code units
        /// rather than printed cell width.
        /// </summary>
        readonly int _characterWidth;

        protected abstract byte[] BeginDocument { get; }
        protected abstract byte[] EndDocument { get; }
        protected abstract byte[] Utf8CodePage { get; }

        protected abstract byte[] LeftAlignBytes { get; }
        protected abstract byte[] CenterAlignBytes { get; }
        protected abstract byte[] RightAlignBytes { get; }

        protected abstract byte[] BoldBytes { get; }
        protected abstract byte[] UnboldBytes { get; }

        protected abstract byte[] ItalicBytes { get; }
        protected abstract byte[] UnitalicBytes { get; }

        protected abstract byte[] DoubleSizeBegin { get; }
        protected abstract byte[] DoubleSizeEnd { get; }

        protected abstract byte[] DoubleHeightBegin { get; }
        protected abstract byte[] DoubleHeightEnd { get; }

        protected abstract byte[] CutPaperBytes { get; }

        public abstract bool CanPrintBarcode { get; }
        protected abstract IEnumerable<byte> GetBarcode(string barcode);

        /// <summary>
        /// The margins are stored for subclasses; this base does not read them.
        /// </summary>
        protected int TopMargin { get; }
        protected int BottomMargin { get; }

        protected PrinterDataBuilderBase(int characterWidth, int topMargin, int bottomMargin)
        {
            _characterWidth = characterWidth;
            TopMargin = topMargin;
            BottomMargin = bottomMargin;
        }

        public void BeginPrint()
        {
            _data.Clear();

            _data.AddRange(BeginDocument);
            _data.AddRange(Utf8CodePage);
        }

        public void LeftAlign()
        {
            _data.AddRange(LeftAlignBytes);
        }

        public void CenterAlign()
        {
            _data.AddRange(CenterAlignBytes);
        }

        public void RightAlign()
        {
            _data.AddRange(RightAlignBytes);
        }

        public void StartBold()
        {
            _data.AddRange(BoldBytes);
        }

        public void EndBold()
        {
            _data.AddRange(UnboldBytes);
        }

        public void StartDoubleSize()
        {
            _data.AddRange(DoubleSizeBegin);
        }

        public void EndDoubleSize()
        {
            _data.AddRange(DoubleSizeEnd);
        }

        /// <summary>
        /// Appends the end bytes on every call, so a second call adds them again.
        /// </summary>
        public byte[] EndPrint()
        {
            _data.AddRange(EndDocument);
            return _data.ToArray();
        }

        /// <summary>
        /// Copy of the buffer so far, without the end-of-document bytes.
        /// </summary>
        public byte[] GetBytes()
        {
            return _data.ToArray();
        }

        public void PrintLine()
        {
            _data.AddRange(Encoding.UTF8.GetBytes("\n"));
        }

        /// <summary>
        /// A count of zero or less adds nothing.
        /// </summary>
        public void PrintLine(int count)
        {
            for (var i = 0; i < count; i++)
            {
                _data.AddRange(Encoding.UTF8.GetBytes("\n"));
            }
        }

        public void PrintHorizontalRule()
        {
            // A rule as wide as the line, printed left-aligned at normal size; for example, a
            // width of 42 gives 42 dashes.
            Print(new string('-', _characterWidth));
        }

        public void CutPaper()
        {
            _data.AddRange(CutPaperBytes);
        }

        public void Print(string text, TextSize textSize = TextSize.Normal)
        {
            // Every Print call sets left alignment first, so an earlier CenterAlign or RightAlign
            // does not carry into it.
            _data.AddRange(LeftAlignBytes);
            if (textSize == TextSize.Double)
            {
                _data.AddRange(DoubleSizeBegin);
            }
            if (textSize == TextSize.DoubleHeight)
            {
                _data.AddRange(DoubleHeightBegin);
            }
            // The newline is part of the text bytes, so the size end bytes come after the line
            // break.
            _data.AddRange(Encoding.UTF8.GetBytes(text + "\n"));
            if (textSize == TextSize.Double)
            {
                _data.AddRange(DoubleSizeEnd);
            }
            if (textSize == TextSize.DoubleHeight)
            {
                _data.AddRange(DoubleHeightEnd);
            }
        }

        /// <summary>
        /// Only Double size and Italic or Bold weight add bytes here; any other size or weight
        /// prints plain text.
        /// </summary>
        public void Print(string text, TextSize textSize, TextWeight weight)
        {
            _data.AddRange(LeftAlignBytes);
            if (textSize == TextSize.Double)
            {
                _data.AddRange(DoubleSizeBegin);
            }
            if (weight == TextWeight.Italic)
            {
                _data.AddRange(ItalicBytes);
            }
            if (weight == TextWeight.Bold)
            {
                _data.AddRange(BoldBytes);
            }
            _data.AddRange(Encoding.UTF8.GetBytes(text + "\n"));
            if (textSize == TextSize.Double)
            {
                _data.AddRange(DoubleSizeEnd);
            }
            if (weight == TextWeight.Italic)
            {
                _data.AddRange(UnitalicBytes);
            }
            if (weight == TextWeight.Bold)
            {
                _data.AddRange(UnboldBytes);
            }
        }

        /// <summary>
        /// Same layout as Print, but with center alignment set first.
        /// </summary>
        public void PrintCenter(string text, TextSize textSize = TextSize.Normal)
        {
            _data.AddRange(CenterAlignBytes);
            if (textSize == TextSize.Double)
            {
                _data.AddRange(DoubleSizeBegin);
            }
            if (textSize == TextSize.DoubleHeight)
            {
                _data.AddRange(DoubleHeightBegin);
            }
            _data.AddRange(Encoding.UTF8.GetBytes(text + "\n"));
            if (textSize == TextSize.Double)
            {
                _data.AddRange(DoubleSizeEnd);
            }
            if (textSize == TextSize.DoubleHeight)
            {
                _data.AddRange(DoubleHeightEnd);
            }
        }

        /// <summary>
        /// Adds Bold only; any other weight adds no weight bytes.
        /// </summary>
        public void PrintCenter(string text, TextSize textSize, TextWeight textWeight)
        {
            _data.AddRange(CenterAlignBytes);
            if (textSize == TextSize.Double)
            {
                _data.AddRange(DoubleSizeBegin);
            }
            if (textSize == TextSize.DoubleHeight)
            {
                _data.AddRange(DoubleHeightBegin);
            }
            if (textWeight == TextWeight.Bold)
            {
                _data.AddRange(BoldBytes);
            }
            _data.AddRange(Encoding.UTF8.GetBytes(text + "\n"));
            if (textSize == TextSize.Double)
            {
                _data.AddRange(DoubleSizeEnd);
            }
            if (textSize == TextSize.DoubleHeight)
            {
                _data.AddRange(DoubleHeightEnd);
            }
            if (textWeight == TextWeight.Bold)
            {
                _data.AddRange(UnboldBytes);
            }
        }

        /// <summary>
        /// Only Double size adds bytes; any other size prints at normal size.
        /// </summary>
        public void PrintRight(string text, TextSize textSize = TextSize.Normal)
        {
            _data.AddRange(RightAlignBytes);
            if (textSize == TextSize.Double)
            {
                _data.AddRange(DoubleSizeBegin);
            }
            _data.AddRange(Encoding.UTF8.GetBytes(text + "\n"));
            if (textSize == TextSize.Double)
            {
                _data.AddRange(DoubleSizeEnd);
            }
        }

        /// <summary>
        /// Prints left text and right text on one line when they fit within the width, with bold
        /// applied around both if asked.
        /// </summary>
        public void PrintSplit(string left, string right, TextWeight textWeight = TextWeight.Normal)
        {
            _data.AddRange(LeftAlignBytes);
            if (textWeight == TextWeight.Bold)
            {
                _data.AddRange(BoldBytes);
            }

            // Over-long left text is cut into full-width chunks, each on its own line. For
            // example, width 32 and 70 characters of left text print two 32-character lines and
            // leave 6 characters.
            while (left.Length > _characterWidth)
            {
                _data.AddRange(Encoding.UTF8.GetBytes(left.Substring(0, _characterWidth) + "\n"));
                left = left.Substring(_characterWidth);
            }

            // When both no longer fit on one line, right text goes on its own line using the
            // printer's right alignment.
            if (left.Length + right.Length > _characterWidth)
            {
                // For example, at width 32, 20 characters of left text plus 15 of right text
                // exceed 32, so the left text prints alone and the right text follows on its own
                // line.
                _data.AddRange(Encoding.UTF8.GetBytes(left + "\n"));
                // Alignment stays right after this call until a later method sets another one.
                _data.AddRange(RightAlignBytes);
                _data.AddRange(Encoding.UTF8.GetBytes(right));
                _data.AddRange(Encoding.UTF8.GetBytes("\n"));
            }
            else
            {
                _data.AddRange(Encoding.UTF8.GetBytes(left));
                // The padding fills the rest of the line. For example, width 32, left "Coffee" and
                // right "4.50" give 22 spaces before "4.50", making exactly 32 characters.
                _data.AddRange(Encoding.UTF8.GetBytes(right.PadLeft(_characterWidth - left.Length, ' ')));
                _data.AddRange(Encoding.UTF8.GetBytes("\n"));
            }

            if (textWeight == TextWeight.Bold)
            {
                _data.AddRange(UnboldBytes);
            }
        }

        /// <summary>
        /// Does nothing when the subclass reports no barcode support.
        /// </summary>
        public void PrintBarcode(string barcode)
        {
            if (!CanPrintBarcode)
            {
                return;
            }

            _data.AddRange(GetBarcode(barcode));
        }

        /// <summary>
        /// The bytes go straight into the buffer with no alignment or style bytes around them.
        /// </summary>
        public void AddBytes(IEnumerable<byte> bytes)
        {
            _data.AddRange(bytes);
        }
    }
}
