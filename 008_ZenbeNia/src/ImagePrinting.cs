using System;
using System.Collections;
using System.Drawing;
using System.IO;

namespace ZenbeNia
{
    internal static class ImagePrinting
    {
        /// <summary>
        /// Output starts with ESC @, which clears earlier printer modes. The passed bitmap is
        /// always disposed during rendering, so callers must not use it afterwards.
        /// </summary>
        internal static byte[] GetBitmapBytes(Bitmap bitmap)
        {
            using (var ms = new MemoryStream())
            {
                using (var bw = new BinaryWriter(ms))
                {
                    // initialize printer
                    bw.Write(AsciiControlChars.Escape);
                    bw.Write('@');

                    RenderImage(bw, bitmap);

                    bw.Flush();
                    return ms.ToArray();
                }
            }
        }

        private static void RenderImage(BinaryWriter bw, Bitmap bitmap)
        {
            var bitmapData = GetBitmapData(bitmap);
            var dots = bitmapData.Dots;
            // Width is always 560 after GetBitmapData, so this writes low 48, high 2 (2 × 256 +
            // 48). BitConverter gives the low byte first on little-endian Windows.
            var widthBytes = BitConverter.GetBytes(bitmapData.Width);

            bw.Write(AsciiControlChars.Escape);
            bw.Write('3');
            // A line spacing of 24 dots equals the band height, so consecutive bands print without
            // gaps.
            bw.Write((byte) 24);

            var offset = 0;

            // Each pass emits one 24-row band. A 50-row image takes bands starting at rows 0, 24
            // and 48.
            while (offset < bitmapData.Height)
            {
                bw.Write(AsciiControlChars.Escape);
                bw.Write('*'); // bit-graphics mode
                bw.Write((byte) 33); // 24-dot double-density
                bw.Write(widthBytes[0]); // width low
                bw.Write(widthBytes[1]); // width high

                for (var x = 0; x < bitmapData.Width; ++x)
                {
                    for (var k = 0; k < 3; ++k)
                    {
                        byte slice = 0;
                        for (var b = 0; b < 8; ++b)
                        {
                            // offset/8 + k selects the 8-row group, so offset 24, k 1, b 0 gives
                            // row 32. Bit 7 holds the top row of the group.
                            var y = (((offset / 8) + k) * 8) + b;
                            // Calculate the location of the pixel we want in the bit array.
                            // It'll be at (y * width) + x.
                            var i = y * bitmapData.Width + x;

                            // If the image is shorter than 24 dots, pad with zero.
                            var v = false;
                            if (i < dots.Length)
                            {
                                v = dots[i];
                            }

                            slice |= (byte) ((v ? 1 : 0) << (7 - b));
                        }
                        bw.Write(slice);
                    }
                }
                offset += 24;
                // The line feed prints the band and advances by the 24-dot spacing.
                bw.Write('\n');
            }
            // Restore the line spacing to the default of 30 dots.
            bw.Write(AsciiControlChars.Escape);
            bw.Write('3');
            bw.Write((byte) 30);
        }

        /// <summary>
        /// Always returns data exactly 560 dots wide. Disposes the input bitmap and any
        /// intermediate copy.
        /// </summary>
        private static BitmapData GetBitmapData(Bitmap bitmap)
        {
            // Resize if image larger than 380 dots.
            var printingWidth = 380;
            if (bitmap.Width > printingWidth)
            {
                var ratio1 = printingWidth / (double) bitmap.Width;
                var ratio2 = printingWidth / (double) bitmap.Height;
                // The smaller ratio keeps both sides within 380: 760×400 scales by 0.5 to 380×200.
                var ratio = Math.Min(ratio1, ratio2);
                var newWidth = (int) (bitmap.Width * ratio);
                var newHeight = (int) (bitmap.Height * ratio);

                var newImage = new Bitmap(bitmap, new Size(newWidth, newHeight));
                bitmap.Dispose();
                bitmap = newImage;
            }

            // If the image is less than 560 dots wide, centre the image on a 560 dot wide canvas
            var maxPrintWidth = 560;
            if (bitmap.Width < maxPrintWidth)
            {
                var canvas = new Bitmap(maxPrintWidth, bitmap.Height);
                using (var g = Graphics.FromImage(canvas))
                {
                    // Integer division centres the image, so a 380-wide image starts at 280 − 190
                    // = 90.
                    g.DrawImage(bitmap, new RectangleF(maxPrintWidth / 2 - bitmap.Width / 2, 0, bitmap.Width, bitmap.Height), new RectangleF(0, 0, bitmap.Width, bitmap.Height), GraphicsUnit.Pixel);
                }
                bitmap.Dispose();
                bitmap = canvas;
            }

            // Convert the bitmap into an array of dot values.
            var brightnessCutoff = 180; // arbitrary, adjust as you see fit, needs to be above 150 to print out some zenbenia logos / scanned stuff
            var n = 0; // counter
            var dots = new BitArray(bitmap.Width * bitmap.Height);

            for (var y = 0; y < bitmap.Height; y++)
            {
                for (var x = 0; x < bitmap.Width; x++)
                {
                    var c = bitmap.GetPixel(x, y);
                    // Weighted luminance. Any pixel not fully opaque is then treated as white
                    // whatever its colour.
                    var br = (int) (c.R * .30 + c.G * .59 + c.B * .11); //greyscale algorithm to compare with cutoff
                    if (c.A != 255)
                        br = 255; //treat transparent colors as white
                    // Dots are stored row by row, matching the y × Width + x lookup in
                    // RenderImage. Pixels darker than the cutoff print.
                    dots[n] = br < brightnessCutoff;
                    n++;
                }
            }

            var printerData = new BitmapData
            {
                Dots = dots,
                Height = bitmap.Height,
                Width = bitmap.Width
            };
            bitmap.Dispose();

            return printerData;
        }

        /// <summary>
        /// Produces the same output as the Bitmap overload, for an image loaded from a file.
        /// </summary>
        public static byte[] GetBitmapBytes(string filePath)
        {
            using (var ms = new MemoryStream())
            {
                using (var bw = new BinaryWriter(ms))
                {
                    bw.Write(AsciiControlChars.Escape);
                    bw.Write('@');

                    using (var image = Image.FromFile(filePath))
                    using (var bitmap = (Bitmap) image)
                    {
                        RenderImage(bw, bitmap);
                    }

                    bw.Flush();
                    return ms.ToArray();
                }
            }
        }

        private class BitmapData
        {
            public BitArray Dots { get; set; }
            public int Height { get; set; }
            public int Width { get; set; }
        }

        private static class AsciiControlChars
        {
            public const char Nul = (char) 0x0; // [Null]
            public const char FormFeed = (char) 0x0C; // [Form Feed]
            public const char Escape = (char) 0x1B; // [Escape]
            public const char Newline = (char) 0x0A; // [Line Feed]
            public const char GroupSeparator = (char) 0x1D; // [Group separator]
            public const char HorizontalTab = (char) 0x09; // [Horizontal tab]
            public const char CarriageReturn = (char) 0x0D; // [Carriage return]
            public const char Cancel = (char) 0x18; // [Cancel]
            public const char DataLinkEscape = (char) 0x10; // [Data Link Escape]
            public const char EndOfTransmission = (char) 0x04; // [End of Transmission]
            public const char FileSeparator = (char) 0x1c; // [File Separator]
        }
    }
}
