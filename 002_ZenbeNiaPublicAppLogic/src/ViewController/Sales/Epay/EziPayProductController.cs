/*
 * Turns an EziPay product that was added to a sale into a priced, ready sale item by driving a
 * chain of dialogs. HandleNewSaleItem inspects the product's epay settings and picks one of two
 * flows. An issue flow picks a fixed amount from a selector. A recharge flow takes a preset or
 * entered amount and then asks for a card number. Each flow ends by calling onDone, and cancelling
 * or failing any step removes the item from the sale through the sale manager. HandleBarcode and
 * HandleCardRead add EziPay products directly from scanned input, storing the EAN and PAN they
 * found. ReprintMerchantAsync reprints the last merchant receipt held by Manager.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.Hardware.BarcodeScanner;
using ZenbeNia.Public.AppLogic.Hardware.CardReader;
using ZenbeNia.Public.AppLogic.Hardware.Printing;
using ZenbeNia.Public.AppLogic.Platform;
using ZenbeNia.Public.AppLogic.Settings;
using ZenbeNia.Public.AppLogic.Sync;
using ZenbeNia.Public.AppLogic.ThirdParty;
using ZenbeNia.Public.AppLogic.UserSession;
using ZenbeNia.Public.Logic;
using ZenbeNia.Public.Model;
using ZenbeNia.Public.Model.Epay.EziPay;
using ZenbeNia.Public.Model.Epay.EziPay.Product;
using EziPaySaleItemDetails = ZenbeNia.Public.Model.Epay.EpaySaleItemDetails;

namespace ZenbeNia.Public.AppLogic.ViewController.Sales.Epay
{
	class EziPayProductController
	{
		private readonly Public.AppLogic.SaleManager.ISaleManager _saleManager;
		private readonly Public.AppLogic.Platform.IMessageBox _messageBox;
		private readonly Public.AppLogic.Platform.IViewService _viewService;
		private readonly Public.AppLogic.Settings.ISystemSettings _systemSettings;
		private readonly Public.AppLogic.Sync.ISyncService _syncService;

		private readonly IPrinterManager _printerManager;
		public IEziPayManager Manager { get; internal set; }

		public EziPayProductController(Public.AppLogic.SaleManager.ISaleManager saleManager, Public.AppLogic.Platform.IMessageBox messageBox, Public.AppLogic.Platform.IViewService viewService, Public.AppLogic.Settings.ISystemSettings systemSettings, Public.AppLogic.Sync.ISyncService syncService, IPrinterManager printerManager, IEziPayManager eziPayManager)
		{
			_saleManager = saleManager;
			_messageBox = messageBox;
			_viewService = viewService;
			_systemSettings = systemSettings;
			_syncService = syncService;
			_printerManager = printerManager;
			Manager = eziPayManager;
		}

		public bool IsConfigured => _syncService.HasExtendedSetting("Epay");

		/// <summary>
		/// onDone is invoked only when the item is finished, or at once for non-EziPay products. In
		/// the error branches the item is removed and onDone is never called.
		/// </summary>
		public void HandleNewSaleItem(SaleItem item, Product product, Action onDone)
		{
			if (product.ProductType != Model.ProductType.EziPay)
			{
				onDone();
				return;
			}
			
			var epaySettings = product.GetEpaySettings();
			if (epaySettings == null)
			{
				_messageBox.ShowMessage("Error", "Failed to load epay product settings.");
				_saleManager.RemoveItem(item);
				return;
			}

			// Transaction types with Type "2" take priority: if any exist, the issue selector is
			// shown even if a Type "0" entry is also present.
			var issue = epaySettings.TransactionTypes?.Where(t => t.Type == "2").ToArray();
			if (issue != null && issue.Length > 0)
			{
				ShowEpayIssue(item, issue, onDone);
				return;
			}

			var recharge = epaySettings.TransactionTypes?.FirstOrDefault(t => t.Type == "0");
			// The recharge flow requires exactly one item on the first Type "0" entry, because
			// ShowEpayRechargeAmountInput reads Items[0] for its hint and its limits.
			if (recharge?.Items != null && recharge.Items.Length == 1)
			{
				ShowRecharge(item, product, epaySettings, recharge, onDone);
				return;
			}

			_messageBox.ShowMessage("Error", "Unknown ePay product.");
			_saleManager.RemoveItem(item);
		}


		private void ShowEpayIssue(SaleItem item, TransactionType[] issue, Action onDone)
		{
			var sections = issue.Select(group => Tuple.Create(
				group.Name,
				group.Items.Select(b => new ContextMenuItem(b.GetLabel(), async () =>
				{
					var amount = b.Value.ValueToAmount();
					// Zero or negative values are rejected, and the item is removed instead of
					// being priced.
					if (amount <= decimal.Zero)
					{
						await _messageBox.ShowMessage("Error", amount.Format() + " is an invalid amount.");
						_saleManager.RemoveItem(item);
						return;
					}

					// A new details object is set that carries only the chosen button's EAN.
					item.SetDetails(new EziPaySaleItemDetails { Ean = b.Ean });
					_saleManager.SetItemPrice(item, amount);
					onDone?.Invoke();
				}))
			)).ToArray();
			// A single group is shown as a flat list and several groups as a grouped list;
			// cancelling either one removes the item.
			if (issue.Length == 1)
				_viewService.ShowSelector("Select Amount", sections[0].Item2, true, () => _saleManager.RemoveItem(item));
			else
				_viewService.ShowGroupedSelector("Select Amount", sections, true, () => _saleManager.RemoveItem(item));
		}

		private void ShowRecharge(SaleItem item, Product product, EpayProductSettings epaySettings, TransactionType recharge, Action onDone)
		{
			var valueItem = epaySettings.GetFirstTransactionTypeItem();
			// A preset value is stored in cents: for example, 2500 becomes a price of 25.00, and
			// amount entry is skipped.
			if (valueItem != null && valueItem.TryGetTransactionTypeValue(out var amount))
			{
				_saleManager.SetItemPrice(item, amount / 100M);
				ShowCardNumberScan(item, onDone);
				return;
			}

			ShowEpayRechargeAmountInput(item, product, epaySettings, recharge,
				() => ShowCardNumberScan(item, onDone));
		}

		private void ShowCardNumberScan(SaleItem item, Action onDone)
		{
			var details = item.GetDetailsSafe();
			// A PAN already in the details, for example one stored by HandleBarcode or
			// HandleCardRead, skips the scan prompt.
			if (!string.IsNullOrEmpty(details.Pan))
			{
				onDone?.Invoke();
				return;
			}
			
			_viewService.ShowTextEntry(new TextEntryFlags
			{
				CanCancel = true,
				CancelButtonText = "Remove",
				Title = "Scan or Enter Card Number",
				Keyboard = TextBoxKeyboard.Unspecific,
				AllowBlank = false,
			}, (cardNumber) =>
			{
				// A gift-card barcode is accepted only if its EAN matches the item's EAN, either
				// exactly or once a leading "0" is added. For example, a parsed EAN of "12345"
				// matches a stored "012345". Otherwise track-2 card data is tried, and finally the
				// raw text is used as the PAN.
				if (GiftCardBarcodeParser.TryParse(cardNumber, out var ean, out var pan)
					&& (ean == item.GetDetailsSafe().Ean || "0" + ean == item.GetDetailsSafe().Ean))
				{
					details.Pan = pan;
				}
				else if (CardTrackParser.TryParse(cardNumber, out var trackData) && trackData.IsTrackTwoValid)
				{
					details.Pan = trackData.TrackTwo.PAN;
				}
				else
				{
					details.Pan = cardNumber;
				}

				item.SetDetails(details);
				// Progress is saved before continuing, so the PAN stays on the item.
				_saleManager.SaveProgress();
				onDone?.Invoke();
			}, () =>
			{
				_saleManager.RemoveItem(item);
			});
		}

		private void ShowEpayRechargeAmountInput(SaleItem item, Product product, EpayProductSettings epaySettings, TransactionType recharge, Action onDone)
		{
			_viewService.ShowTextEntry(new TextEntryFlags
			{
				CanCancel = true,
				CancelButtonText = "Remove",
				Title = "Enter Amount",
				SubTitle = recharge.Items[0].AmountText(),
				Keyboard = TextBoxKeyboard.Decimal,
				AllowBlank = false,
				Prefix = Finance.CurrencySymbol,
				CurrencyInput = _systemSettings.Values.CurrencyInputEnabled
			}, (amountStr) =>
			{
				// On invalid input the amount dialog is reopened through ShowRecharge before the
				// error message appears; the same happens when the amount falls outside the
				// limits.
				if (!decimal.TryParse(amountStr, out var amount))
				{
					ShowRecharge(item, product, epaySettings, recharge, onDone);
					_messageBox.ShowMessage("Error", "Please enter valid amount.");
					return;
				}

				// Min and Max are checked only when present, each converted with ValueToAmount,
				// and the bounds themselves are allowed.
				if (!string.IsNullOrEmpty(recharge.Items[0].Min) && amount < recharge.Items[0].Min.ValueToAmount())
				{
					ShowRecharge(item, product, epaySettings, recharge, onDone);
					_messageBox.ShowMessage("Error", "Amount is too low.");
					return;
				}
				if (!string.IsNullOrEmpty(recharge.Items[0].Max) && amount > recharge.Items[0].Max.ValueToAmount())
				{
					ShowRecharge(item, product, epaySettings, recharge, onDone);
					_messageBox.ShowMessage("Error", "Amount is too much.");
					return;
				}

				_saleManager.SetItemPrice(item, amount);
				onDone?.Invoke();

			}, () => _saleManager.RemoveItem(item));
		}

		public bool HandleBarcode(string barcode)
		{
			// Returns false when EziPay is not set up, so the barcode is left for other handling.
			if (!IsConfigured)
				return false;

			var result = _syncService.GetAllProducts(Model.ProductType.EziPay).GetProduct(barcode);
			if (result?.Product != null)
			{
				// The product is added at a price of zero, with the EAN and PAN from the lookup
				// serialised into the item's details string.
				_saleManager.AddProduct(result.Product, decimal.Zero, new EziPaySaleItemDetails
				{
					Ean = result.Ean,
					Pan = result.Pan,
				}.GetDetailsString(), false, true);
				return true;
			}

			return false;
		}

		/// <summary>
		/// Unlike HandleBarcode, this does not check IsConfigured before searching the EziPay
		/// products.
		/// </summary>
		public bool HandleCardRead(CardTrackData cardData)
		{
			var result = _syncService.GetAllProducts(Model.ProductType.EziPay).GetProduct(cardData);
			if (result?.Product != null)
			{
				_saleManager.AddProduct(result.Product, decimal.Zero, new EziPaySaleItemDetails
				{
					Ean = result.Ean,
					Pan = result.Pan,
				}.GetDetailsString(), false, true);
				return true;
			}

			return false;
		}

		internal async Task ReprintMerchantAsync()
		{
			// Exceptions from printing are shown to the user as a message rather than passed to
			// the caller.
			try
			{
				if (Manager.LastEziPayMerchantReceiptRows == null)
				{
					await _messageBox.ShowMessage("Failed To Reprint", "No previous EziPay merchant receipt found.");
					return;
				}

				Manager.PrintLastEziPayMerchantReceipt(_printerManager, true);
			}
			catch (Exception ex)
			{
				await _messageBox.ShowMessage("Failed To Reprint", ex.Message);
			}
		}
	}
}
