/*
 * Builds the settings view for a serial ESC/POS printer. It offers a port text box plus the base
 * class's copies, character width, margin and barcode type fields, all prefilled from the stored
 * settings. A Test button prints a test page with whatever is currently typed, without saving it.
 * Accept copies each field that parses into the stored settings, adds the port text, and saves
 * through the helper that the printer also reads. Validate allows saving only when some port text
 * is present.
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
using ZenbeNia.Public.AppLogic.ViewController.Settings;

namespace ZenbeNia.Windows.Hardware.Printing.SerialEscPos;

internal class SerialEscPosPrinterConfigureController : EscPosPrinterSettingsViewController
{
	private readonly PrinterSettingsHelper<SerialEscPosPrinterSettings> _settingsHelper;
	private ITextBox _port;
	private ITextBox _characterWidth;
	private ITextBox _copies;
	private ITextBox _topMargin;
	private ITextBox _bottomMargin;
	private ITextBox _barcodeType;

	public SerialEscPosPrinterConfigureController(IViewService viewService, IMessageBox messageBox, PrinterSettingsHelper<SerialEscPosPrinterSettings> settingsHelper) : base(viewService, messageBox)
	{
		_settingsHelper = settingsHelper;
	}

	protected override void SetupView()
	{
		// PrinterType comes from the base class and selects which printer's stored settings fill
		// the controls.
		SerialEscPosPrinterSettings settings = _settingsHelper.GetSettings(PrinterType);

		// ========================================================================

		_port = AddTextBox();
		_port.Label = "Port";
		_port.Text = settings.PortName;

		// ========================================================================

		_copies = AddCopies(settings.Copies);
		_characterWidth = AddCharacterWidthHelper(settings.CharacterWidth);
		_topMargin = AddTopMargin(settings.TopMargin);
		_bottomMargin = AddBottomMargin(settings.BottomMargin);
		_barcodeType = AddBarcodeType(settings.BarcodeType);

		// ========================================================================

		IButton btnTest = AddButton();
		btnTest.Text = "Test";
		// int.Parse and byte.Parse throw on empty or non-numeric text, and byte.Parse also throws
		// on values above 255. Any such failure inside this lambda goes to DoSafe with the "Error"
		// title, unlike Accept, which ignores bad fields.
		btnTest.Clicked += (s, e) => DoSafe(() =>
		{
			// A fresh printer instance is built only to reach Test. The settings object is built
			// from the text boxes and is never saved.
			new SerialEscPosPrinter(MessageBox, null, IoC.Resolve<IUserSession>(), IoC.Resolve<IImageCache>(), IoC.Resolve<ISettings>(), IoC.Resolve<IStoreManager>(), IoC.Resolve<ISystemSettings>()).Test(new SerialEscPosPrinterSettings
			{
				CharacterWidth = int.Parse(_characterWidth.Text),
				Copies = int.Parse(_copies.Text),
				TopMargin = int.Parse(_topMargin.Text),
				BottomMargin = int.Parse(_bottomMargin.Text),
				BarcodeType = byte.Parse(_barcodeType.Text),
				PortName = _port.Text
			});
		}, "Error");
	}

	protected override void Accept()
	{
		SerialEscPosPrinterSettings settings = _settingsHelper.GetSettings(PrinterType);

		// ========================================================================

		if (int.TryParse(_characterWidth.Text, out var characterWidth))
		{
			settings.CharacterWidth = characterWidth;
		}

		// ------------------------------------------------------------------------

		if (int.TryParse(_copies.Text, out var copies))
		{
			settings.Copies = copies;
		}

		// ------------------------------------------------------------------------

		if (int.TryParse(_topMargin.Text, out var topMargin))
		{
			settings.TopMargin = topMargin;
		}

		// ------------------------------------------------------------------------

		if (int.TryParse(_bottomMargin.Text, out var bottomMargin))
		{
			settings.BottomMargin = bottomMargin;
		}

		// ------------------------------------------------------------------------

		if (byte.TryParse(_barcodeType.Text, out var barcodeType))
		{
			settings.BarcodeType = barcodeType;
		}

		SaveRender(settings);

		// The port text is stored exactly as typed, with no trimming and no check that the port
		// exists.
		settings.PortName = _port.Text;

		// ========================================================================

		_settingsHelper.SaveSettings(PrinterType, settings);

		base.Accept();
	}

	protected override bool Validate()
	{
		// Text made only of spaces passes this check.
		return !string.IsNullOrEmpty(_port.Text);
	}

	protected override IViewControl[] NonRenderControls()
	{
		return [_characterWidth];
	}
}
