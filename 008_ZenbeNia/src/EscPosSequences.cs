namespace ZenbeNia
{
    // Sequences below see any ESC/POS printer user guide for more details
    // Including the additional codes added for our newer printers such as align justified, align left / right

    internal static class EscPosSequences
    {
        private const byte ESC = 27;
        private const byte LF = 10;

        public static readonly byte[] OpenCashDrawer = {ESC, 112, 48, 55, 121};

        /// <summary>
        /// Strings are split because \x takes up to four hex digits. "\x1BE" would read as one
        /// character, and "E", "a" and "B" are hex digits.
        /// </summary>
        public static string escBoldOn = "\x1B" + "E\x01"; //ESC + "E" + 1
        public static string escBoldOff = "\x1B" + "E\x0"; //ESC + "E" + 0
        public static string FormatDoubleWidthHeight = "\x1B!8";
        public static string FormatFontOff = "\x1B!\x0"; // Epson Docs say to 'turn bold off' this command is used to turn off all Mode changes.
        public static string FormatDoubleWidth = "\x1B!\x10";

        public static string AlignLeft = "\x1B" + "a" + "\x0";
        public static string AlignCenter = "\x1B" + "a" + "\x1";
        public static string AlignRight = "\x1B" + "a" + "\x2";

        public static string escOpenCashDrawer = "\x1B" + "p" + "07y"; // ESC + "p" + 0 + x + y
        public static string TextColorBlack = "\x1b" + "r" + "\x0"; //ESC + "r" + 0
        public static string TextColorRed = "\x1b" + "r" + "\x1"; //ESC + "r" + 1

        /// <summary>
        /// Clears any modes left by an earlier job before the content starts.
        /// </summary>
        public static string BeginDocument =
            "\x1B!\x0" + //Select font A
            "\x0A" + //LF
            "\x0A"; // This is here to clean the printer after a possible NUL glitch

        public static string EndDocument =
            "\x0A" + "\x0A" + // give enough space to tear off the receipt
            "\x1D" + "V" + "B\x0"; // GS, V, B, 0 feed and cut the paper
    }
}
