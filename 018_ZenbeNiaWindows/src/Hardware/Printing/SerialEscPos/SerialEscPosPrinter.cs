/*
 * Sends ESC/POS receipt data to a printer over a serial port. Per-printer settings, read and saved
 * through a settings helper, supply the port name, character width, margins and barcode type used
 * to build the byte stream. The base class turns print jobs into bytes and hands them to Send.
 * Send writes them through a serial port that is opened and closed for each call. The logo is
 * turned off, and a cash drawer is always reported as available.
 */
using ZenbeNia.Public.AppLogic;
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.Hardware.Printing;
using ZenbeNia.Public.AppLogic.Hardware.Printing.EscPosPrinter;
using ZenbeNia.Public.AppLogic.Hardware.PrinterDataBuilders;
using ZenbeNia.Public.AppLogic.ImageCache;
using ZenbeNia.Public.AppLogic.Platform;
using ZenbeNia.Public.AppLogic.Settings;
using ZenbeNia.Public.AppLogic.Stores;
using ZenbeNia.Public.AppLogic.Sync;
using ZenbeNia.Public.AppLogic.UserSession;
using ZenbeNia.Public.AppLogic.ViewController.Settings;
using ZenbeNia.Public.Logic.Receipt;
using ZenbeNia.Public.Model;
using System;
using System.IO;
using System.Threading.Tasks;
using System.IO.Ports;

namespace ZenbeNia.Windows.Hardware.Printing.SerialEscPos;

internal class SerialEscPosPrinter : EscPosPrinterBase
{
	/// <summary>
	/// The configure controller gets this same helper, so both read and write the same stored
	/// settings for each printer.
	/// </summary>
	private PrinterSettingsHelper<SerialEscPosPrinterSettings> _settingsHelper;

	public override bool HasConfigController => true;

	protected override bool EnableLogo => false;

	// ========================================================================

	public SerialEscPosPrinter(IMessageBox messageBox, ISyncService syncService, IUserSession userSession, IImageCache imageCache, ISettings settings, IStoreManager storeManager, ISystemSettings systemSettings) 
		: base(messageBox, syncService, userSession, imageCache, storeManager, systemSettings, "Serial ESC/POS")
	{
		_settingsHelper = new(this, settings);
	}

	public override bool CanOpenCashDrawer(TargetPrinter printer) => true;

	public override bool ConfigIsValid(TargetPrinter printer)
	{
		SerialEscPosPrinterSettings settings = _settingsHelper.GetSettings(printer);

		// Only a null port name counts as invalid here; an empty string passes, although the
		// controller's Validate rejects empty port text.
		return settings.PortName != null;
	}

	public override PrinterSettingsViewController CreateConfigureController(IViewService viewService, IMessageBox messageBox)
	{
		return new SerialEscPosPrinterConfigureController(viewService, messageBox, _settingsHelper);
	}

	protected override IPrinterDataBuilder CreatePrinterDataBuilder(TargetPrinter printer)
	{
		SerialEscPosPrinterSettings settings = _settingsHelper.GetSettings(printer);

		// The builder is built from the stored settings on each call, so saved changes apply to
		// the next print without recreating the printer.
		return new EscPosDataBuilder(settings.CharacterWidth, settings.TopMargin, settings.BottomMargin, settings.BarcodeType);
	}

	protected override EscPosPrinterSettingsBase GetSettings(TargetPrinter printer)
	{
		return _settingsHelper.GetSettings(printer);
	}

	protected override async Task Send(TargetPrinter printer, byte[] bytes)
	{ 
		SerialEscPosPrinterSettings settings = _settingsHelper.GetSettings(printer);

		int[] delays = [1, 3, 5, 10, 15];

		foreach (int delay in delays)
		{
			try
			{
				// The write runs on the calling thread. Any exception is rethrown to the caller,
				// and exceptions other than IOException are logged first.
				Send(settings.PortName, bytes);

				await Task.Delay(1);
			}
			catch (IOException)
			{
				throw;
			}
			catch (Exception e)
			{
				Logger.Exception("Network ESC/POS printer connection", e);
				throw;
			}

			break;
		}
	}

	/// <summary>
	/// Each call creates a SerialPort with the library's default line settings (9600 baud, 8 data
	/// bits, no parity, one stop bit), writes the whole buffer and disposes the port. If another
	/// process holds the port, Open throws.
	/// </summary>
	void Send(string portName, byte[] bytes)
	{
		using (var sp = new SerialPort(portName))
		{
			sp.Open();
			sp.Write(bytes, 0, bytes.Length);
			sp.Close();
		}
	}

	/// <summary>
	/// Uses the settings passed in rather than the stored ones, so values typed into the configure
	/// view can be printed before they are saved.
	/// </summary>
	internal void Test(SerialEscPosPrinterSettings settings)
	{
		Send(settings.PortName, BuildTest(settings.CharacterWidth, settings.TopMargin, settings.BottomMargin, settings.BarcodeType, settings.StartBytes, settings.EndBytes));
	}
}
