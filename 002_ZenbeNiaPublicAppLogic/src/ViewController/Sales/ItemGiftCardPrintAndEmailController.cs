/*
 * Collects the name, message, optional email and print choice for a gift card item on a dynamic
 * form, then gives the item a fresh 10-digit number. SetupView builds the controls in order and
 * reads GiftCardConfig for an optional read-only expiry line. Validate gates Accept on a non-empty
 * name, the GiftCard length limits and a well-formed email when emailing is ticked. Accept copies
 * the fields to Item and, on a background task, generates a number the balance API doesn't
 * recognise, prints if asked and possible, pops and calls Done. The scan button swaps to
 * ItemGiftCardNumberController with the same Item and Done.
 */
using ZenbeNia.Public.AppLogic.Api;
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.Hardware.Printing;
using ZenbeNia.Public.AppLogic.Platform;
using ZenbeNia.Public.AppLogic.SaleManager;
using ZenbeNia.Public.AppLogic.Settings;
using ZenbeNia.Public.AppLogic.UserSession;
using ZenbeNia.Public.AppLogic.ViewController.Dynamic;
using ZenbeNia.Public.Model;
using System;
using System.Net.Mail;
using System.Security.Cryptography;
using System.Threading.Tasks;

namespace ZenbeNia.Public.AppLogic.ViewController.Sales
{
    class ItemGiftCardPrintAndEmailController : DynamicViewController
    {
        /// <summary>
        /// One shared cryptographic generator supplies the digits for every new number.
        /// </summary>
        private static readonly RandomNumberGenerator Rand = RandomNumberGenerator.Create();

        private readonly IPrinterManager _printerManager;
        private readonly ISaleManager _saleManager;
        private readonly ISettings _settings;
        private readonly IExtendedSettingsHelper _extendedSettingsHelper;
        private readonly IApiFunctionsAsync _apiFunctionsAsync;
        private readonly IUserSession _userSession;

        private ITextBox _nameOnGiftCard;
        private ITextBox _expiry;
        private ITextBox _message;
        private ITextBox _email;
        private ICheckBox _emailCheckBox;
        private ICheckBox _printCheckBox;
        private IButton _scanButton;

        public ItemGiftCardPrintAndEmailController(
            IViewService viewService,
            IMessageBox messageBox,
            IPrinterManager printerManager,
            ISaleManager saleManager,
            ISettings settings,
            IExtendedSettingsHelper extendedSettingsHelper,
            IApiFunctionsAsync apiFunctionsAsync,
            IUserSession userSession) : base(viewService, messageBox)
        {
            _printerManager = printerManager;
            _saleManager = saleManager;
            _settings = settings;
            _extendedSettingsHelper = extendedSettingsHelper;
            _apiFunctionsAsync = apiFunctionsAsync;
            _userSession = userSession;
        }

        public SaleItem Item { get; set; }

        public Action Done { get; set; }

        protected override void SetupView()
        {
            // When TryGetObject leaves the config null, a default GiftCardConfig is used instead.
            _extendedSettingsHelper.TryGetObject("GiftCardConfig", out GiftCardConfig giftCardConfig);
            if (giftCardConfig == null)
            {
                giftCardConfig = new GiftCardConfig();
            }

            View.Title = "Enter Gift Card Details";
            View.Accept.Text = "Accept";

            _nameOnGiftCard = AddTextBox("Name on Gift Card", "John Doe");

            //Add the gift card expiry here.
            if (giftCardConfig != null && giftCardConfig.EnableGiftCardExpiry)
            {
                // Shows today plus GiftCardDaysValidFor, followed by the day count in brackets,
                // such as "(365 days)". The line is display only; Accept doesn't read it.
                _expiry = AddTextBox("Expiry Date", DateTime.Now.AddDays(giftCardConfig.GiftCardDaysValidFor)
                    .ToString("MMM dd, yyyy") + $" ({giftCardConfig.GiftCardDaysValidFor.ToString()} days)");
                _expiry.Enabled = false;
            }

            _message = AddTextBox("Message", "A gift for you.");
            _emailCheckBox = AddCheckBox("Send to Email");
            _emailCheckBox.CheckedChanged += (s, e) =>
            {
                // _email is assigned below this subscription, but the handler only runs on a later
                // change, and by then the field exists.
                _email.Visible = _emailCheckBox.Checked;
            };
            _email = AddTextBox("Email", "example@example.com");
            _email.Visible = false;
            _printCheckBox = AddCheckBox("Print Gift Card");
            if (_printerManager.GetPrinter(TargetPrinter.Receipt)?.CanPrintGiftCard ?? false)
            {
                _printCheckBox.Visible = true;
                // The saved print choice is restored only when the receipt printer can print gift
                // cards, and every change is saved back.
                _printCheckBox.Checked = _settings.GetBool("PrintGiftCardChecked", false);
            }
            _printCheckBox.CheckedChanged += (s, e) =>
            {
                _settings.Save("PrintGiftCardChecked", _printCheckBox.Checked);
            };
            _scanButton = AddButton();
            _scanButton.Text = "Scan Existing Gift Card";
            _scanButton.Clicked += (s, e) =>
            {
                PopViewController();
                PushViewController<ItemGiftCardNumberController>(vc =>
                {
                    vc.Item = Item;
                    vc.Done = Done;
                });
            };
            // Saves 2 under "GiftCard.Operation", where the number entry screen saves 1.
            _settings.Save("GiftCard.Operation", 2);
        }

