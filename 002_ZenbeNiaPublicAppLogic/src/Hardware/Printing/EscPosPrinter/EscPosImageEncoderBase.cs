/*
 * Builds the fixed header of an ESC/POS raster image command (GS v 0) for subclasses that encode
 * bitmaps. The subclass passes the row width in bytes and the bitmap height, gets back a zeroed
 * buffer with the 8-byte header already written, and fills the raster bytes after offset 8.
 */
namespace ZenbeNia.Public.AppLogic.Hardware.Printing.EscPosPrinter
{
    public abstract class EscPosImageEncoderBase
    {
        protected byte[] InitImageCommand(int bytesByLine, int bitmapHeight)
        {
            //Add 40 for printing complete
            bitmapHeight += 40;

            // Width and height are split into low and high bytes. For example, a height of 300
            // plus 40 gives 340, so ratioPorcV is 1 and ratioV is 84. The byte casts keep only the
            // low 8 bits, so each field can hold at most 65535.
            int ratioPorcH = bytesByLine / 256;
            int ratioH = bytesByLine - (ratioPorcH * 256);
            int ratioPorcV = bitmapHeight / 256;
            int ratioV = bitmapHeight - (ratioPorcV * 256);
            // The buffer is sized for the padded height, so the 40 extra rows stay zero unless the
            // caller writes into them.
            byte[] command = new byte[8 + (bytesByLine * bitmapHeight)];
            byte[] init = new byte[]
            {
                0x1d, // GS
                0x76, // v
                0x30, // 0 -->Normal
                0x00, // BIN
                (byte)ratioH,
                (byte)ratioPorcH,
                (byte)ratioV,
                (byte)ratioPorcV
            };

            System.Array.Copy(init, 0, command, 0, init.Length);
            return command;
        }
    }
}
