/*
 * Charges an amount to a gift card and reports how much was actually charged. Show stores the
 * amount and a success callback, and the Accept button is enabled only while a card number is
 * entered. Process posts the payment through ApiClient and sorts the outcome into local flags. A
 * 404 means not found, and a 403 means the balance is too low, with the available balance read
 * from the response body. Other non-WebException errors set a combined flag, while other web
 * errors are rethrown. ActionSuccess then shows an error, offers to charge the available balance
 * by lowering the amount and running Process again, or shows the remaining balance before calling
 * the callback and closing.
 */
using System;
using System.Net;
using System.Windows;
using System.Windows.Controls;
using ZenbeNia.Api;
using ZenbeNia.Hardware;
using ZenbeNia.Controls.General;
using ZenbeNia.NewApi;
using ZenbeNia.Public.Model;

namespace ZenbeNia.Controls.Sales_Screen {
    public partial class GiftCardPayment : AsyncDialog {
        /// <summary>
        /// Receives the amount charged, which is lower than the requested amount if the user
        /// accepted a balance-too-low offer.
        /// </summary>
        Action<decimal> _success;
        /// <summary>
        /// The amount to charge; SetAmount updates it and the label together.
        /// </summary>
        decimal _amount;

        #region Initialisation

        public GiftCardPayment() {
            InitializeComponent();
            GiftCardNumberKeypad.GoIntoPinMode("");
        }

        public void Show(decimal amount, Action<decimal> success) {
            _success = success;
            SetAmount(amount);
            GiftCardNumber.Text = string.Empty;

            Show(GiftCardNumber, DoAcceptLogic);
        }

        void SetAmount(decimal amount) {
            _amount = amount;
            AmountLabel.Text = Finance.Format(amount);
        }

        #endregion

        #region Events

        private void GiftCardNumber_TextChanged(object sender, TextChangedEventArgs e) {
            DoAcceptLogic();
        }

        void DoAcceptLogic() {
            // The text is checked without trimming here, and Process trims it before sending.
            AcceptButton.IsEnabled = !string.IsNullOrEmpty(GiftCardNumber.Text);

            GiftCardNumberHint.Visibility = VisualHelpers.BoolToVisible(string.IsNullOrEmpty(GiftCardNumber.Text));
        }

        private void AcceptButton_Click(object sender, RoutedEventArgs e) {
            Process();
        }

        private void CancelButton_Click(object sender, RoutedEventArgs e) {
            Close();
        }

        void Process() {
            // These flags are written by Action and read by ActionSuccess; each Process call
            // declares its own, so a retry starts clean.
            decimal? remainingBalance = null;
            decimal? balanceTooLowAmount = null;
            bool notFound = false;

            string giftCardNumber = GiftCardNumber.Text.Trim();

            new AsyncActionDialog {
                ActionMessage = "Processing Gift Card Payment",
                FailureMessage = "Failed To Process Gift Card Payment",

                Action = delegate {
                    try {
                        ApiClient client = ApiClient.Create("GiftCard/Payment");

                        Public.Model.GiftCardPayment giftCardPayment = new Public.Model.GiftCardPayment {
                            Amount = _amount,
                            GiftCardNumber = giftCardNumber
                        };

                        // The response body is read as a decimal holding the card's remaining
                        // balance.
                        remainingBalance = client.Post<Public.Model.GiftCardPayment, decimal>(giftCardPayment);
                    }
                    catch (WebException wEx) {
                        // Only HTTP responses are inspected; a WebException with no response
                        // reaches the rethrow below.
                        HttpWebResponse response = wEx.Response as HttpWebResponse;

                        if (response != null) {
                            if (response.StatusCode == HttpStatusCode.NotFound) {
                                // not found

                                notFound = true;
                                // Returning instead of throwing lets ActionSuccess run and show
                                // the not-found message.
                                return;
                            }

                            if(response.StatusCode == HttpStatusCode.Forbidden) {
                                // balance too low

                                balanceTooLowAmount = ApiClient.DeserializeResponse<decimal>(response);
                                // The available balance is taken from the 403 response body.
                                return;
                            }
                        }

                        // Other statuses are rethrown to the AsyncActionDialog, which has the
                        // FailureMessage set.
                        throw;
                    }
                    catch {
                        // Any non-WebException sets both flags, and ActionSuccess reads -1
                        // together with notFound as the combined "not found or balance too low"
                        // case.
                        notFound = true;
                        balanceTooLowAmount = -1;
                    }
                },

                ActionSuccess = delegate {
                    // This check must come before the notFound check, because notFound is also
                    // true in the combined case.
                    if (notFound && balanceTooLowAmount == -1) {
                        ErrorMessageBox.ShowAsync("Error", "Gift card not found  or balance too low.", () => GiftCardNumber.Focus());
                        return;
                    }

                    if (notFound) {
                        ErrorMessageBox.ShowAsync("Error", "Gift card not found.", () => GiftCardNumber.Focus());
                        return;
                    }

                    // Example: paying 50 on a card holding 20 offers "Process $20"; accepting it
                    // charges 20, and the success callback receives 20.
                    if (balanceTooLowAmount != null) {
                        // Balance too low
                        ConfirmMessageBox.ShowAsync("Balance Too Low", "Gift card only has a balance of " + Finance.Format((decimal) balanceTooLowAmount) + ".", "Process " + Finance.Format((decimal)balanceTooLowAmount),
                                                    () => {
                                                        // SetAmount runs before Process so that both the new
                                                        // request and the label use the reduced amount.
                                                        SetAmount((decimal) balanceTooLowAmount);
                                                        Process();
                                                    },
                                                    () => GiftCardNumber.Focus(), "Cancel");
                        return;
                    }

                    // Success

                    InfoMessageBox.ShowAsync("Remaining Balance", Finance.Format((decimal)remainingBalance), "Ok",
                                             () => {
                                                 // The callback fires only after the user dismisses
                                                 // the remaining-balance message.
                                                 _success?.Invoke(_amount);
                                                 Close();
                                             });
                }

            }.Act();
         
        }

        private void GiftCardNumber_EnterPressed(object sender, EventArgs e) {
            // Enter does nothing while no card number is entered.
            if (AcceptButton.IsEnabled) {
                AcceptButton_Click(sender, null);
            }
        }

        #endregion
    }
}
