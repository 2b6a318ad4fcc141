/*
 * Builds the settings screen for one network ESC/POS printer from the saved settings for
 * PrinterType. It adds boxes for address, port, copies, width, margins, barcode type and start and
 * end bytes. A Test button prints with the typed values without saving them. Validate checks the
 * address, the port and the image render fields. Accept copies each field that parses into the
 * loaded settings object and saves it through the helper.
 */
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.Platform;

namespace ZenbeNia.Public.AppLogic.Hardware.Printing.EscPosPrinter.NetworkPrinter
{
    public class NetworkPrinterSettingsViewController : EscPosPrinterSettingsViewController
    {
        private readonly PrinterSettingsHelper<NetworkPrinterPrinterSettings> _settingsHelper;
        private ITextBox _ip;
        private ITextBox _port;
        private ITextBox _characterWidth;
        private ITextBox _copies;
        private ITextBox _topMargin;
        private ITextBox _bottomMargin;
        private ITextBox _barcodeType;
        private ITextBox _startBytes;
        private ITextBox _endBytes;

        public NetworkPrinterSettingsViewController(IViewService viewService, IMessageBox messageBox, PrinterSettingsHelper<NetworkPrinterPrinterSettings> settingsHelper) : base(viewService, messageBox)
        {
            _settingsHelper = settingsHelper;
        }

        protected override void SetupView()
        {
            var settings = _settingsHelper.GetSettings(PrinterType);
            _ip = AddTextBox();
            _ip.Label = "IP Address";
            _ip.KeyboardType = TextBoxKeyboard.Qwerty;
            _ip.Text = settings.IpAddress;

            _port = AddTextBox();
            _port.Label = "Port";
            _port.KeyboardType = TextBoxKeyboard.Integer;
            _port.Text = settings.Port.ToString();

            // The render section sits after address and port; if no renderer is available it adds
            // nothing.
            AddImageRenderComboBox(settings);

            _copies = AddCopies(settings.Copies);
            _characterWidth = AddCharacterWidthHelper(settings.CharacterWidth);
            _topMargin = AddTopMargin(settings.TopMargin);
            _bottomMargin = AddBottomMargin(settings.BottomMargin);
            _barcodeType = AddBarcodeType(settings.BarcodeType);
            _startBytes = AddStartBytes(settings.StartBytes);
            _endBytes = AddEndBytes(settings.EndBytes);

            var testPrint = AddButton();
            testPrint.Text = "Test";
            testPrint.Clicked += async (s, e) =>
            {
                // Field text is read here, before the task starts. Parsing happens inside the
                // task, so a non-numeric value makes the test throw there. Copies, start bytes and
                // end bytes are not passed, so the test uses their defaults.
                var ip = _ip.Text;
                var port = _port.Text;
                var cw = _characterWidth.Text;
                var tm = _topMargin.Text;
                var bm = _bottomMargin.Text;
                var bt = _barcodeType.Text;
                await RunAsyncUiTaskAsync(async () =>
                {
                    await NetworkEscPosPrinter.Test(new NetworkPrinterPrinterSettings
                    {
                        IpAddress = ip,
                        Port = int.Parse(port),
                        CharacterWidth = int.Parse(cw),
                        TopMargin = int.Parse(tm),
                        BottomMargin = int.Parse(bm),
                        BarcodeType = byte.Parse(bt),
                    });
                }, "Testing Printer", "Printer Test Failed");
            };
        }

        /// <summary>
        /// Only the character width box is hidden in Image mode; copies, margins and barcode type
        /// stay visible.
        /// </summary>
        protected override IViewControl[] NonRenderControls()
        {
            return new IViewControl[]
            {
                _characterWidth,
            };
        }

        /// <summary>
        /// Each numeric field overwrites the stored value only if it parses, and an empty address
        /// keeps the old one; for example, copies of "x" leaves the saved count unchanged. Start
        /// and end bytes are always overwritten, even with empty text. SaveRender runs before
        /// SaveSettings so the render choice is included in what is saved.
        /// </summary>
        protected override void Accept()
        {
            var settings = _settingsHelper.GetSettings(PrinterType);
            if (!string.IsNullOrEmpty(_ip.Text))
            {
                settings.IpAddress = _ip.Text;
            }
            if (int.TryParse(_port.Text, out var port))
            {
                settings.Port = port;
            }
            if (int.TryParse(_characterWidth.Text, out var characterWidth))
            {
                settings.CharacterWidth = characterWidth;
            }
            if (int.TryParse(_copies.Text, out var copies))
            {
                settings.Copies = copies;
            }
            if (int.TryParse(_topMargin.Text, out var topMargin))
            {
                settings.TopMargin = topMargin;
            }
            if (int.TryParse(_bottomMargin.Text, out var bottomMargin))
            {
                settings.BottomMargin = bottomMargin;
            }
            if (byte.TryParse(_barcodeType.Text, out var barcodeType))
            {
                settings.BarcodeType = barcodeType;
            }
            settings.StartBytes = _startBytes.Text;
            settings.EndBytes = _endBytes.Text;
            SaveRender(settings);
            _settingsHelper.SaveSettings(PrinterType, settings);
            base.Accept();
        }

        /// <summary>
        /// The port must parse and lie from 1 to 65535, so "70000" fails. Other numeric fields are
        /// not checked here, and Accept ignores text in them that does not parse.
        /// </summary>
        protected override bool Validate()
        {
            if (string.IsNullOrEmpty(_ip.Text))
            {
                return false;
            }
            if (!int.TryParse(_port.Text, out var port) || port > 65535 || port < 1)
            {
                return false;
            }
            return ValidateRender();
        }
    }
}
