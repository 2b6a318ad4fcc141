/*
 * Edits the four JALRERA layout values as text boxes filled from the saved settings, checks their
 * ranges in Validate and saves them in Accept. Accept uses int.Parse and decimal.Parse rather than
 * TryParse, so it expects text that Validate has passed; unparseable text would throw a
 * FormatException there. The Test button prints a short sample through a new JalreraPrinter, which
 * reads the layout from ISettings each time it prints.
 */
using System;
using ZenbeNia.Public.AppLogic;
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.Logic.Receipt;
using ZenbeNia.Public.AppLogic.ViewController.Settings;
using ZenbeNia.Public.AppLogic.ThirdParty;
using ZenbeNia.Public.AppLogic.UserSession;
using ZenbeNia.Public.Model.Settings;
using ZenbeNia.Droid.Platform;
using ZenbeNia.Public.AppLogic.Settings;
using ZenbeNia.Public.AppLogic.Hardware;
using ZenbeNia.Public.AppLogic.Hardware.Printing;
using Thread = System.Threading.Thread;
using ZenbeNia.Public.Model;
using ZenbeNia.Public.AppLogic.Logging;
using ZenbeNia.Public.AppLogic.Platform;
using Android.Graphics;

namespace ZenbeNia.Droid.Hardware.Printing.Jalrera
{
    class JalreraConfigureController : PrinterSettingsViewController
    {
        /// <summary>
        /// The same instance that JalreraPrinter.CreateConfigureController passes in. Its getters
        /// read ISettings on every access, so values saved here take effect on the next print
        /// without rebuilding the printer.
        /// </summary>
        readonly JalreraPrinterSettings _settings;

        public JalreraConfigureController(IViewService viewService, IMessageBox messageBox, JalreraPrinterSettings settings) : base(viewService, messageBox)
        {
            _settings = settings;
        }

        protected override void SetupView()
        {
            // Each box starts from the stored value, or from the default in JalreraPrinterSettings
            // when nothing is saved yet, for example 400 for Width and 50 for Top Margin.
            _width = AddTextBox();
            _width.Text = _settings.Width.ToString();
            _width.KeyboardType = TextBoxKeyboard.Integer;
            _width.Label = "Width";

            _topMargin = AddTextBox();
            _topMargin.Text = _settings.TopMargin.ToString();
            _topMargin.KeyboardType = TextBoxKeyboard.Integer;
            _topMargin.Label = "Top Margin";

            _bottomMargin = AddTextBox();
            _bottomMargin.Text = _settings.BottomMargin.ToString();
            _bottomMargin.KeyboardType = TextBoxKeyboard.Integer;
            _bottomMargin.Label = "Bottom Margin";

            _scale = AddTextBox();
            _scale.Text = _settings.Scale.ToString();
            // Scale is a decimal (default 1.6), so it gets the decimal keyboard, while the other
            // three fields are whole numbers.
            _scale.KeyboardType = TextBoxKeyboard.Decimal;
            _scale.Label = "Scale";

            var test = AddButton();
            test.Text = "Test";
            // The test print builds a fresh JalreraPrinter that reads saved settings only. Values
            // still being edited and not yet accepted are not used, and the null services are
            // never touched by PrintText.
            test.Clicked += (s, e) =>
            {
                var printer = new JalreraPrinter(null, null, null, null, null, IoC.Resolve<ISettings>(), null, null);
                // PrintText renders this at its own text scale of 1.35 in bold monospace, not at
                // the saved Scale, though Width and both margins still apply.
                printer.PrintText(TargetPrinter.Receipt, "Hello\r\nWorld\r\n123456789012345678901234567890");
            };
        }

        protected override void Accept()
        {
            // Each property setter writes to ISettings at once, so a parse failure part way
            // through leaves the earlier fields already saved.
            _settings.Width = int.Parse(_width.Text);
            _settings.TopMargin = int.Parse(_topMargin.Text);
            _settings.BottomMargin = int.Parse(_bottomMargin.Text);
            _settings.Scale = decimal.Parse(_scale.Text);
            base.Accept();
        }

        /// <summary>
        /// Returns false at the first field that fails without saying which one. The bounds are
        /// inclusive: Width 20 to 1000, margins 0 to 10000, Scale 0.5 to 20. For example, "19" or
        /// "20.5" for Width fails, and "0" for Top Margin passes.
        /// </summary>
        protected override bool Validate()
        {
            if (!int.TryParse(_width.Text, out var width) || width < 20 || width > 1000)
                return false;
            if (!int.TryParse(_topMargin.Text, out var topMargin) || topMargin < 0 || topMargin > 10000)
                return false;
            if (!int.TryParse(_bottomMargin.Text, out var bottomMargin) || bottomMargin < 0 || bottomMargin > 10000)
                return false;
            // decimal.TryParse here and decimal.Parse in Accept both use the current culture, so
            // they agree on the decimal separator.
            if (!decimal.TryParse(_scale.Text, out var scale) || scale < 0.5m || scale > 20)
                return false;
            return true;
        }

        /// <summary>
        /// Assigned in SetupView; they stay null until it has run.
        /// </summary>
        private ITextBox _width;
        private ITextBox _topMargin;
        private ITextBox _bottomMargin;
        private ITextBox _scale;
    }
}
