/*
 * Converts a bitmap into ESC/POS printer commands returned as a byte array. GetBitmapData turns
 * each pixel into a dot or a blank by luminance, in row-major order. RenderImage sets 24-dot line
 * spacing, sends the image in bands of 24 rows, each a bit-image command followed by three bytes
 * per column, and then sets line spacing back to 30. Both GetBitmapBytes overloads start with the
 * ESC @ initialise command; one takes a Bitmap and the other loads the image from a file. Commands
 * go through a BinaryWriter, where char writes of values below 0x80 each produce one byte under
 * its default UTF-8 encoding.
 */
using System;
using System.Drawing;
using System.IO;
using System.Collections;

namespace ZenbeNia.Windows.Hardware.Printing.Image
{
    internal static class ImagePrinting
    {
        /// <summary>
        /// The bitmap passed in is disposed by GetBitmapData, so callers must not use it after this
        /// returns.
        /// </summary>
        internal static byte[] GetBitmapBytes(Bitmap bitmap)
        {
            using (MemoryStream stream = new MemoryStream())
            {
                using (BinaryWriter writer = new BinaryWriter(stream))
                {
                    writer.Write(AsciiControlChars.Escape);
                    writer.Write('@');

                    RenderImage(writer, bitmap);
                    writer.Flush();

                    return stream.ToArray();
                }
            }
        }
        /// <summary>
        /// Emits the image as consecutive 24-row bands. Rows past the bitmap's height in the last
        /// band print as blank.
        /// </summary>
        private static void RenderImage(BinaryWriter bw, Bitmap bitmap)
        {
            var data = GetBitmapData(bitmap);
            var dots = data.Dots;
            // Only the two low bytes of the width are sent, low byte first on little-endian
            // machines, so the width must fit in 16 bits.
            var widthBytes = BitConverter.GetBytes(data.Width);

            // Set line spacing to 24 dots per line
            bw.Write(AsciiControlChars.Escape);
            bw.Write('3');
            bw.Write((byte)24);

            var offset = 0;
            // offset is the first row of the current band and grows by 24. A 50-row image gives
            // bands at 0, 24 and 48, and the last band holds only 2 real rows.
            while (offset < data.Height)
            {
                bw.Write(AsciiControlChars.Escape);
                bw.Write('*');         // bit-image mode
                bw.Write((byte)33);    // 24-dot double-density
                bw.Write(widthBytes[0]);  // width low byte
                bw.Write(widthBytes[1]);  // width high byte

                for (var x = 0; x < data.Width; ++x)
                {
                    // Each column of a band becomes three bytes stacked top to bottom, each
                    // covering 8 rows.
                    for (var k = 0; k < 3; ++k)
                    {
                        byte slice = 0;
                        for (var b = 0; b < 8; ++b)
                        {
                            // offset/8 is three times the band index, so offset 24, k=1 and b=2
                            // give y=(3+1)*8+2=34.
                            var y = (((offset / 8) + k) * 8) + b;
                            var i = (y * data.Width) + x;
                            var v = false;
                            // A row index past the end of the dot array is a padding row and stays
                            // blank. An index below the length always falls on a real row.
                            if (i < dots.Length)
                            {
                                v = dots[i];
                            }
                            // The top dot of each 8-row slice goes in the most significant bit.
                            slice |= (byte)((v ? 1 : 0) << (7 - b));
                        }

                        bw.Write(slice);
                    }
                }
                offset += 24;
                // The line feed advances the paper by the 24-dot spacing set above, so bands meet
                // without gaps.
                bw.Write(AsciiControlChars.Newline);
            }

            // Restore the line spacing to the default of 30 dots
            bw.Write(AsciiControlChars.Escape);
            bw.Write('3');
            bw.Write((byte)30);
        }

        private static BitmapData GetBitmapData(Bitmap bitmap)
        {
            // A pixel prints as a dot when its luminance is below 180 on the 0-255 scale.
            var threshold = 180;
            var index = 0;
            var dimensions = bitmap.Width * bitmap.Height;
            var dots = new BitArray(dimensions);

            for (var y = 0; y < bitmap.Height; ++y)
            {
                for (var x = 0; x < bitmap.Width; ++x)
                {
                    var color = bitmap.GetPixel(x, y);
                    // Weighted grey level. Pure red gives 0.3*255=76, which prints, and grey
                    // (200,200,200) gives 200, which does not.
                    var luminance = (int)((color.R * 0.3) + (color.G * 0.59) + (color.B * 0.11));
                    // Any pixel that is not fully opaque, even slightly transparent, counts as
                    // white and never prints.
                    if (color.A != 255)
                    {
                        luminance = 255;
                    }
                    // Dots are stored row-major at y*Width+x, the same index RenderImage computes.
                    dots[index] = (luminance < threshold);
                    index++;
                }
            }

            var data = new BitmapData()
            {
                Dots = dots,
                Height = bitmap.Height,
                Width = bitmap.Width
            };
            // The input bitmap is released here, once its pixels are copied into the dot array.
            bitmap.Dispose();
            return data;
        }

        /// <summary>
        /// Loads the image from a file and encodes it the same way as the Bitmap overload.
        /// </summary>
        public static byte[] GetBitmapBytes(string filePath)
        {
            using (MemoryStream stream = new MemoryStream())
            {
                using (BinaryWriter writer = new BinaryWriter(stream))
                {
                    // Init printer
                    writer.Write(AsciiControlChars.Escape);
                    writer.Write('@');

                    using (System.Drawing.Image image = System.Drawing.Image.FromFile(filePath))
                    {
                        // The cast requires the loaded image to be a Bitmap; any other image type
                        // throws InvalidCastException.
                        using (Bitmap bitmap = (Bitmap)image)
                        { 
                            RenderImage(writer, bitmap);
                        }
                    }

                    writer.Flush();

                    return stream.ToArray();
                }
            }
        }

        /// <summary>
        /// Thresholded pixels in row-major order, with the dimensions needed to index them.
        /// </summary>
        private class BitmapData
        {
            public BitArray Dots { get; set; }
            public int Height { get; set; }
            public int Width { get; set; }
        }

        /// <summary>
        /// ASCII control codes written as single bytes through the BinaryWriter.
        /// </summary>
        private static class AsciiControlChars
        {
            public const char Nul = (char)0x00;
            public const char FormFeed = (char)0x0C;
            public const char Escape = (char)0x1B;
            public const char Newline = (char)0x0A;
            public const char GroupSeparator = (char)0x1D;
            public const char HorizontalTab = (char)0x09;
            public const char CarriageReturn = (char)0x0D;
            public const char Cancel = (char)0x18;
            public const char DataLinkEscape = (char)0x10;
            public const char EndOfTransmission = (char)0x04;
            public const char FileSeparator = (char)0x1C;
        }
    }
}
