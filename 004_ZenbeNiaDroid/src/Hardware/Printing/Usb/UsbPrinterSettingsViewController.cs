/*
 * Builds the settings screen for the USB ESC/POS printer. SetupView loads the stored settings for
 * PrinterType and adds the render choice, copies, width, margin, barcode type and start/end byte
 * boxes, plus a Test button. The Test button builds a new UsbPrinter from IoC services and sends a
 * test page from the current text without saving. Accept reloads the stored settings, overwrites
 * each numeric field only when its text parses, copies the start/end text as typed, then saves the
 * render choice and the settings before calling base.Accept.
 */
using ZenbeNia.Public.AppLogic;
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.Hardware.Printing;
using ZenbeNia.Public.AppLogic.Hardware.Printing.EscPosPrinter;
using ZenbeNia.Public.AppLogic.ImageCache;
using ZenbeNia.Public.AppLogic.Platform;
using ZenbeNia.Public.AppLogic.Settings;
using ZenbeNia.Public.AppLogic.Stores;
using ZenbeNia.Public.AppLogic.UserSession;
using System;

namespace ZenbeNia.Droid.Hardware.Printing.Usb
{
    public class UsbPrinterSettingsViewController
        : EscPosPrinterSettingsViewController
    {
        private readonly PrinterSettingsHelper<UsbPrinterPrinterSettings> _settingsHelper;
        private ITextBox _characterWidth;
        private ITextBox _copies;
        private ITextBox _topMargin;
        private ITextBox _bottomMargin;
        private ITextBox _barcodeType;
        private ITextBox _startBytes;
        private ITextBox _endBytes;

        public UsbPrinterSettingsViewController(
            IViewService viewService,
            IMessageBox messageBox,
            PrinterSettingsHelper<UsbPrinterPrinterSettings> settingsHelper)
            : base(viewService, messageBox)
        {
            _settingsHelper = settingsHelper;
        }

        protected override void SetupView()
        {
            var settings = _settingsHelper.GetSettings(PrinterType);
            AddImageRenderComboBox(settings);
            _copies = AddCopies(settings.Copies);
            _characterWidth = AddCharacterWidthHelper(settings.CharacterWidth);
            _topMargin = AddTopMargin(settings.TopMargin);
            _bottomMargin = AddBottomMargin(settings.BottomMargin);
            _barcodeType = AddBarcodeType(settings.BarcodeType);
            _startBytes = AddStartBytes(settings.StartBytes);
            _endBytes = AddEndBytes(settings.EndBytes);

            var buttonTest = AddButton();
            buttonTest.Text = "Test";
            // The text is read before any await, so the test uses the values shown at click time.
            buttonTest.Clicked += async (s, e) =>
            {
                var characterWidth = _characterWidth.Text;
                var topMargin = _topMargin.Text;
                var bottomMargin = _bottomMargin.Text;
                var barcodeType = _barcodeType.Text;

                await RunAsyncUiTaskAsync(async () =>
                {
                    // A separate UsbPrinter is built with a null sync service just for this test.
                    // StartBytes and EndBytes are left unset here. Copies = 1 has no effect,
                    // because Test skips duplication. Empty or non-numeric text makes Parse throw
                    // FormatException, which ends the test task.
                    await new UsbPrinter(
                        MessageBox,
                        null,
                        IoC.Resolve<IUserSession>(),
                        IoC.Resolve<IImageCache>(),
                        IoC.Resolve<ISettings>(),
                        IoC.Resolve<IStoreManager>(),
                        IoC.Resolve<ISystemSettings>()).Test(
                            new UsbPrinterPrinterSettings
                            {
                                CharacterWidth = int.Parse(characterWidth),
                                Copies = 1,
                                TopMargin = int.Parse(topMargin),
                                BottomMargin = int.Parse(bottomMargin),
                                BarcodeType = byte.Parse(barcodeType)
                            });
                }, "Testing Printer", "Printer Test Failed");
            };
        }

        protected override void Accept()
        {
            // Reloaded from storage, so a box with unparsable text keeps its saved value. For
            // example, width "abc" leaves the previous CharacterWidth in place.
            var settings = _settingsHelper.GetSettings(PrinterType);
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
            // The value must fit 0–255. "256" fails TryParse and keeps the stored barcode type.
            if (byte.TryParse(_barcodeType.Text, out var barcode))
            {
                settings.BarcodeType = barcode;
            }
            // Start and end byte text is stored unparsed and may be empty.
            settings.StartBytes = _startBytes.Text;
            settings.EndBytes = _endBytes.Text;
            SaveRender(settings);
            _settingsHelper.SaveSettings(PrinterType, settings);
            base.Accept();
        }

        /// <summary>
        /// No check is made here. Accept's TryParse calls skip any text that does not parse.
        /// </summary>
        protected override bool Validate()
        {
            return true;
        }
        
        protected override IViewControl[] NonRenderControls()
        {
            return new IViewControl[]
            {
                _characterWidth
            };
        }
    }
}
