/*
 * Shows a dialog whose layout holds a QR image, a label, a progress bar and a footer button, all
 * bound in SetupViewInterface. ShowQr turns any string into a 200 by 200 pixel QR bitmap, so
 * SetupViewInterface must have run first to supply the image view.
 */
using Android.Graphics;
using Android.Widget;
using ZenbeNia.Droid.UI;
using ZenbeNia.Droid.Views.Framework;
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.View;
using ZXing;
using ZXing.Common;
using ZXing.QrCode;

namespace ZenbeNia.Droid.Views
{
    public class QrView : DialogViewBase<IQrView>, IQrView
	{
		ImageView _qrImageView;

		public override int LayoutId => Resource.Layout.QrView;

		public IButton Cancel => BackButton;

		public ITextBlock Label { get; private set; }

		public IProgressBar Busy { get; private set; }

		public IButton Footer { get; private set; }

		public override void SetupViewInterface(Android.Views.View view)
		{
			_qrImageView = view.FindViewById<ImageView>(Resource.Id.qrrImage);
			Label = view.FindViewById<ExtendedTextBlock>(Resource.Id.qrLabel);
			Busy = view.FindViewById<Google.Android.Material.ProgressIndicator.LinearProgressIndicator>(Resource.Id.busy).Wrap();
			Footer = view.FindViewById<ExtendedButton>(Resource.Id.warningYesButton);
		}

		public void ShowQr(string qrData)
		{
			// ZXing encodes the text into a 200 by 200 module grid, where a set bit means a dark
			// module.
			BitMatrix bits = new QRCodeWriter().encode(qrData, BarcodeFormat.QR_CODE, 200, 200);

			var bitmap = Bitmap.CreateBitmap(200, 200, Bitmap.Config.Argb8888);
			// Copies the grid one pixel at a time, 40,000 SetPixel calls: set bits become black
			// and clear bits white.
			for (int y = 0; y < 200; y++)
            {
				for(int x = 0; x<200; x++)
                {
					bitmap.SetPixel(x, y, bits[x, y] ? Android.Graphics.Color.Black : Android.Graphics.Color.White);
				}
            }

			_qrImageView.SetImageBitmap(bitmap);
		}
	}
}
