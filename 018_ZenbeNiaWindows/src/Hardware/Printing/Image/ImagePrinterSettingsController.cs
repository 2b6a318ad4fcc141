/*
 * Settings screen for ImagePrinter. SetupView reads the stored settings for the selected
 * PrinterType into a copies field and four margin boxes and adds a Test button. Accept parses the
 * boxes, writes the values back and saves them through the helper the printer itself uses, so
 * later print jobs see the change. SetupView must run before Accept, because Accept reads the text
 * boxes that SetupView creates. Validate accepts everything, so input is filtered only by parsing
 * in Accept.
 */
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.Hardware.Printing;
using ZenbeNia.Public.AppLogic.Platform;
using ZenbeNia.Public.AppLogic.ViewController.Settings;

namespace ZenbeNia.Windows.Hardware.Printing.Image
{
    internal class ImagePrinterSettingsController : PrinterSettingsViewController
    {
        private readonly PrinterSettingsHelper<ImagePrinterSettings> _settingsHelper;
        private readonly ImagePrinter _printer;

        public ImagePrinterSettingsController(IViewService viewService, IMessageBox messageBox, PrinterSettingsHelper<ImagePrinterSettings> settingsHelper, ImagePrinter printer) : base(viewService, messageBox)
        {
            _settingsHelper = settingsHelper;
            _printer = printer;
        }

        /// <summary>
        /// Each value is overwritten only when its box parses as an int. Empty text, or a decimal
        /// such as 2.5 that the Decimal keyboard allows, keeps the stored value. Negative numbers
        /// are accepted as typed.
        /// </summary>
        protected override void Accept()
        {
            var settings = _settingsHelper.GetSettings(PrinterType);
            if (int.TryParse(_copies.Text, out var _copiesNum))
            {
                settings.Copies = _copiesNum;
            }
            if (int.TryParse(_topMargin.Text, out var _topMarginNum))
            {
                settings.TopMargin = _topMarginNum;
            }
            if (int.TryParse(_leftMargin.Text, out var _leftMarginNum))
            {
                settings.LeftMargin = _leftMarginNum;
            }
            if (int.TryParse(_rightMargin.Text, out var _rightMarginNum))
            {
                settings.RightMargin = _rightMarginNum;
            }
            if (int.TryParse(_bottomMargin.Text, out var _bottomMarginNum))
            {
                settings.BottomMargin = _bottomMarginNum;
            }
            // The settings are saved before base.Accept runs, so the stored values are already
            // updated when the base class acts.
            _settingsHelper.SaveSettings(PrinterType, settings);
            base.Accept();
        }

        /// <summary>
        /// These boxes are null until SetupView creates them.
        /// </summary>
        private ITextBox _copies;
        private ITextBox _topMargin;
        private ITextBox _leftMargin;
        private ITextBox _rightMargin;
        private ITextBox _bottomMargin;

        protected override void SetupView()
        {
            var settings = _settingsHelper.GetSettings(PrinterType);

            // AddCopies supplies the copies field, prefilled with the stored count.
            _copies = AddCopies(settings.Copies);

            _topMargin = AddTextBox();
            _topMargin.Label = "Top Margin";
            _topMargin.KeyboardType = TextBoxKeyboard.Decimal;
            // Margins are shown as plain integer strings, the same form Accept parses back.
            _topMargin.Text = settings.TopMargin.ToString();

            _leftMargin = AddTextBox();
            _leftMargin.Label = "Left Margin";
            _leftMargin.KeyboardType = TextBoxKeyboard.Decimal;
            _leftMargin.Text = settings.LeftMargin.ToString();

            _rightMargin = AddTextBox();
            _rightMargin.Label = "Right Margin";
            _rightMargin.KeyboardType = TextBoxKeyboard.Decimal;
            _rightMargin.Text = settings.RightMargin.ToString();

            _bottomMargin = AddTextBox();
            _bottomMargin.Label = "Bottom Margin";
            _bottomMargin.KeyboardType = TextBoxKeyboard.Decimal;
            _bottomMargin.Text = settings.BottomMargin.ToString();

            var testButton = AddButton();
            testButton.Text = "Test";
            // The test prints "Hello World!" to the Receipt target using the saved settings. Edits
            // not yet accepted in the boxes have no effect on it.
            testButton.Clicked += (s, e) =>
            {
                _printer.PrintText(TargetPrinter.Receipt, "Hello World!");
            };
        }

        /// <summary>
        /// Always true. Any bad text is dropped when Accept parses it.
        /// </summary>
        protected override bool Validate() => true;
    }
}
