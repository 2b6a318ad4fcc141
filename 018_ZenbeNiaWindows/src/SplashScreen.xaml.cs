/*
 * Shows a splash window and, after two seconds, either exits because another instance is already
 * running or builds the main window fully transparent. When the main window raises
 * FinishedLoading, it is made opaque and the splash closes itself, so the main window appears only
 * once its first view has loaded.
 */
using System;
using System.Windows;
using System.Windows.Threading;
using ZenbeNia.Windows.Controls;
using ZenbeNia.Windows.Platform;
using ZenbeNia.Public.AppLogic;
using ZenbeNia.Public.AppLogic.Settings;

namespace ZenbeNia.Windows
{
	/// <summary>
	/// Interaction logic for SplashScreen.xaml
	/// </summary>
	public partial class SplashScreen : Window
	{
		private MainWindow _mainWindow;
		private DispatcherTimer _timer;

		public SplashScreen()
		{
			InitializeComponent();

			_timer = new DispatcherTimer(TimeSpan.FromSeconds(2), DispatcherPriority.Normal, LoadTimerCallback, Dispatcher);
			_timer.Start();

			// Tints the background with the last profile colour only when settings have already
			// been registered.
			if (IoC.IsRegistered<ISettings>())
			BackgroundContainer.Background = UiExtensions.IntToBrush(WindowsSettings.LastProfileColor);
		}

		private void LoadTimerCallback(object sender, EventArgs e)
		{
			_timer.Stop();

			if (!App.CreatedNew)
			{
				new FileLogger().Info("ZenbeNia is already running, exiting.");
				System.Windows.MessageBox.Show(this, "ZenbeNia is already running.", "Error");
				Environment.Exit(0);
				return;
			}

			_mainWindow = new MainWindow();
			// Stays invisible during its Loaded work until MainWindow_FinishedLoading sets opacity
			// to 1.
			_mainWindow.Opacity = 0;
			_mainWindow.FinishedLoading += MainWindow_FinishedLoading;
			_mainWindow.Show();
		}

		private void MainWindow_FinishedLoading(object sender, EventArgs e)
		{
			_mainWindow.Opacity = 1;
			pbLoading.Visible = false;
			Close();
		}
	}
}
