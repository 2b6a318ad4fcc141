/*
 * Describes one table cell to print: its text and formatting flags. A cell without explicit flags
 * is left-aligned.
 */
namespace ZenbeNia.Hardware.ModernPrinting
{
    public struct PrintTable
    {
        public string Text { get; }
        public ModernPrintingFormat Format { get; }

        public PrintTable(string text)
        {
            Text = text;
            Format = ModernPrintingFormat.Left;
        }

        public PrintTable(string text, ModernPrintingFormat format)
        {
            Text = text;
            Format = format;
        }
    }
}