        protected override void Accept()
        {
            Item.NameOnGiftCard = _nameOnGiftCard.Text;
            Item.MessageOnGiftCard = _message.Text;
            // An unticked email box stores an empty email even if text was typed.
            Item.EmailOnGiftCard = _emailCheckBox.Checked ? _email.Text : string.Empty;

            // The check box is read before the task starts, so the task uses its value as it was
            // at Accept.
            var isPrintCheckBoxChecked = _printCheckBox.Checked;
            RunAsyncUiTask(async () =>
            {
                // Notes receives the generated number, the same field the number entry screen
                // fills.
                Item.Notes = await GenerateUniqueBarcodeAsync();

                // Printing needs both a receipt printer that can print gift cards and the ticked
                // box.
                if ((_printerManager.GetPrinter(TargetPrinter.Receipt)?.CanPrintGiftCard ?? false) && isPrintCheckBoxChecked)
                {
                    _printerManager.GetPrinter(TargetPrinter.Receipt).PrintGiftCard(TargetPrinter.Receipt, Item.Notes, Item.Price, Item.MessageOnGiftCard);
                }
                // Only the pop goes through UpdateUi; Done is invoked directly from the task.
                UpdateUi(() =>
                {
                    PopViewController();
                });
                Done?.Invoke();
            }, "Generating barcode", "Failed to generate barcode");
        }

        private async Task<string> GenerateUniqueBarcodeAsync()
        {
            // Loops until a lookup throws. A successful balance call means the number is taken and
            // another is drawn, and any exception ends the loop and returns that number.
            while (true)
            {
                var barcode = GenerateRandomNumberString(10);
                try
                {
                    await _apiFunctionsAsync.GiftCardBalance(_userSession.CurrentSession, barcode);
                }
                catch
                {
                    return barcode;
                }
            }
        }

        protected override async void Cancel()
        {
            try
            {
                // A result of 0, paired here with "Keep", leaves both the item and the screen in
                // place.
                if (await MessageBox.ShowQuestion(
                    "Remove Gift Card", "Are you sure you want to remove this item?",
                    "Keep", "Remove", null, MessageBoxButtonStyle.Destructive) == 0)
                {
                    return;
                }

                _saleManager.RemoveItem(Item);
                base.Cancel();
            }
            catch { }
        }

        protected override bool Validate()
        {
            // Failing checks return false with no message; the empty-name check runs before the
            // length checks.
            if (string.IsNullOrEmpty(_nameOnGiftCard.Text))
            {
                return false;
            }

            if (_nameOnGiftCard.Text.Length > GiftCard.MaxNameLength)
            {
                return false;
            }

            if (_message.Text.Length > GiftCard.MaxMessageLength)
            {
                return false;
            }

            // Email length and format are checked only when sending by email is ticked.
            if (_emailCheckBox.Checked && _email.Text.Length > GiftCard.MaxEmailLength)
            {
                return false;
            }

            if (_emailCheckBox.Checked && !IsValidEmail(_email.Text))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Builds count decimal digits, one random byte per digit. Bytes 250 to 255 are drawn
        /// again, so each digit comes from 25 of the 250 kept values and all ten digits have equal
        /// odds. For example, byte 137 gives 7 and byte 253 is discarded. The result may start with
        /// 0.
        /// </summary>
        private static string GenerateRandomNumberString(int count)
        {
            var value = string.Empty;
            var buffer = new byte[1];
            for (var i = 0; i < count; i++)
            {
                do
                {
                    Rand.GetBytes(buffer);
                }
                while (buffer[0] >= 250);

                value += buffer[0] % 10;
            }

            return value;
        }

        private bool IsValidEmail(string email)
        {
            if (string.IsNullOrWhiteSpace(email))
            {
                return false;
            }

            try
            {
                var addr = new MailAddress(email);
                // MailAddress also accepts forms such as a display name with an address in angle
                // brackets. Requiring Address to equal the input rejects anything but a bare
                // address, and parse errors return false.
                return addr.Address == email;
            }
            catch
            {
                return false;
            }
        }
    }
}
