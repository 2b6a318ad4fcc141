/*
 * Abstracts a printer-data writer. Callers open a job with BeginPrint, send print, line, rule and
 * cut commands, and collect the bytes with EndPrint. GetBytes serves code that writes into a job
 * someone else opened, as CustomReportGenerator does when full is false.
 */
using System.Collections.Generic;
using ZenbeNia.Public.Model;

namespace ZenbeNia.Public.Logic.Receipt
{
    public interface IPrinterDataBuilder
    {
        void BeginPrint();

        byte[] EndPrint();

        void PrintLine();

        void PrintLine(int count);

        void PrintHorizontalRule();

        void CutPaper();

        void StartBold();

        void EndBold();

        void Print(string text, TextSize size = TextSize.Normal);

        void Print(string text, TextSize size, TextWeight weight);

        void PrintCenter(string text, TextSize size = TextSize.Normal);

        void PrintCenter(string text, TextSize textSize, TextWeight textWeight);

        void PrintRight(string text, TextSize size = TextSize.Normal);

        /// <summary>
        /// Puts textLeft and textRight on one line, as used for item and total rows.
        /// </summary>
        void PrintSplit(string textLeft, string textRight, TextWeight textWeight = TextWeight.Normal);

        void StartDoubleSize();

        void EndDoubleSize();

        bool CanPrintBarcode { get; }

        void PrintBarcode(string barcode);

        byte[] GetBytes();

        void AddBytes(IEnumerable<byte> bytes);
    }

    public enum TextSize
    {
        Normal,
        Double,
        DoubleHeight
    }
    
    public enum TextWeight
    {
        Normal,
        Bold,
        Italic
    }
}
