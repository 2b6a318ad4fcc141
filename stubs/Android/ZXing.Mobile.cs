// A plain stand-in for compiling here: ZXing.Net.Mobile's ZXing.Mobile classes for Android (the camera scanner
// and the Android bitmap barcode writer). The barcode is encoded by ZXing.Net
// and drawn into an Android.Graphics.Bitmap. There is no camera here: a scan finds nothing (null, as when the
// user cancels).
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Android.Graphics;
using ZXing.Common;
using ZXing.Rendering;

namespace ZXing.Mobile
{
    public class BarcodeWriter : BarcodeWriter<Bitmap>
    {
        public BarcodeWriter() { Renderer = new BitmapRenderer(); }
    }

    public class BitmapRenderer : IBarcodeRenderer<Bitmap>
    {
        public Bitmap Render(BitMatrix matrix, BarcodeFormat format, string content) => Render(matrix, format, content, null);

        public Bitmap Render(BitMatrix matrix, BarcodeFormat format, string content, EncodingOptions options)
        {
            var bitmap = Bitmap.CreateBitmap(matrix.Width, matrix.Height, Bitmap.Config.Argb8888);
            for (int y = 0; y < matrix.Height; y++)
                for (int x = 0; x < matrix.Width; x++)
                    bitmap.SetPixel(x, y, matrix[x, y] ? Color.Black : Color.White);
            return bitmap;
        }
    }

    public class MobileBarcodeScanningOptions
    {
        public List<BarcodeFormat> PossibleFormats { get; set; } = new List<BarcodeFormat>();
    }

    public class MobileBarcodeScanner
    {
        public static void Initialize(Android.App.Application application) { }

        public bool UseCustomOverlay { get; set; }
        public Android.Views.View CustomOverlay { get; set; }
        public bool IsTorchOn { get; private set; }

        public void ToggleTorch() => IsTorchOn = !IsTorchOn;

        public Task<Result> Scan(MobileBarcodeScanningOptions options)
        {
            return Task.FromResult<Result>(null);
        }
    }
}
