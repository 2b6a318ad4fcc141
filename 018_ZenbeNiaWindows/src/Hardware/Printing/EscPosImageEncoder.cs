/*
 * Loads an image file, scales it so its longer side is 400 pixels, and packs it into the raster
 * buffer that InitImageCommand sizes from bytes per row and row count. Each pixel becomes one bit,
 * set when it should print.
 */
using System;
using System.Drawing;
using ZenbeNia.Public.AppLogic.Hardware.Printing.EscPosPrinter;

namespace ZenbeNia.Windows.Hardware.Printing;

/// <summary>
/// Turns an image file into ESC/POS raster bytes: the longer side scaled to 400 pixels, one bit per
/// pixel (dark and opaque prints), eight pixels per byte, rows top to bottom.
/// </summary>
internal class EscPosImageEncoder : EscPosImageEncoderBase, IEscPosImageEncoder
{
    public byte[] Encode(string path)
    {
        Bitmap source;
        try
        {
            source = new Bitmap(path);
        }
        catch (ArgumentException)
        {
            // A file System.Drawing cannot open as an image gives null rather than an exception.
            return null;
        }

        using (source)
        {
            // e.g. 800 by 600 gives factor 0.5 and a 400 by 300 bitmap; Math.Max keeps a very thin
            // image at least one pixel on each side.
            var factor = 400f / Math.Max(source.Width, source.Height);
            var width = Math.Max(1, (int)(source.Width * factor));
            var height = Math.Max(1, (int)(source.Height * factor));
            using var bitmap = new Bitmap(source, width, height);

            // A 13 pixel row takes 2 bytes; the unused low three bits of the second byte stay zero
            // and print white.
            var lineCount = (int)Math.Ceiling(width / 8f);
            var data = InitImageCommand(lineCount, height);
            var index = 8;
            for (var y = 0; y < height; y++)
            {
                for (var x = 0; x < width; x += 8)
                {
                    byte b = 0;
                    for (var bit = 0; bit < 8; bit++)
                    {
                        if (x + bit >= width) continue;
                        var pixel = bitmap.GetPixel(x + bit, y);
                        // Any transparency counts as white; opaque pixels print when their
                        // weighted luminance is under 180, with the leftmost of the eight in the
                        // high bit.
                        var gray = pixel.A != 255 ? 255 : (int)(pixel.R * 0.3 + pixel.G * 0.59 + pixel.B * 0.11);
                        if (gray < 180) b |= (byte)(0x80 >> bit);
                    }
                    data[index++] = b;
                }
            }
            return data;
        }
    }
}
