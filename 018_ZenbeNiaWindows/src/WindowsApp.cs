using System;
using System.Diagnostics;
using System.Reflection;
using ZenbeNia.Public.AppLogic;
using ZenbeNia.Public.AppLogic.Hardware;
using ZenbeNia.Public.AppLogic.Hardware.CustomerDisplay;
using ZenbeNia.Public.AppLogic.Hardware.Printing;
using ZenbeNia.Public.AppLogic.Logging;
using ZenbeNia.Public.AppLogic.Platform;
using ZenbeNia.Public.AppLogic.Settings;
using ZenbeNia.Windows.Platform;

namespace ZenbeNia.Windows
{
	/// <summary>
	/// The shared app on Windows: registers the Windows implementation of each platform service.
	/// </summary>
	internal class WindowsApp : Public.AppLogic.App
	{
		/// <summary>
		/// True for a debug build (the JIT tracks it for the debugger).
		/// </summary>
		public static bool IsDebug { get; } = typeof(WindowsApp).Assembly.GetCustomAttribute<DebuggableAttribute>()?.IsJITTrackingEnabled == true;

		/// <summary>
		/// The executing assembly is this Windows project, which holds the view classes.
		/// </summary>
		protected override Assembly ViewImplementorAssembly => Assembly.GetExecutingAssembly();

		public WindowsApp()
		{
			AppDomain.CurrentDomain.UnhandledException += (s, e) =>
			{
				// ExceptionObject need not be an Exception, so anything else is wrapped in one so
				// it can be logged.
				var exception = e.ExceptionObject as Exception ?? new Exception("Undefined exception");
				// A failure in the file logger is swallowed so the crash report below is still
				// sent.
				try
				{
					new FileLogger().Exception("CRITICAL UNHANDLED EXCEPTION", exception);
				}
				catch { }
				CrashReporter.Report(exception);
			};
			// Unobserved task exceptions are only written to the log file; no crash report is sent
			// for them.
			System.Threading.Tasks.TaskScheduler.UnobservedTaskException += (s, e) => new FileLogger().Exception("Unobserved task exception", e.Exception);
		}

		/// <summary>
		/// Register gives a fresh instance on each resolve, RegisterSingleton one shared instance.
		/// IEftposPrompt is registered by MainWindow, whose prompt control it is.
		/// </summary>
		protected override void RegisterPlatformServices()
		{
			IoC.RegisterSingleton<IDeviceInfo, DeviceInfo>();
			// One instance only: Settings keeps the values in memory behind its own lock, so two
			// instances would overwrite each other's Settings.json.
			IoC.RegisterSingleton<ISettings, Platform.Settings>();
			// Register gives each resolve its own logger.
			IoC.Register<ILogger, FileLogger>();
			IoC.Register<ILogHistory, LogHistory>();
			IoC.Register<IMessageBox, Platform.MessageBox>();
			// One instance holds the view stack and the current dialog for the whole app.
			IoC.RegisterSingleton<IViewService, ViewService>();
			IoC.Register<Public.AppLogic.Settings.IDataStorage, DataStorage>();
			IoC.RegisterSingleton<Public.AppLogic.ImageCache.IImageCache, ImageCache>();
			IoC.RegisterSingleton<ISoundPlayer, SoundPlayer>();

			// Hardware
			IoC.RegisterSingleton<IEftposService, Hardware.Eftpos.WindowsEftposService>();
			IoC.RegisterSingleton<IPrinterManager, Hardware.Printing.PrinterManager>();
			IoC.RegisterSingleton<Public.AppLogic.Hardware.Printing.EscPosPrinter.IEscPosImageEncoder, Hardware.Printing.EscPosImageEncoder>();
			IoC.RegisterSingleton<IHtmlToEscPos, HtmlToEscPos>();
			IoC.RegisterSingleton<IPrintMonitor, PrintMonitor>();
			IoC.RegisterSingleton<IPrinterHtmlBarcodeGenerator, Hardware.Printing.PrinterHtmlBarcodeGenerator>();
			IoC.RegisterSingleton<Public.AppLogic.Hardware.BarcodeScanner.IBarcodeScannerManager, Service.Hardware.BarcodeScanner.BarcodeScannerManager>();
			IoC.RegisterSingleton<Public.AppLogic.Hardware.Scales.IScaleManager, Hardware.Scales.ScaleManager>();
			IoC.RegisterSingleton<Public.AppLogic.Hardware.CashDrawer.ICashDrawerManager, Service.Hardware.CashDrawer.CashDrawerManager>();
			IoC.RegisterSingleton<Public.AppLogic.Hardware.CardReader.ICardReaderManager, Hardware.CardReader.CardReaderManager>();
			IoC.RegisterSingleton<ICustomerDisplayManager, Hardware.CustomerDisplay.CustomerDisplayManager>();
			IoC.RegisterSingleton<IBeepPlayer, Hardware.BeepPlayer>();
			IoC.RegisterSingleton<Public.AppLogic.Screensaver.IScreensaver, Public.AppLogic.Screensaver.ZenbeNiaScreensaver>();
		}
	}
}
