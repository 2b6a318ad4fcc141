/*
 * Per-printer copy count, which defaults to 1, and margins that default to 0, read by the image
 * printer and its settings screen.
 */
namespace ZenbeNia.Windows.Hardware.Printing.Image
{
    public class ImagePrinterSettings
    {
        public int Copies { get; set; } = 1;
        public int TopMargin { get; set; }
        public int LeftMargin { get; set; }
        public int RightMargin { get; set; }
        public int BottomMargin { get; set; }
    }
}
