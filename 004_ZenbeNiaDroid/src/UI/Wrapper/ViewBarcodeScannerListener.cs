/*
 * Lets a barcode scan or a card swipe fill a dialog's text field and confirm the dialog: the value
 * is written to the EditText, then the positive button is clicked in code. Empty barcodes, null
 * card data and a missing track-two PAN are ignored.
 */
using AndroidX.AppCompat.App;
using Android.Content;
using Android.Widget;
using ZenbeNia.Public.AppLogic.Hardware.BarcodeScanner;
using ZenbeNia.Public.AppLogic.Hardware.CardReader;

namespace ZenbeNia.Droid.UI.Wrapper
{
	class ViewBarcodeScannerListener : IBarcodeScannerListener, ICardReaderListener
	{
		private AlertDialog _dlg;
		private readonly EditText _input;

		public ViewBarcodeScannerListener(AlertDialog dlg, EditText input)
		{
			_dlg = dlg;
			_input = input;
		}

		public void HandleBarcode(string barcode, BarcodeEntityType barcodeEntity)
		{
			Button btnOk = _dlg.GetButton((int)DialogButtonType.Positive);

			if (!string.IsNullOrEmpty(barcode))
			{
				_input.Text = barcode;
				// If the dialog has no positive button, the text is still filled in but not
				// confirmed.
				btnOk?.PerformClick();
			}
		}

		public void OnCardRead(CardTrackData cardData)
		{
			Button btnOk = _dlg.GetButton((int)DialogButtonType.Positive);
			if (cardData != null)
			{
				if (!string.IsNullOrEmpty(cardData.TrackTwo?.PAN))
				{
					_input.Text = cardData.TrackTwo.PAN;
					btnOk?.PerformClick();
				}
			}
		}
	}
}
