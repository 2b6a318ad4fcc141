/*
 * Runs the tender step of a sale. The cashier enters an amount and presses a tender button, and
 * that button's handler checks the amount against one of these: the remaining balance, the
 * selected split items, the current per-person share, or a charge-account payment amount. It then
 * builds a Payment and hands it to SetResult. ShowAsync must run first, because it stores the
 * callbacks, sale, payment list, customer and barcode input, and sets which buttons show and the
 * starting amount. SetResult is the shared exit: it opens the drawer, updates balances, clears
 * split state, uses up shares in RemainingPayments, then calls the success callback. Customer
 * balances load on a thread-pool thread and return through the Dispatcher, and CloseAsync drops
 * the callbacks and barcode hook.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using ZenbeNia.Api;
using ZenbeNia.ViewModels;
using ZenbeNia.BackgroundSync;
using ZenbeNia.Controls.General;
using System.Windows.Media;
using ZenbeNia.Helpers;
using ZenbeNia.Service;
using ZenbeNia.Controls.Sales_Screen;
using ZenbeNia.Controls.SalesScreen;
using ZenbeNia.Controls.SalesScreen.Payment;

namespace ZenbeNia
{
	/// <summary>
	/// Interaction logic for Payment.xaml
	/// </summary>
	public partial class EftposCashPayment : AsyncDialog
	{
		private Customer _customer;
		private Action<Payment> _onSuccess;
		private Action _onCancel;
		/// <summary>
		/// Set when the cashier changes the amount and cleared whenever code seeds it;
		/// DefinedCashButton_Click uses it to decide between adding a note to the amount and
		/// replacing it.
		/// </summary>
		private bool _textChanged;
		private SalesList _salesList;
		private decimal _splitAmount;
		private PaymentList _paymentsList;
		private SearchInput _searchInput;
		/// <summary>
		/// Has a value only in charge-account mode, where the dialog pays off an account instead of
		/// a sale; several handlers then compare the amount to it instead of the remaining balance.
		/// </summary>
		private decimal? _chargeAccountPayment;
		/// <summary>
		/// Null means no item split is active; when set, HasSplitItems is true and SplitItemsTotal
		/// prices the selected quantities.
		/// </summary>
		private SplitItemSelectionViewModel[] _splitItems;
		/// <summary>
		/// Queue of per-person shares whose head is the share being paid now. SetResult removes
		/// shares as payments cover them. ShowAsync does not clear it, so a person split carries
		/// across shows until CancelButton_Click clears it.
		/// </summary>
		public List<decimal> RemainingPayments { get; private set; } = new List<decimal>();
		private readonly Style _moneyStyle;

		/// <summary>
		/// The eftpos and cash buttons start disabled, and amountPaid_TextChanged enables them once
		/// the amount is positive. A missing Money resource fails here rather than later in
		/// LoadNotesButtons.
		/// </summary>
		public EftposCashPayment()
		{
			this.InitializeComponent();

			eftposButton.IsEnabled = false;
			cashButton.IsEnabled = false;

			_moneyStyle = (Style)Application.Current.Resources["Money"] ?? throw new Exception("Money style not found");

			Visibility = Visibility.Hidden;
		} 

		public SplitItemSelectionViewModel[] SplitItems
		{
			get { return _splitItems; }
		}


		private void amountPaid_TextChanged(object sender, TextChangedEventArgs e)
		{
			// The null check covers the event being raised before the buttons exist, because
			// amountPaid_TextChanged reads eftposButton before touching any button.
			var enabled = amountPaid.DecimalValue > 0;
			if (eftposButton != null)
			{
				eftposButton.IsEnabled = enabled;
				cashButton.IsEnabled = enabled;
				eftposCashOutButton.IsEnabled = enabled;
				chequeButton.IsEnabled = enabled;
				LoyaltyButton.IsEnabled = enabled;
				ChargeAccountButton.IsEnabled = enabled;
				btnGiftVoucher.IsEnabled = enabled;
				CustomPayment.IsEnabled = enabled;
				CustomPayment2.IsEnabled = enabled;
				CustomPayment3.IsEnabled = enabled;
			}
			_textChanged = true;
		}

		private void CancelButton_Click(object sender, RoutedEventArgs e)
		{
			// The cancel callback runs first, and the person split is dropped afterwards, so
			// cancelling abandons any remaining shares.
			_onCancel?.Invoke();
			RemainingPayments.Clear();
		}

		private void SetResult(Payment payment)
		{
			// && binds tighter than ||, so the drawer opens for an eftpos payment when the
			// open-drawer setting is on, or for any eftpos payment with cash out.
			if (payment?.Type == "eftpos" && Properties.Settings.Default.EftposOpenCashDrawer || payment?.Type == "eftpos" && payment.CashOut > 0)
			{
				CashBox.Open();
			}

			if (payment?.Type == "account" && _customer != null)
			{
				// An account payment adds its amount to the charge balance and leaves the loyalty
				// balance as it was.
				CustomerSync.UpdateBalances(_customer, _customer.LoyaltyDollars, _customer.ChargeBalance + payment.Amount);
			}

			// Split items are marked paid and then cleared, so the next payment in the same show
			// is no longer limited to the item split.
			if (payment != null && HasSplitItems)
			{
				foreach (var item in _splitItems)
				{
					item.MarkAsPaid();
				}
				payment.WasSplitItem = true;
				_splitItems = null;
			}

			// The payment uses up whole shares from the head. With shares [30, 30, 40] and a
			// payment of 70, both 30s are removed and 10 remains. Because 40 > 10, the loop stops
			// and leaves [40] untouched. A payment smaller than the head share leaves the head
			// share unchanged.
			if (payment != null && RemainingPayments.Count > 0)
			{
				var remainder = payment.Amount;
				while (RemainingPayments.Count > 0 && remainder > 0)
				{
					if (RemainingPayments[0] == remainder)
					{
						RemainingPayments.RemoveAt(0);
						remainder = 0;
					}
					else if (RemainingPayments[0] < remainder)
					{
						remainder -= RemainingPayments[0];
						RemainingPayments.RemoveAt(0);
					}
					else if (RemainingPayments[0] > remainder)
					{
						remainder = 0;
					}
				}
			}

			// The success callback gets the payment only after all the bookkeeping above is done.
			_onSuccess?.Invoke(payment);
		}

		/// <summary>
		/// Overridden with an empty body, so the base close behaviour does not run; teardown is
		/// done in CloseAsync.
		/// </summary>
		protected override void Close() { }

		/// <summary>
		/// Passing null to InterceptBarcodeCard removes the gift-card scan hook, and clearing the
		/// callbacks means a late result cannot reach the caller.
		/// </summary>
		public void CloseAsync()
		{
			if (_searchInput != null)
				_searchInput.InterceptBarcodeCard(null);
			_searchInput = null;
			_customer = null;
			_onSuccess = null;
			_onCancel = null;
		}

		/// <summary>
		/// Charge-account mode has no sale, payment list or customer; alreadyHasCashOut hides cash
		/// out, and gift cards are off.
		/// </summary>
		public void ShowChargeAccountPaymentAsync(Action<Payment> onSuccess, Action onCancel, decimal chargeAccountPayment)
		{
			ucPayment.Margin = new Thickness(-5, 0, 0, 0);
			ShowAsync(onSuccess, onCancel, null, null, null, alreadyHasCashOut: true, giftCardPayments: false, input: null, chargeAccountPayment: chargeAccountPayment);
		}

		public void ShowAsync(Action<Payment> onSuccess, Action onCancel, SalesList sales, PaymentList payments, Customer customer, bool alreadyHasCashOut, 
			bool giftCardPayments, SearchInput input, bool selectEftpos = false, decimal? chargeAccountPayment = null, bool showItemsSplit = false)
		{
			// All state is replaced on each show except RemainingPayments and
			// StartingPeopleSplitCount, which keep any person split in progress.
			_onSuccess = onSuccess;
			_onCancel = onCancel;			
			_customer = customer;
			_splitItems = null;
			_salesList = sales;
			_paymentsList = payments;
			_searchInput = input;
			_chargeAccountPayment = chargeAccountPayment;

			SplitAmount = 0;

			// This hides the loyalty and charge buttons first; the charge button is shown again
			// further down, and loyalty is shown once balances arrive.
			LoadCustomerBalances();
			SplitStatus.Visibility = Visibility.Hidden;
			// The people-split button is offered only when no person split is already running.
			_btnSplit.Visibility = (RemainingPayments.Count <= 0).BoolToVisible();
			_btnItemSplit.Visibility = Visibility.Visible;
			btnGiftVoucher.Visibility = giftCardPayments.BoolToVisible();
			btnBank.Visibility = BusinessProfile.Payment.HasFlag(BusinessProfile.PaymentTypes.Bank).BoolToVisible();
			cashButton.Visibility = BusinessProfile.Payment.HasFlag(BusinessProfile.PaymentTypes.Cash).BoolToVisible();
			chequeButton.Visibility = BusinessProfile.Payment.HasFlag(BusinessProfile.PaymentTypes.Cheque).BoolToVisible();
			eftposButton.Visibility = BusinessProfile.Payment.HasFlag(BusinessProfile.PaymentTypes.Eftpos).BoolToVisible();
			// Cash out needs both the business flag and no earlier cash out in this sale.
			eftposCashOutButton.Visibility = (BusinessProfile.Payment.HasFlag(BusinessProfile.PaymentTypes.EftposWithCash) && !alreadyHasCashOut).BoolToVisible();
			CustomPayment.Visibility = BusinessProfile.Payment.HasFlag(BusinessProfile.PaymentTypes.CustomPaymentEnabled).BoolToVisible();
			CustomPayment2.Visibility = BusinessProfile.Payment.HasFlag(BusinessProfile.PaymentTypes.CustomPayment2Enabled).BoolToVisible();
			CustomPayment3.Visibility = BusinessProfile.Payment.HasFlag(BusinessProfile.PaymentTypes.CustomPayment3Enabled).BoolToVisible();

			CustomPaymentLabel.Text = BusinessProfile.CustomPaymentName;
			CustomPayment2Label.Text = BusinessProfile.CustomPayment2Name;
			CustomPayment3Label.Text = BusinessProfile.CustomPayment3Name;

			// All three being null happens in charge-account mode, which uses the payment panel's
			// background; otherwise the background is cleared.
			if (customer == null && payments == null && sales == null)
				Background = ucPayment.Background;
			else
				Background = null;

			ucPayment.Visibility = Visibility.Visible;

			UpdatePaymenetsLabel();

			if (sales == null)
				_btnSplit.Visibility = Visibility.Hidden;

			// The amount is seeded with the remaining balance, or with 0.00 when there is no sale.
			// If a person split is running and its head share is smaller, the share is used
			// instead: remaining 100 with head 33.33 gives 33.33.
			if (sales != null && payments != null)
			{
				amountPaid.Text = payments.RemainingAmount.ToString();
			}
			else
			{
				amountPaid.Text = "0.00";
			}

			if (RemainingPayments.Count > 0 && RemainingPayments[0] < payments.RemainingAmount)
			{
				amountPaid.Text = RemainingPayments[0].ToString();
			}

			amountPaid.SelectAll();

			ChargeAccountButton.Visibility = (customer != null && BusinessProfile.CustomerChargeAccount).BoolToVisible();
			// Quick-cash buttons are built from the amount just seeded.
			LoadNotesButtons();

			// Cleared after seeding, so the first quick-cash press replaces the seeded amount.
			_textChanged = false;

			// Gift-card barcode scans are routed to HandleBarcodeCard only while gift-card payment
			// is allowed.
			if (giftCardPayments && input != null)
				input.InterceptBarcodeCard(HandleBarcodeCard);

			// Only one of these runs: a pending last-transaction check wins over auto-selecting
			// eftpos, which wins over opening the item split.
			if (EftposProvider.CheckLastTransactionResult)
				EftposProvider.CheckLastTransaction(HandleCheckLastTransactionResult, HandleCheckLastTransactionManualResult);
			else if (selectEftpos)
				eftposButton_Click(this, null);
			else if (showItemsSplit)
				ShowItemsSplit_Click(null, null);

			// In charge-account mode, split, cash-out, loyalty and charge buttons are hidden, and
			// the amount is fixed to the account payment.
			if (_chargeAccountPayment.HasValue)
			{
				ChargeAccountButton.Visibility = Visibility.Hidden;
				eftposCashOutButton.Visibility = Visibility.Hidden;
				LoyaltyButton.Visibility = Visibility.Hidden;
				_btnSplit.Visibility = Visibility.Hidden;
				_btnItemSplit.Visibility = Visibility.Hidden;
				amountPaid.DecimalValue = _chargeAccountPayment.Value;
				amountPaid.SelectAll();
			}

			// focus AmountPaid always last - after all/any visibilities have been changed, to make sure we don't miss any control to get focus on 
			amountPaid.Focus();
		}

		private void LoadNotesButtons()
		{
			// GetAmounts is given the rounded amount; each option's first item is the value a
			// button shows and adds to the amount paid.
			var options = Public.Logic.PaymentDisplay.GetAmounts(Finance.RoundTotal(amountPaid.DecimalValue));
			NotesContainer.Children.Clear();
			foreach (Tuple<decimal, bool> option in options)
			{
				var button = new Button
				{
					Style = _moneyStyle,
					Margin = new Thickness(0, 0, 6, 6),
					MinHeight = 50,
					Focusable = false,
					Content = Finance.Format(option.Item1)
				};
				button.Click += (s, e) => DefinedCashButton_Click(option.Item1);
				// The values 5, 10, 50 and 100 get their own text and border brush; any other
				// amount keeps the style's colours.
				switch (option.Item1)
				{
					case 5:
						button.Foreground = button.BorderBrush = (SolidColorBrush) new BrushConverter().ConvertFrom("#DC903C");
						break;
					case 10:
						button.Foreground = button.BorderBrush = (SolidColorBrush) new BrushConverter().ConvertFrom("#75B9E6");
						break;
					case 50:
						button.Foreground = button.BorderBrush = (SolidColorBrush) new BrushConverter().ConvertFrom("#FF9860D0");
						break;
					case 100:
						button.Foreground = button.BorderBrush = (SolidColorBrush) new BrushConverter().ConvertFrom("#FFC44946");
						break;
					default:
						button.Content = Finance.Format(option.Item1);
						break;
				}
				NotesContainer.Children.Add(button);
			}
		}

		private void HandleCheckLastTransactionResult(decimal amount)
		{
			// The eftpos provider may report on another thread, so the payment is recorded on the
			// UI thread.
			Dispatcher.BeginInvoke((Action)(() =>
			{
				SetResult(new Payment
				{
					Type = "eftpos",
					Amount = amount
				});
			}));
		}

		private void HandleCheckLastTransactionManualResult(decimal amount)
		{
			Dispatcher.BeginInvoke((Action)(() =>
			{
				// When the terminal result cannot be read, the cashier decides: Accepted records
				// an eftpos payment for the amount, and Declined has no action, so nothing is
				// recorded.
				ConfirmMessageBox.ShowAsync("Unable To Check Eftpos Result", "Was the last transaction accepted?", "Accepted", () =>
				{
					SetResult(new Payment
					{
						Type = "eftpos",
						Amount = amount
					});
				}, null, "Declined");
			}));
		}

		private void LoadCustomerBalances()
		{
			CustomerBalancesLoading.Visibility = Visibility.Hidden;
			LoyaltyButton.Visibility = Visibility.Hidden;
			ChargeAccountButton.Visibility = Visibility.Hidden;
			// Returns with the buttons hidden when there is no customer or when neither loyalty
			// nor charge accounts are enabled.
			if (_customer == null || (!BusinessProfile.CustomerLoyaltyEnabled && !BusinessProfile.CustomerChargeAccount)) return;
			CustomerBalancesLoadingAnimation.Play();
			CustomerBalancesLoading.Visibility = Visibility.Visible;

			System.Threading.ThreadPool.QueueUserWorkItem(LoadCustomerBalancesThread);


		}

		/// <summary>
		/// Runs on a thread-pool thread. It writes the fetched balances into _customer and then
		/// shows them through the Dispatcher; any exception is shown as an error on the UI thread.
		/// </summary>
		private void LoadCustomerBalancesThread(object state)
		{
			try
			{
				var custResult = ApiDelegate.CustomerCurrentDetails(_customer.ID, false);
				_customer.LoyaltyDollars = custResult.LoyaltyBalance;
				_customer.ChargeBalance = custResult.ChargeBalance;
				Dispatcher.BeginInvoke((Action)ShowDetails);
			}
			catch (Exception ex)
			{
				Dispatcher.BeginInvoke((Action<Exception>)ShowDetailsError, ex);
			}
		}

		private void ShowDetails()
		{
			CustomerBalancesLoading.Visibility = Visibility.Hidden;
			CustomerBalancesLoadingAnimation.Stop();
			// The loyalty button appears only when loyalty is enabled and the balance is positive.
			if (BusinessProfile.CustomerLoyaltyEnabled)
			{
				if (_customer.LoyaltyDollars > 0)
				{
					LoyaltyButton.Visibility = Visibility.Visible;
					LoyaltyBalanceAmount.Text = Finance.Format(_customer.LoyaltyDollars);
				}
				else
					LoyaltyButton.Visibility = Visibility.Hidden;
			}
			else
				LoyaltyButton.Visibility = Visibility.Hidden;
			if (BusinessProfile.CustomerChargeAccount)
			{
				// A positive charge balance is owed and shows with DEBIT. A negative one is shown
				// as its positive amount with CREDIT, so -20 shows 20.00 CREDIT.
				if (_customer.ChargeBalance > 0)
					ChargeAccountBalanceAmount.Text = Finance.Format(_customer.ChargeBalance) + " DEBIT";
				else if (_customer.ChargeBalance == 0)
					ChargeAccountBalanceAmount.Text = Finance.Format(_customer.ChargeBalance);
				else
					ChargeAccountBalanceAmount.Text = Finance.Format(-_customer.ChargeBalance) + " CREDIT";
			}
		}

		private void ShowDetailsError(Exception ex)
		{
			CustomerBalancesLoading.Visibility = Visibility.Hidden;
			CustomerBalancesLoadingAnimation.Stop();
			ErrorMessageBox.ShowAsync("Error Updating Customer", "Failed to update customer details: " + ex.Message);
		}
		
		private void txtQuantity_PreviewTextInput(object sender, TextCompositionEventArgs e)
		{
			e.Handled = !IsTextAllowed(e.Text);
		}

		/// <summary>
		/// The regex matches any run of characters other than digits, '.' and '-', so text is
		/// allowed only if it has none of them.
		/// </summary>
		private static bool IsTextAllowed(String text)
		{
			var regex = new Regex("[^0-9.-]+"); //regex that matches disallowed text
			return !regex.IsMatch(text);
		}

		private void CashButton_Click(object sender, RoutedEventArgs e)
		{
			// The rounding checks read the last character of the formatted amount. With
			// CashNearest1, 12.35 fails because it ends in 5; with CashRoundTo05, 12.35 passes and
			// 12.37 fails.
			var paid = Finance.Format(amountPaid.DecimalValue);
			if (BusinessProfile.Payment.HasFlag(BusinessProfile.PaymentTypes.CashNearest1))
			{
				if (paid[paid.Length - 1] != '0')
				{
					ErrorMessageBox.ShowAsync("Error", "Amount paid in cash must be a multiple of .10");
					return;
				}
			}

			if (BusinessProfile.Payment.HasFlag(BusinessProfile.PaymentTypes.CashRoundTo05))
			{
				if (paid[paid.Length - 1] != '0' && paid[paid.Length - 1] != '5')
				{
					ErrorMessageBox.ShowAsync("Error", "Amount paid in cash must be a multiple of .05");
					return;
				}
			}
			
			if (HasSplitItems)
			{
				// Item split: the tender must cover the split total. A shortfall resets the amount
				// to the total, and the change dialog leads to ChangeAccepted.
				var change = Finance.RoundChange(amountPaid.DecimalValue - SplitItemsTotal);

				if (change < 0)
				{
					ErrorMessageBox.ShowAsync("Error", "Customer cannot pay less than " + Finance.Format(SplitItemsTotal));
					amountPaid.DecimalValue = SplitItemsTotal;
					amountPaid.SelectAll();
					amountPaid.Focus();
					return;
				}
				
				GiveChangeDialog.ShowAsync(change, amountPaid.DecimalValue, ChangeAccepted, ChangeCancelled);
			}
			else if (RemainingPayments.Count > 0)
			{
				// Person split: a shortfall of up to 0.10 is accepted, so paying 33.30 against a
				// 33.34 share gives change of -0.04 and goes ahead.
				var change = Finance.RoundChange(amountPaid.DecimalValue - RemainingPayments[0]);

				if (change < -0.10M)
				{
					ErrorMessageBox.ShowAsync("Error", "Customer cannot pay less than " + Finance.Format(RemainingPayments[0]));
					amountPaid.DecimalValue = RemainingPayments[0];
					amountPaid.SelectAll();
					amountPaid.Focus();
					return;
				}

				GiveChangeDialog.ShowAsync(change, amountPaid.DecimalValue, ChangeAccepted, ChangeCancelled);
			}
			else if(_chargeAccountPayment.HasValue)
			{
				// Charge-account mode: the tender must be at least the account payment, and the
				// recorded payment is the account amount, not the cash handed over.
				if (amountPaid.DecimalValue < _chargeAccountPayment)
				{
					SetAmountPaid(_chargeAccountPayment.Value);
					ErrorMessageBox.ShowAsync("Cash Error", "Amount paid must match, or be more, the charge account payment amount.");
					return;
				}

				var change = Finance.RoundChange(amountPaid.DecimalValue - _chargeAccountPayment.Value);
				Action cashAccepted = () =>
				{
					SetResult(new Payment
					{
						Type = "cash",
						Amount = _chargeAccountPayment.Value
					});
				};

				GiveChangeDialog.ShowAsync(change, amountPaid.DecimalValue, cashAccepted, ChangeCancelled);
			}
			else
			{
				// Since ?? binds looser than -, a null payment list makes the whole difference
				// null and the change 0. With remaining 42.50 and 50 tendered, the change is 7.50
				// and the payment is 42.50; an underpayment records the full tender.
				var cashChange = Finance.RoundChange(amountPaid.DecimalValue - _paymentsList?.RemainingAmount ?? 0.00M);

				Action cashAccepted = () =>
				{
					var payment = new Payment
					{
						Type = "cash",
						Amount = cashChange > 0 ? amountPaid.DecimalValue - cashChange : amountPaid.DecimalValue
					};

					SetResult(payment);
				};

				GiveChangeDialog.ShowAsync(cashChange, amountPaid.DecimalValue, cashAccepted, ChangeCancelled);
			}
		}

		private void SetAmountPaid(decimal value)
		{
			amountPaid.DecimalValue = value;
			amountPaid.SelectAll();
			amountPaid.Focus();
		}

		private void ChargeAccountButton_Click(object sender, RoutedEventArgs e)
		{
			if (CustomerBalancesLoading.IsVisible)
			{
				ErrorMessageBox.ShowAsync("Error", "Balances are still loading.");
				return;
			}

			// Charge payments cannot exceed the remaining balance.
			if (amountPaid.DecimalValue > _paymentsList.RemainingAmount)
			{
				ErrorMessageBox.ShowAsync("Error", "Customer must pay the less than or the exact amount of the sale total with charge account.");
				SetAmountPaid(_paymentsList.RemainingAmount);
				return;
			}

			// The customer's own limit applies when set, otherwise the business limit. With limit
			// 500, balance 480 and 30 entered, 510 > 500 is rejected.
			if (_customer.ChargeAccountLimit != null && _customer.ChargeBalance + amountPaid.DecimalValue > _customer.ChargeAccountLimit.Value)
			{
				ErrorMessageBox.ShowAsync("Error", string.Format("Charge limit exceeded.\r\n\r\nLimit of {0:C}, {1:C} used.", _customer.ChargeAccountLimit.Value, _customer.ChargeBalance));
				amountPaid.SelectAll();
				amountPaid.Focus();
				return;
			}

			if (_customer.ChargeAccountLimit == null && _customer.ChargeBalance + amountPaid.DecimalValue > BusinessProfile.CustomerChargeLimit)
			{
				ErrorMessageBox.ShowAsync("Error", string.Format("Charge limit exceeded.\r\n\r\nLimit of {0:C}, {1:C} used.", BusinessProfile.CustomerChargeLimit, _customer.ChargeBalance));
				amountPaid.SelectAll();
				amountPaid.Focus();
				return;
			}

			// The amount is parsed from the raw text rather than read from DecimalValue.
			var accountPayment = new Payment
			{
				Type = "account",
				Amount = decimal.Parse(amountPaid.Text.Trim()),
			};

			// This fires only when the customer is in credit and the payment uses more than that
			// credit: a balance of -20 and a payment of 30 gives -10, so the cashier must confirm.
			if (_customer.ChargeBalance < 0 && (-_customer.ChargeBalance - amountPaid.DecimalValue) < 0)
			{
				ConfirmMessageBox.ShowAsync("Warning", "This amount will put the customer into debit.", "Put Into Debit", () =>
				{
					SetResult(accountPayment);
				}, null, "Cancel");
			}
			else
			{
				SetResult(accountPayment);
			}
		}

		private void LoyaltyButton_Click(object sender, RoutedEventArgs e)
		{
			if (_customer == null)
				return;
			if (CustomerBalancesLoading.IsVisible)
			{
				ErrorMessageBox.ShowAsync("Error", "Balances are still loading.");
				return;
			}

			// The value is checked against the loyalty balance and then against the remaining
			// balance.
			var value = decimal.Parse(amountPaid.Text.Trim());

			if (_customer.LoyaltyDollars < value)
			{
				ErrorMessageBox.ShowAsync("Error", "Customer does not have this many loyalty dollars.");
				amountPaid.Focus();
				amountPaid.SelectAll();
				return;
			}

			if (value > _paymentsList.RemainingAmount)
			{
				ErrorMessageBox.ShowAsync("Error", "Customer must pay the less than or the exact amount of the sale total with loyalty.");
				amountPaid.Text = _paymentsList.RemainingAmount.ToString();
				amountPaid.Focus();
				amountPaid.SelectAll();
				return;
			}

			// The local loyalty balance drops before the payment is reported, and the payment
			// carries SubtractLoyaltyAmount and the customer ID.
			_customer.LoyaltyDollars -= value;

			SetResult(new Payment
			{
				Type = "loyalty",
				Amount = value,
				LoyaltyCustomerID = _customer.ID,
				SubtractLoyaltyAmount = true,
			});
		}
		
		private void chequeButton_Click(object sender, RoutedEventArgs e)
		{
			var amount = amountPaid.DecimalValue;
			
			// Cheques must be positive, and the overpayment check runs only when there is a sale.
			if (amountPaid.DecimalValue <= 0)
			{
				ErrorMessageBox.ShowAsync("Cheque Error", "Please enter an amount greater than zero.");
				amountPaid.SelectAll();
				amountPaid.Focus();
				return;
			}

			if (_salesList != null && amount > _paymentsList.RemainingAmount)
			{
				amountPaid.Text = _paymentsList.RemainingAmount.ToString();
				ErrorMessageBox.ShowAsync("Cheque Error", "Customer cannot pay more with Cheque than the remaining balance.");
				amountPaid.SelectAll();
				amountPaid.Focus();
				return;
			}
			
			SetResult(new Payment
			{
				Type = "cheque",
				Amount = amount,
			});
		}

		private void eftposButton_Click(object sender, RoutedEventArgs e)
		{
			var eftposAmount = amountPaid.DecimalValue;

			if (!ValidateEftposAmount(eftposAmount))
				return;

			// A plain eftpos payment starts the terminal with no cash out.
			ProcessIntegratedEftpos(eftposAmount, 0);
		}

		private void eftposCashButton_Click(object sender, RoutedEventArgs e)
		{
			var eftposAmount = amountPaid.DecimalValue;

			if (!ValidateEftposAmount(eftposAmount))
				return;

			// The amount is validated before the cash-out dialog, which then starts the terminal
			// with both amounts.
			EftposCashOutDialog.ShowAsync(cashOutAmount =>
			{
				ProcessIntegratedEftpos(eftposAmount, cashOutAmount);
			});
		}

		private bool ValidateEftposAmount(decimal eftposAmount)
		{
			// In charge-account mode the eftpos amount must equal the account payment exactly.
			if (_chargeAccountPayment.HasValue && eftposAmount != _chargeAccountPayment.Value)
			{
				amountPaid.DecimalValue = _chargeAccountPayment.Value;
				amountPaid.SelectAll();
				amountPaid.Focus();

				ErrorMessageBox.ShowAsync("Eftpos Error", "Eftpos payment must match charge account payment amount.");
				return false;
			}

			// With split items, a mismatch is rejected only while the split total is below the
			// remaining balance.
			if (HasSplitItems && SplitItemsTotal != eftposAmount && SplitItemsTotal < _paymentsList.RemainingAmount)
			{
				ErrorMessageBox.ShowAsync("Eftpos Error", "Customer cannot pay more than the total for split items.");
				amountPaid.DecimalValue = SplitItemsTotal;
				amountPaid.SelectAll();
				amountPaid.Focus();
				return false;
			}

			// Overpaying by eftpos is refused when there is a sale; cash out is the way to give
			// extra.
			if (_salesList != null && eftposAmount > _paymentsList.RemainingAmount)
			{
				amountPaid.Text = _paymentsList.RemainingAmount.ToString();
				ErrorMessageBox.ShowAsync("Eftpos Error", "Customer cannot pay more on Eftpos than the remaining balance.\r\n\r\nUse Eftpos (Cash Out) if the customer wishes to get cash out.");
				amountPaid.SelectAll();
				amountPaid.Focus();
				return false;
			}

			return true;
		}

		private void ProcessIntegratedEftpos(decimal amount, decimal cash)
		{
			EftposProvider.StartTransaction(amount, cash, () =>
			{
				// The approval is handled on the UI thread. Partial payments, whether item split
				// or person split, go through PartialPaymentReceivedDialog before SetResult.
				Dispatcher.BeginInvoke((Action)(() =>
				{
					AmountPaidLabel.Text = "Paid";
					var payment = new Payment
					{
						Type = "eftpos",
						Amount = amount,
						CashOut = cash,
					};

					if (HasSplitItems || RemainingPayments.Count > 0)
					{
						PartialPaymentReceivedDialog.ShowAync(this, payment, () => { SetResult(payment); });
						return;
					}

					SetResult(payment);
				}));
			}, () =>
			{
				Dispatcher.BeginInvoke((Action)(() =>
				{

				}));
			});
		}

		private void DefinedCashButton_Click(decimal amount)
		{
			// An empty box counts as 0 so DecimalValue can be read.
			if (String.IsNullOrEmpty(amountPaid.Text))
			{
				amountPaid.Text = "0";
			}
			// After typing, the note is added to the current amount: 12.50 plus 20 gives 32.50.
			// Otherwise the note replaces the amount. Adding 0.00M gives the decimal two places,
			// so it prints cents, and the selection covers the last two characters.
			if (_textChanged)
			{
				amountPaid.Text = (amountPaid.DecimalValue + amount + 0.00M).ToString();
				if (!amountPaid.Text.Contains("."))
				{
					amountPaid.Text = amountPaid.Text + ".00";
				}
				amountPaid.Select(amountPaid.Text.Length - 2, 2);
				amountPaid.Focus();
			}
			else
			{
				amountPaid.Text = (amount + 0.00M).ToString();
				amountPaid.Select(amountPaid.Text.Length - 2, 2);
				amountPaid.Focus();
			}

		}

		/// <summary>
		/// The number of people chosen in the last people split; with 3 people and 2 shares left,
		/// the label reads Payment 2/3.
		/// </summary>
		public int StartingPeopleSplitCount { get; private set; }

		private void UpdatePaymenetsLabel()
		{
			if (RemainingPayments.Count == 0)
			{
				SplitStatus.Visibility = Visibility.Hidden;
				return;
			}

			SplitStatus.Visibility = Visibility.Visible;
			SplitStatus.Text = "Payment " + (StartingPeopleSplitCount - RemainingPayments.Count + 1) + "/" + StartingPeopleSplitCount;
		}

		private decimal SplitAmount
		{
			get { return _splitAmount; }
			set { _splitAmount = value; }
		}

		private void CustomPayment_Click(object sender, RoutedEventArgs e)
		{
			// Custom tenders are capped at the account payment in charge-account mode, otherwise
			// at the remaining balance.
			if (_chargeAccountPayment.HasValue)
			{
				if (amountPaid.DecimalValue > _chargeAccountPayment.Value)
				{
					ErrorMessageBox.ShowAsync("Error", "You cannot pay more than the charge account balance.");
					amountPaid.DecimalValue = _chargeAccountPayment.Value;
					amountPaid.SelectAll();
					return;
				}
			}
			else if (amountPaid.DecimalValue > _paymentsList.RemainingAmount)
			{
				ErrorMessageBox.ShowAsync("Error", "You cannot pay more than the remaining balance.");
				amountPaid.DecimalValue = _paymentsList.RemainingAmount;
				amountPaid.SelectAll();
				return;
			}

			var payment = new Payment()
			{
				Amount = amountPaid.DecimalValue
			};

			// The button pressed sets the payment type; any other sender returns without recording
			// a payment.
			if (sender == CustomPayment)
				payment.Type = "custom";
			else if (sender == CustomPayment2)
				payment.Type = "custom2";
			else if (sender == CustomPayment3)
				payment.Type = "custom3";
			else return;

			SetResult(payment);
		}

		private void btnGiftVoucher_Click(object sender, RoutedEventArgs e)
		{
			// Checks the amount against the remaining balance before the gift-card dialog opens.
			if (amountPaid.DecimalValue > _paymentsList.RemainingAmount)
			{
				ErrorMessageBox.ShowAsync("Error", "You cannot pay more than the remaining balance with a gift card.");
				amountPaid.DecimalValue = _paymentsList.RemainingAmount;
				amountPaid.SelectAll();
				return;
			}

			var balance = amountPaid.DecimalValue.ToString();
			if (balance.Contains("."))
			{
				// Takes the part from the decimal point on; more than three characters, such as
				// .345 from 12.345, means over two decimal places.
				var decimalPoints = balance.Substring(balance.IndexOf("."));
				if (decimalPoints.Length > 3)
				{
					ErrorMessageBox.ShowAsync("Error", "Amount cannot have more than two decimal places.");
					return;
				}
			}

			// The dialog reports the approved amount, which is recorded as a giftcardapproved
			// payment.
			GiftCardPaymentDialog.Show(amountPaid.DecimalValue, (amount => { SetResult(new Payment { Type = "giftcardapproved", Amount = amount }); }));
		}

		private int HandleBarcodeCard(string value)
		{
			// A scanned card number fills the gift-card dialog's number field, and 1 is returned
			// to the interceptor.
			GiftCardPaymentDialog.GiftCardNumber.Text = value;
			return 1;
		}

		public bool HasSplitItems
		{
			get { return _splitItems != null; }
		}

		public decimal SplitItemsTotal
		{
			get
			{
				// Prices copies of the sale items with Quantity set to the quantity being paid
				// for, applies the sale discount, and caps the total at the remaining balance. It
				// needs both _splitItems and _paymentsList to be set.
				var result = Finance.GetSaleTotal(_splitItems.Select(i => new SaleItem(i.SaleItem) { Quantity = i.PayingFor}), _paymentsList.DiscountPercent);
				if (result > _paymentsList.RemainingAmount)
					return _paymentsList.RemainingAmount;
				return result;
			}
		}

		private void ChangeAccepted()
		{
			// The payment records what is owed, not what was tendered: the split total, the head
			// share, or the remaining balance with the rounded change.
			if (HasSplitItems)
			{
				var payment = Payment.Cash(SplitItemsTotal);

				PartialPaymentReceivedDialog.ShowAync(this, payment, () => { SetResult(payment); });
			}
			else if (RemainingPayments.Count > 0)
			{
				var payment = Payment.Cash(RemainingPayments[0]);

				PartialPaymentReceivedDialog.ShowAync(this, payment, () => { SetResult(payment); });
			}
			else
			{
				SetResult(Payment.Cash(_paymentsList.RemainingAmount, Finance.RoundChange(amountPaid.DecimalValue - _paymentsList.RemainingAmount)));
			}
		}

		private void ChangeCancelled()
		{
			// Brings the payment panel back so the cashier can change the amount.
			ucPayment.Visibility = Visibility.Visible;
			amountPaid.Focus();
		}

		private void PeopleSplit_Click(object sender, RoutedEventArgs e)
		{

			PeopleSplitDialog.ShowAsync(() => { amountPaid.Focus(); }, (qty) =>
			{
				StartingPeopleSplitCount = qty;
				_btnSplit.Visibility = Visibility.Hidden;

				RemainingPayments.Clear();

				// Each share is rounded and the last one takes the remainder. For 100 over 3
				// people, the shares are 33.33, 33.33 and 100 - 66.66 = 33.34.
				var split = Finance.Round(_paymentsList.RemainingAmount / StartingPeopleSplitCount);

				for (var i = 0; i < StartingPeopleSplitCount - 1; i++)
					RemainingPayments.Add(split);

				// The first share is already in the list, so the amount can be seeded before the
				// last share is added.
				amountPaid.Text = RemainingPayments[0].ToString();
				amountPaid.SelectAll();
				amountPaid.Focus();

				_textChanged = false;

				RemainingPayments.Add(_paymentsList.RemainingAmount - (split * (StartingPeopleSplitCount - 1)));
				UpdatePaymenetsLabel();
			});
		}

		private void ShowItemsSplit_Click(object sender, RoutedEventArgs e)
		{
			// Opens the item picker over the sale's items at the sale discount.
			ItemSplitDialog.ShowAsync(_paymentsList.DiscountPercent, _salesList.Items, AcceptSplitItems, CancelSplitItems);
		}

		private void CancelSplitItems()
		{
			// Cancelling leaves the amount as it was and just drops the item selection.
			_splitItems = null;
			SplitStatus.Visibility = Visibility.Hidden;
			amountPaid.Focus();
		}

		private void AcceptSplitItems(SplitItemSelectionViewModel[] obj)
		{
			_btnSplit.Visibility = Visibility.Hidden;
			_splitItems = obj;
			// The amount is the split total, capped at the remaining balance, and it is seeded as
			// untyped, so quick-cash presses replace it.
			if (SplitItemsTotal > _paymentsList.RemainingAmount)
				amountPaid.DecimalValue = _paymentsList.RemainingAmount;
			else
				amountPaid.DecimalValue = SplitItemsTotal;

			amountPaid.SelectAll();
			amountPaid.Focus();

			// Counts units across all selected items and adds "s" when there is more than one, as
			// in Paying for 3 items.
			SplitStatus.Text = $"Paying for {_splitItems.Sum(s => s.PayingFor)} item{(_splitItems.Sum(s => s.PayingFor) > 1 ? "s" : String.Empty)}";
			SplitStatus.Visibility = Visibility.Visible;

			_textChanged = false;
		}

		private void btnBank_Click(object sender, RoutedEventArgs e)
		{
			// Checks the amount against the remaining balance.
			if (amountPaid.DecimalValue > _paymentsList.RemainingAmount)
			{
				ErrorMessageBox.ShowAsync("Error", "You cannot pay more than the remaining balance with a gift card.");
				amountPaid.DecimalValue = _paymentsList.RemainingAmount;
				amountPaid.SelectAll();
				return;
			}

			// The same two-decimal-place check as for gift cards; the amount is then recorded
			// directly as a bank payment, with no further dialog.
			var balance = amountPaid.DecimalValue.ToString();
			if (balance.Contains("."))
			{
				var decimalPoints = balance.Substring(balance.IndexOf("."));
				if (decimalPoints.Length > 3)
				{
					ErrorMessageBox.ShowAsync("Error", "Amount cannot have more than two decimal places.");
					return;
				}
			}

			SetResult(new Payment { Type = "bank", Amount = amountPaid.DecimalValue });
		}
	}
}
