/*
 * Runs the dialog that registers a new gift card code with the server, so the card can then be
 * sold as a sale item. The code comes from one of two paths: a scanned or swiped card, which
 * `ShowAsync` routes here by intercepting barcode input, or a 10-digit code generated for
 * printing. Both paths end in `CreateGiftCard`, which posts the code and, on success, sets the
 * code as the item's selected type, prints if asked, closes and invokes the completion callback.
 * `ShowAsync` must run before `Close`, because `Close` releases the barcode interception that
 * `ShowAsync` set up.
 */
using System;
using System.Printing;
using System.Security.Cryptography;
using System.Windows;
using System.Windows.Controls;
using ZenbeNia.Controls.General;
using ZenbeNia.Hardware.ModernPrinting;
using ZenbeNia.NewApi;
using ZenbeNia.Api;

namespace ZenbeNia
{
	public partial class GiftCardSetup : AsyncDialog
	{
		/// <summary>
		/// One shared generator for every instance, used only by `GenerateRandomNumberString`.
		/// </summary>
		private static readonly RandomNumberGenerator Rand = RandomNumberGenerator.Create();
		private SearchInput _productCodeInput;
		private SaleItem _item;
		private Action _done;

		public GiftCardSetup()
		{
			InitializeComponent();
		}

		internal void ShowAsync(SearchInput productCodeInput, SaleItem item, Action done)
		{
			_item = item;
			_done = done;
			_productCodeInput = productCodeInput;
			// From here until `Close`, scanned cards are routed to `HandleBarcodeCard` instead of
			// the product code search.
			_productCodeInput.InterceptBarcodeCard(HandleBarcodeCard);
			ScanSwipeDialog.Visibility = Visibility.Visible;
			GenerateDialog.Visibility = Visibility.Collapsed;
			Show();
		}

		protected override void Close()
		{
			base.Close();
			// Clearing the interceptor hands barcode input back to the product code input after
			// the dialog is gone.
			_productCodeInput.InterceptBarcodeCard(null);
		}

		private void CreateGiftCard(string cardNumber, bool print = false)
		{
			new AsyncActionDialog
			{
				HideElement = DialogContainer,
				ActionMessage = "Creating Gift Card",
				FailureMessage = "Failed To Create Gift Card",
				TranslateException = TranslateCreateGiftCardException,
				Action = () =>
				{
					// The code is URL-escaped so that characters such as '&' in a scanned value
					// cannot add extra form fields to the post body.
					var result = ApiRequest.Create(ApiRequest.ApiAction.items_data__gift_card_create).PostString("&code=" + Uri.EscapeDataString(cardNumber), Auth.AccessKey, Auth.StaffId).GetResponse();
					// Any error value other than 1000942 is treated as a rejected code. The thrown
					// message must match the string checked in `TranslateCreateGiftCardException`.
					if ((int)result.Error != 1000942)
						throw new Exception("Code is in use");
				},
				ActionSuccess = () =>
				{
					// This replaces any earlier selected types with a single type holding the card
					// number.
					_item.SelectedTypes = new System.Collections.Generic.List<Product.ProductType>() { new Product.ProductType(cardNumber) };
					if (print) {
						GiftCardPrinting.Print(_item.Price, cardNumber);
					}
					Close();
					_done?.Invoke();
				},
			}.Act();
		}

		private TranslateExceptionResult TranslateCreateGiftCardException(Exception arg)
		{
			// For a code that is in use, retry is switched off and the message is shown as it is;
			// any other exception gets null.
			if (arg.Message == "Code is in use")
				return new TranslateExceptionResult { EnableRetry = false, Message = arg.Message };
			return null;
		}

		private void PrintGiftCardButton_Click(object sender, RoutedEventArgs e)
		{
			// Leaves the scan/swipe view and shows a fresh 10-digit code, selected so that typing
			// over it replaces it.
			code.Text = GenerateRandomNumberString(10);
			code.Focus();
			code.SelectAll();
			ScanSwipeDialog.Visibility = Visibility.Collapsed;
			GenerateDialog.Visibility = Visibility.Visible;
		}

		/// <summary>
		/// Builds a string of `count` decimal digits from random bytes. Bytes of 250 or more are
		/// drawn again, so the accepted range 0–249 holds exactly 25 values for each digit: byte
		/// 137 gives 7, while byte 252 is discarded and redrawn.
		/// </summary>
		private static string GenerateRandomNumberString(int count)
		{
			var s = string.Empty;
			var buffer = new byte[1];
			for (var i = 0; i < count; i++)
			{
				do
				{
					Rand.GetBytes(buffer);
				} while (buffer[0] >= 250);
				s += buffer[0] % 10;
			}
			return s;
		}

		private void PrintButton_Click(object sender, RoutedEventArgs e)
		{
			if (string.IsNullOrEmpty(code.Text))
			{
				code.Text = GenerateRandomNumberString(10);
				ErrorMessageBox.ShowAsync("Error", "You must enter a code for this gift card.\r\n\r\nOne has been generated for you.");
				code.Focus();
				code.SelectAll();
				return;
			}
			// An over-long code is replaced by a generated one rather than cut down, so the user
			// sees the new code before trying again.
			if (code.Text.Length > 10)
			{
				code.Text = GenerateRandomNumberString(10);
				ErrorMessageBox.ShowAsync("Error", "The gift card number cannot have more than ten characters.");
				code.Focus();
				code.SelectAll();
				return;
			}
			CreateGiftCard(code.Text, true);
		}

		/// <summary>
		/// A scanned card is created at once, without printing.
		/// </summary>
		private int HandleBarcodeCard(string arg)
		{
			CreateGiftCard(arg);
			return 1;
		}

		private void CancelButton_Click(object sender, RoutedEventArgs e)
		{
			Close();
		}
	}
}
