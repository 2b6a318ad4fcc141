using System;
using System.Diagnostics;
using System.Threading;
using System.Windows;
using System.Windows.Media;
using ZenbeNia.Windows.Platform;

namespace ZenbeNia.Windows
{
	/// <summary>
	/// The WPF application: one copy per machine (a named mutex), the splash screen as the start
	/// window (App.xaml), and the shared app (WindowsApp) set up before any window is built.
	/// </summary>
	public partial class App : Application
	{
		private static Mutex _appMutex;

		/// <summary>
		/// False when another copy already holds the mutex; the splash screen then exits.
		/// </summary>
		internal static bool CreatedNew { get; private set; }

		internal static WindowsApp CurrentWindowsApp { get; private set; }

		public App()
		{
			_appMutex = new Mutex(true, "ZenbeNia.Windows.SingleInstance", out var createdNew);
			CreatedNew = createdNew;
			if (!CreatedNew)
			{
				return;
			}

			DispatcherUnhandledException += (s, e) =>
			{
				new FileLogger().Exception("Unhandled UI exception", e.Exception);
				e.Handled = true;
			};

			CurrentWindowsApp = new WindowsApp();
			CurrentWindowsApp.Initialize();
		}

		/// <summary>
		/// Starts a new copy of the till and ends this one; the mutex is released and closed first so
		/// the new copy does not take itself for a second instance. ReleaseMutex throws when this
		/// thread does not own the mutex; the handle is closed and the new copy started anyway.
		/// </summary>
		internal static void Restart()
		{
			try
			{
				try { _appMutex?.ReleaseMutex(); } catch (ApplicationException e) { new FileLogger().Exception("Restart", e); }
				_appMutex?.Close();
				Process.Start(Environment.ProcessPath);
			}
			catch (Exception e)
			{
				new FileLogger().Exception("Restart", e);
			}
			Environment.Exit(0);
		}

		/// <summary>
		/// Sets the accent colour from the business profile and keeps it for the next splash screen.
		/// </summary>
		internal static void SetProfileColor(int color)
		{
			WindowsSettings.LastProfileColor = color;
			Current.Dispatcher.Invoke(() =>
			{
				Current.Resources["AccentColor"] = color.IntToColor();
				Current.Resources["AccentBrush"] = new SolidColorBrush(color.IntToColor());
			});
		}
	}
}
