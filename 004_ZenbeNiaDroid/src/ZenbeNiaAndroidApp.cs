/*
 * Android-specific App subclass with a single static instance that supplies the platform
 * implementations behind the shared app's service interfaces and reports crashes.
 * RegisterPlatformServices maps each interface to its Android class in IoC, some as singletons and
 * others with plain Register. The constructor hooks three global exception sources (AppDomain,
 * unobserved tasks and the Android environment) into ReportUnhandledException. That method always
 * tries to write to a local file log first, and then passes the exception to CrashReporter except
 * for unobserved task exceptions.
 */
using System;
using System.Reflection;
using Android.Runtime;
using Android.Util;
using ZenbeNia.Public.AppLogic;
using ZenbeNia.Public.AppLogic.Hardware;
using ZenbeNia.Public.AppLogic.Hardware.CustomerDisplay;
using ZenbeNia.Public.AppLogic.Hardware.Printing;
using ZenbeNia.Public.AppLogic.Logging;
using ZenbeNia.Public.AppLogic.Platform;
using ZenbeNia.Public.AppLogic.Settings;

namespace ZenbeNia.Droid
{
	class ZenbeNiaAndroidApp : App
	{
		protected override Assembly ViewImplementorAssembly => Assembly.GetExecutingAssembly();

		/// <summary>
		/// Private, so the static Instance field is the only object ever created and each handler
		/// is subscribed exactly once.
		/// </summary>
		ZenbeNiaAndroidApp()
		{
			AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;
			System.Threading.Tasks.TaskScheduler.UnobservedTaskException += TaskScheduler_UnobservedTaskException;
			AndroidEnvironment.UnhandledExceptionRaiser += AndroidEnvironment_UnhandledExceptionRaiser;
		}

		protected override void RegisterPlatformServices()
		{
			IoC.RegisterSingleton<IDeviceInfo, Platform.DeviceInfo>();
			IoC.RegisterSingleton<ISettings, Platform.Settings>();
			// Logger, log history, message box and data storage use Register rather than
			// RegisterSingleton, unlike most services here.
			IoC.Register<ILogger, Platform.Logging.FileLogger>();
			IoC.Register<ILogHistory, Platform.Logging.LogHistory>();
			IoC.Register<IMessageBox, Platform.MessageBox>();
			IoC.RegisterSingleton<IViewService, Platform.ViewService>();
			IoC.Register<Public.AppLogic.Settings.IDataStorage, Platform.DataStorage>();
			IoC.RegisterSingleton<Public.AppLogic.ImageCache.IImageCache, Platform.ImageCache>();

			//// Hardware
			IoC.RegisterSingleton<IEftposService, Hardware.Eftpos.AndroidEftposService>();
			IoC.RegisterSingleton<IEftposPrompt, UI.EftposPrompt>();
			IoC.RegisterSingleton<Public.AppLogic.Hardware.Printing.IPrinterManager, Hardware.Printing.PrinterManager>();
			IoC.RegisterSingleton<Public.AppLogic.Hardware.Printing.EscPosPrinter.IEscPosImageEncoder, Hardware.Printing.EscPosImageEncoder>();
			IoC.RegisterSingleton<Public.AppLogic.Hardware.BarcodeScanner.IBarcodeScannerManager, Hardware.BarcodeScanner.BarcodeScannerManager>();
			IoC.RegisterSingleton<Public.AppLogic.Hardware.Scales.IScaleManager, Hardware.ScaleManager>();
			IoC.RegisterSingleton<Public.AppLogic.Hardware.CashDrawer.ICashDrawerManager, Hardware.CashDrawer.CashDrawerManager>();
			IoC.RegisterSingleton<ICustomerDisplayManager, Hardware.CustomerDisplay.CustomerDisplayManager>();
			IoC.RegisterSingleton<Public.AppLogic.Hardware.Printing.IHtmlToEscPos, Hardware.Printing.HtmlToEscPos>();
			IoC.RegisterSingleton<ISoundPlayer, Platform.SoundPlayer>();
			IoC.RegisterSingleton<IPrintMonitor, Hardware.Printing.PrintMonitor>();
			IoC.RegisterSingleton<ZenbeNia.Public.AppLogic.Hardware.CardReader.ICardReaderManager, ZenbeNia.Droid.Hardware.CardReader.CardReaderManager>();

			IoC.RegisterSingleton<IPrinterHtmlBarcodeGenerator, Hardware.Printing.PrinterHtmlBarcodeGenerator>();
			IoC.RegisterSingleton<IBeepPlayer, Hardware.BeepPlayer>();
			IoC.RegisterSingleton<Public.AppLogic.Screensaver.IScreensaver, Public.AppLogic.Screensaver.ZenbeNiaScreensaver>();
		}

		/// <summary>
		/// Created when the type is first used, for example when AndroidApplication.OnCreate calls
		/// Instance.Initialize, so the exception handlers are attached from that point on.
		/// </summary>
		internal static readonly ZenbeNiaAndroidApp Instance = new ZenbeNiaAndroidApp();

		static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
		{
			ReportUnhandledException(e.ExceptionObject as Exception, true);
		}

		void TaskScheduler_UnobservedTaskException(object sender, System.Threading.Tasks.UnobservedTaskExceptionEventArgs e)
		{
			ReportUnhandledException(e.Exception, postToServer: false); // Don't post on unobserved tasks
		}

		void AndroidEnvironment_UnhandledExceptionRaiser(object sender, RaiseThrowableEventArgs e)
		{
			ReportUnhandledException(e.Exception, true);
		}

		static void ReportUnhandledException(Exception exception, bool postToServer)
		{
			// ExceptionObject may not be an Exception, making the cast null; a placeholder keeps
			// logging and reporting from receiving null.
			exception = exception ?? new Exception("Undefined exception");

			// Write it to local file first, no matter what
			try
			{
				// A FileLogger is built directly rather than resolved from IoC, and any error it
				// throws is swallowed so the server report below still runs.
				new Platform.Logging.FileLogger().Exception("CRITICAL UNHANDLED EXCEPTION", exception);
			}
			catch { }

			// Then try to report it
			if (postToServer)
			{
				CrashReporter.Report(exception);
			}

		}
	}
}
