/*
 * Looks up a gift card's balance from a typed or scanned card number and shows it, with an option
 * to print it. While the dialog is open, ShowAsync routes barcode card scans from the sales
 * screen's product code input to HandleGiftcardLookup, and Close removes that routing. The lookup
 * runs inside an AsyncActionDialog: its Action sends the request and builds a GiftCard, and its
 * ActionSuccess shows the balance. TranslateGiftCardLookupException turns the not-found case into
 * a message with retry disabled.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using ZenbeNia.Api;
using ZenbeNia.Hardware;
using ZenbeNia.Hardware.ModernPrinting;
using ZenbeNia.Controls.General;
using ZenbeNia.NewApi;

namespace ZenbeNia.Controls.Sales_Screen {
    public partial class GiftCardLookup : AsyncDialog {
        
        #region Initialisation

        public GiftCardLookup() {
            InitializeComponent();
            CardNumberKeypad.GoIntoPinMode("");
        }

        public void ShowAsync() {
            tbGiftCardLookup.Text = string.Empty;
            UpdateHintVisibility();

            // Registers the scan handler; Close passes null to undo it so later scans go back to
            // the sales screen.
            MainWindow.SalesScreen.productCodeInput.InterceptBarcodeCard(HandleGiftcardLookup);

            Show(tbGiftCardLookup);
        }

        protected override void Close() {
            base.Close();
            // The interception is cleared after the base close runs.
            MainWindow.SalesScreen.productCodeInput.InterceptBarcodeCard(null);
        }

        #endregion

        #region Events

        private void tbGiftCardLookup_EnterPressed(object sender, EventArgs e) {
            puGiftCardLookup_Clicked(sender, null);
        }

        /// <summary>
        /// Puts the scanned value in the box and runs the same lookup as the button; it returns 1
        /// for every value.
        /// </summary>
        int HandleGiftcardLookup(string value) {
            tbGiftCardLookup.Text = value;
            puGiftCardLookup_Clicked(null,null);
            return 1;
        }

        private void puGiftCardLookup_Clicked(object sender, RoutedEventArgs e) {
            // An empty box stops here with a prompt and no request is sent.
            if (string.IsNullOrEmpty(tbGiftCardLookup.Text)) {
                tbGiftCardLookup.Focus();
                ErrorMessageBox.ShowAsync("No Card Number", "Please enter a card number.", null);
                return;
            }

            // The code is copied before the async action, so the request uses the text as it was
            // at click time.
            string cardCode = tbGiftCardLookup.Text;

            // Balance
            GiftCard cardResult = null;

            // Card lookup
            new AsyncActionDialog {
                ActionMessage = "Looking Up Gift Card",
                FailureMessage = "Failed To Look Up Gift Card",
                HideElement = DialogRoot,
                TranslateException = TranslateGiftCardLookupException,

                Action = delegate {
                    // Reset at the start of each run so a retried attempt never reuses an earlier
                    // card.
                    cardResult = null;

                    // The code is URL-escaped into a form field, so "12 34" is sent as
                    // "&code=12%2034".
                    ApiResponse response = ApiRequest.Create(ApiRequest.ApiAction.GiftCardLookup)
                                                        .PostString("&code="+Uri.EscapeDataString(cardCode),Auth.AccessKey, Auth.StaffId)
                                                        .GetResponse();

                    // The thrown message must match the text TranslateGiftCardLookupException
                    // compares against exactly, so the two strings must change together.
                    if (response.Error == ApiResponse.ApiError.Gift_card_not_found) {
                        throw new Exception("Gift card not found");
                    }

                    if (response.Error != ApiResponse.ApiError.No_Error) {
                        response.ThrowApiError("Gift card lookup");
                    }

                    // The card is built from the first child of the XML response.
                    cardResult = new GiftCard(response.XmlResponse.FirstChild);
                },

                ActionSuccess = delegate {
                    // The "Ok" choice does nothing; the "Print Gift Card" choice prints the
                    // balance with the number currently in the box.
                    ConfirmMessageBox.ShowAsync("Gift Card Balance", Finance.Format(cardResult.Balance), "Ok",
                                               () => { },
                                               () => {
                                                   GiftCardPrinting
                                                        .Print(cardResult.Balance, tbGiftCardLookup.Text);
                                               },
                                                   "Print Gift Card");
                }
            }.Act();
        }

        ZenbeNia.Controls.General.TranslateExceptionResult TranslateGiftCardLookupException(Exception arg) {
            if (arg.Message == "Gift card not found") {
                return new TranslateExceptionResult {
                    EnableRetry = false,
                    Message = arg.Message
                };
            }

            // Any other exception returns null and is left untranslated.
            return null;
        }

        private void TitleButton_Click(object sender, RoutedEventArgs e) {
            Close();
        }

        private void tbGiftCardLookup_TextChanged(object sender, TextChangedEventArgs e) {
            UpdateHintVisibility();
        }

        private void UpdateHintVisibility() {
            // The hint shows only while the box is empty.
            GiftCardNumberHint.Visibility = VisualHelpers.BoolToVisible(string.IsNullOrEmpty(tbGiftCardLookup.Text));
        }

        #endregion
    }
}
