/*
 * Implements IPrinterDataBuilder by adding each printed piece as one line of Lines. Size, weight,
 * bold, double-size and cutting are ignored. Raw bytes are decoded as UTF-8 into a single line,
 * and the finished output is the lines joined by line feeds, then encoded as UTF-8.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using ZenbeNia.Public.Logic.Receipt;

namespace ZenbeNia.Tests.Model
{
    // Keeps what a receipt prints as lines of text, so tests can read it.
    internal class TextPrinter : IPrinterDataBuilder
    {
        public readonly List<string> Lines = new List<string>();
        public string Text => string.Join("\n", Lines);

        /// <summary>
        /// Clears earlier lines, so one instance can be reused and each print starts from an empty
        /// list.
        /// </summary>
        public void BeginPrint() => Lines.Clear();
        public byte[] EndPrint() => GetBytes();
        public void PrintLine() => Lines.Add("");
        public void PrintLine(int count) => Lines.AddRange(Enumerable.Repeat("", count));
        public void PrintHorizontalRule() => Lines.Add("----");
        public void CutPaper() { }
        public void StartBold() { }
        public void EndBold() { }
        public void Print(string text, TextSize size = TextSize.Normal) => Lines.Add(text);
        public void Print(string text, TextSize size, TextWeight weight) => Lines.Add(text);
        public void PrintCenter(string text, TextSize size = TextSize.Normal) => Lines.Add(text);
        public void PrintCenter(string text, TextSize textSize, TextWeight textWeight) => Lines.Add(text);
        public void PrintRight(string text, TextSize size = TextSize.Normal) => Lines.Add(text);
        /// <summary>
        /// Both halves go on one line, separated by " | ".
        /// </summary>
        public void PrintSplit(string textLeft, string textRight, TextWeight textWeight = TextWeight.Normal) => Lines.Add(textLeft + " | " + textRight);
        public void StartDoubleSize() { }
        public void EndDoubleSize() { }
        /// <summary>
        /// Reports no barcode support, although PrintBarcode still records the code as a text line.
        /// </summary>
        public bool CanPrintBarcode => false;
        public void PrintBarcode(string barcode) => Lines.Add(barcode);
        /// <summary>
        /// With lines "A" and "B", this returns the UTF-8 bytes of "A\nB".
        /// </summary>
        public byte[] GetBytes() => Encoding.UTF8.GetBytes(Text);
        public void AddBytes(IEnumerable<byte> bytes) => Lines.Add(Encoding.UTF8.GetString(bytes.ToArray()));
    }
}
