/*
 * Converts Android bitmaps into ESC/POS raster image bytes. Encode loads an image file and passes
 * it to BitmapToBytes, which scales the longer side to 400 pixels. BitmapToBytesNoResize keeps the
 * bitmap's own size. Both get a buffer sized and headed by InitImageCommand from the base class.
 * They fill it from index 8 onward, one row at a time, packing eight pixels per byte with the
 * leftmost pixel in the highest bit.
 */
using Android.Graphics;
using ZenbeNia.Public.AppLogic.Hardware.Printing.EscPosPrinter;
using System;
using System.Text;

namespace ZenbeNia.Droid.Hardware.Printing
{
    class EscPosImageEncoder : EscPosImageEncoderBase, IEscPosImageEncoder
    {
        public byte[] Encode(string path)
        {
            using (var toPrint = BitmapFactory.DecodeFile(path))
            {
                // A file that cannot be decoded gives null instead of image bytes.
                return toPrint == null ? null : BitmapToBytes(toPrint);
            }
        }

        public byte[] BitmapToBytesNoResize(Bitmap bitmap)
        {
            var width = bitmap.Width;
            var height = bitmap.Height;

            // Bytes per row is the width rounded up to whole bytes. For example, a width of 401
            // gives ceil(50.125) = 51.
            var lineCount = (int)Math.Ceiling(width / (float)8);
            var receiptData = InitImageCommand(lineCount, height);

            // Pixel data starts after the first eight bytes of the buffer, which keep what
            // InitImageCommand wrote.
            var receiptDataIndex = 8;

            for (int i = 0; i < height; i++)
            {
                for (int j = 0; j < width; j += 8)
                {
                    var sb = new StringBuilder();
                    for (int a = 0; a < 8; a++)
                    {
                        var pixelIndex = j + a;
                        if (pixelIndex < width)
                        {
                            var pixelColor = new Color(bitmap.GetPixel(pixelIndex, i));
                            // Gray is a weighted sum using 0.3, 0.59 and 0.11. Any pixel that is
                            // not fully opaque counts as white (255). Values below 180 print
                            // black: pure red gives 76, so it prints as a dot.
                            var gray = (int)(pixelColor.R * 0.3 + pixelColor.G * 0.59 + pixelColor.B * 0.11);
                            if (pixelColor.A != 255)
                                gray = 255;

                            sb.Append(gray < 180 ? "1" : "0");
                        }
                        else
                        {
                            // Bits past the image width in the last byte of a row are padded as
                            // white.
                            sb.Append("0");
                        }
                    }
                    // The eight characters are parsed as a binary number, so "10000000" becomes
                    // 0x80.
                    receiptData[receiptDataIndex++] = Convert.ToByte(sb.ToString(), 2);
                }
            }

            return receiptData;
        }

        public byte[] BitmapToBytes(Bitmap bitmap)
        {
            int width = bitmap.Width;
            int height = bitmap.Height;
            Bitmap cropedBitmap;

            // For example, 800×600 gives factor 2, so 400×300. 300×600 gives factor 1.5, so
            // 200×400. A square becomes 400×400. Smaller images are scaled up the same way.
            if (width > height)
            {
                var factor = width / (float)400;
                width = 400;
                height = (int)(height / factor);
            }
            else if (height > width)
            {
                var factor = height / (float)400;
                height = 400;
                width = (int)(width / factor);
            }
            else
            {
                height = 400;
                width = 400;
            }

            cropedBitmap = Bitmap.CreateScaledBitmap(bitmap, width, height, true);

            var lineCount = (int)Math.Ceiling(width / (float)8);
            var receiptData = InitImageCommand(lineCount, height);

            // With no scaled bitmap, the buffer is returned as InitImageCommand built it, with no
            // pixels written.
            if (cropedBitmap == null)
            {
                return receiptData;
            }

            var receiptDataIndex = 8;

            for (int i = 0; i < height; i++)
            {
                for (int j = 0; j < width; j += 8)
                {
                    var sb = new StringBuilder();
                    for (int a = 0; a < 8; a++)
                    {
                        var pixelIndex = j + a;
                        if (pixelIndex < width)
                        {
                            var pixelColor = new Color(cropedBitmap.GetPixel(pixelIndex, i));
                            var gray = (int)(pixelColor.R * 0.3 + pixelColor.G * 0.59 + pixelColor.B * 0.11);
                            if (pixelColor.A != 255)
                                gray = 255;

                            sb.Append(gray < 180 ? "1" : "0");
                        }
                        else
                        {
                            sb.Append("0");
                        }
                    }
                    receiptData[receiptDataIndex++] = Convert.ToByte(sb.ToString(), 2);
                }
            }

            return receiptData;
        }
    }
}
