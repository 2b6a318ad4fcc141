using System;
using System.Collections.Generic;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows;
using System.Linq;
using ZenbeNia.Api;
using ZenbeNia.Controls;
using ZenbeNia.Controls.Eftpos;
using ZenbeNia.Controls.General;
using ZenbeNia.Helpers;
using ZenbeNia.Hardware;
using ZenbeNia.Hardware.BarcodeScanner;
using ZenbeNia.Hardware.Scales;
using ZenbeNia.Properties;
using Settings = ZenbeNia.Properties.Settings;
using ZenbeNia.Legacy.BusinessLogic;
using ZenbeNia.Legacy.BusinessLogic.Ecommerce;
using ZenbeNia.Legacy.BusinessLogic.Logging;
using ZenbeNia.Legacy.BusinessLogic.Settings;
using ZenbeNia.Legacy.BusinessLogic.Staff;
using TheArtOfDev.HtmlRenderer.WinForms.Adapters;


namespace ZenbeNia {
	public partial class MainWindow {

		public static MainWindow Current {get; private set;}

		public static ModernDashboard ModernDashboardInstance {
			get { return Current.ModernDashboard; }
		}

		public static LoginWindow LoginScreen {
			get { return Current.ucLoginWindow; }
		}

		public static SalesScreen SalesScreen {
			get { return Current.ucSalesScreen; }
		}

		public static SetupScreen SetupScreen {
			get { return Current.ucSetupScreen; }
		}

		public static HardwareSetup HardwareSetupScreen {
			get { return Current.ucHardwareSetup; }
		}

		/// <summary>The appointment calendar last shown; its appointment dialogs read the access key and staff from it.</summary>
		public static Calendar Calendar { get; internal set; }

		private Boolean _runSbCompletedCode;
		private UserControl _lastScreen;
		private UserControl _showScreen;
		private System.Windows.Forms.MethodInvoker _runMethodAfterFinishStoryboard;

		public MainWindow() {
			Current = this;
			InitializeComponent();

			// Setup window size and state
			if (Settings.Default.FullScreen) {
				WindowState = WindowState.Maximized;					// Maximize screen
				WindowStyle = WindowStyle.None;								// Hide windows bar
				ResizeMode = ResizeMode.NoResize;							// Lock in maximized
			} else {
				WindowState = WindowState.Normal;							// Not Maximized
				WindowStyle = WindowStyle.SingleBorderWindow;	// Show windows bar
				ResizeMode = ResizeMode.CanResize;						// Allow resizing

				// Restore Bounds
				if ((Settings.Default.WindowHeight != -1) && (Settings.Default.WindowWidth != -1) && (Settings.Default.WindowLeft != -1) && (Settings.Default.WindowTop != -1)) {
					WindowStartupLocation = WindowStartupLocation.Manual;						// Don't center screen
					Width = Settings.Default.WindowWidth;														// Restore Width
					Height = Settings.Default.WindowHeight;													// Restore Height

					Left = Settings.Default.WindowLeft;															// Restore Left
					Top = Settings.Default.WindowTop;																// Restore Top

					// Maximize if chosen
					if (Settings.Default.WindowMaximized) {
						WindowState = WindowState.Maximized;													// Restore to maximized
					}
				} else {
					// Nothing saved, use default
					Width = SystemParameters.VirtualScreenWidth;								// x
					Height = SystemParameters.VirtualScreenHeight;							// y

					WindowStartupLocation = WindowStartupLocation.CenterScreen;	// Center Screen
					WindowState = WindowState.Maximized;												// Maximize screen
				}
			}

			if (Settings.Default.HideCursor) {
				VisualHelpers.DisableAllTooltips(this);
			}

			// Load customer display (external)
			CustomerDisplay.Reload();

			// Environment.Exit ends the process even if foreground threads or hardware managers
			// are still running after Shutdown.
			Closed += (s, e) => {
				// Exit the login screen (if open)
				LoginScreen.Close();

				// Shutdown and close any remaining windows
				Application.Current.Shutdown();
				Environment.Exit(0);
			};

			// Runs before Closed. The window bounds are saved here while RestoreBounds is still
			// valid.
			Closing += (s, e) => {
				// Save sales screen state
				if (SalesScreen.IsVisible) {
					SalesScreenState.Save();
				}

				// Save Window Bounds if we aren't in full screen
				if (WindowState == WindowState.Maximized) {
					// Save original (restored) bounds
					Settings.Default.WindowWidth = RestoreBounds.Width;					// Restore Width
					Settings.Default.WindowHeight = RestoreBounds.Height;				// Restore Height
					Settings.Default.WindowLeft = RestoreBounds.Left;						// Restore Left
					Settings.Default.WindowTop = RestoreBounds.Top;							// Restore Top
					Settings.Default.WindowMaximized = true;										// Window maximized
				} else if (WindowState == WindowState.Minimized) {
					Settings.Default.WindowWidth = RestoreBounds.Width;					// Restore Width
					Settings.Default.WindowHeight = RestoreBounds.Height;				// Restore Height
					Settings.Default.WindowLeft = RestoreBounds.Left;						// Restore Left
					Settings.Default.WindowTop = RestoreBounds.Top;							// Restore Top
					Settings.Default.WindowMaximized = true;
				} else {
					// Normal bounds
					Settings.Default.WindowWidth = Width;												// Restore Width
					Settings.Default.WindowHeight = Height;											// Restore Height
					Settings.Default.WindowLeft = Left;													// Restore Left
					Settings.Default.WindowTop = Top;														// Restore Top
					Settings.Default.WindowMaximized = false;										// Window not maximized
				}

				// Dispose of WV2 from ModernDashboard control
				((System.Windows.Interop.HwndHost)ModernDashboard.wv2Dashboard).Dispose();
			};

			Loaded += (s, e) => {
				// Get current scaling factor based on device DPI
				FontAdapter.DisplayHackScalingFactor = 1 / PresentationSource.FromVisual(this).CompositionTarget.TransformToDevice.M11;

				// Create scale manager
				ScalesManager.EnsureCreated();

				// Create barcode scanner manager
				BarcodeScannerManager.EnsureCreated();
			};

			// Setup Order cancelling check
			EcommerceOrderSyncTimer.Start();

			// Pre-create the sales screen so it boots a bit faster
			SalesScreen.Create();

			// Set initial state for all screens to invisible
			SetupScreen.Visibility = Visibility.Collapsed;
			SalesScreen.Visibility = Visibility.Collapsed;
			ModernDashboard.Visibility = Visibility.Collapsed;

			// Shows either the setup or login wizard
			if (string.IsNullOrEmpty(LocalSettings.Values.AccountId) || string.IsNullOrEmpty(LocalSettings.Values.Store) || string.IsNullOrEmpty(LocalSettings.Values.ProfileAccessKey)) {
				ShowSetupScreen();
			} else {
				// Recorded so the first ShowScreen fade has a screen to fade out from.
				_lastScreen = LoginScreen;
				LoginScreen.Visibility = Visibility.Visible;
				LoginScreen.Show();
			}

			// Setup UiThread actions
			UiThread.InvokeAsync = UiThread_InvokeAsync;

			// Support Screen
			laSupport.Stop(Visibility.Hidden); // Temporary hiding of spinning
			wbSupport.Navigating += wbSupport_Navigating;
			wbSupport.LoadCompleted += wbSupport_LoadCompleted;
			wbSupport.Navigated += wbSupport_Navigated;

			Show();
			Activate();

			// Register dummy click events for auto login management
			EventManager.RegisterClassHandler(typeof(Button), System.Windows.Controls.Primitives.ButtonBase.ClickEvent, new RoutedEventHandler(AnyButton_Click));
			EventManager.RegisterClassHandler(typeof(TextBox), KeyDownEvent, new RoutedEventHandler(AnyButton_Click));

			// Auto State Manager Hooks
			AutoStateManager.SwitchStaff += AutoStateManager_SwitchStaff;
			AutoStateManager.SignOutStaff += AutoStateManager_SignOutStaff;
		}

		/// <summary>
		/// The HID scanner needs the window handle, and that handle only exists from this point on.
		/// </summary>
		protected override void OnSourceInitialized(EventArgs e) {
			// Setup keyboard device collection
			HidBarcodeScannerManager.Initialize(this);

			base.OnSourceInitialized(e);
		}

		/// <summary>
		/// Can be raised off the UI thread, so all of the work is marshalled onto the dispatcher.
		/// The sales screen is closed first, then any matching sessions are signed out in the
		/// background and the login screen shows the remaining active sessions.
		/// </summary>
		private void AutoStateManager_SignOutStaff(int[] staffIds) {
			Dispatcher.BeginInvoke((Action)(() => {
				// Close sales screen if staff match
				if (staffIds.Any(id => id == SalesScreen.StaffId) && SalesScreen.IsVisible)
					SalesScreen.Close(true);

				// Find open sessions
				var sessions = staffIds.Select(ActiveSessions.Get).Where(s => s != null).ToArray();
				// If none of the given staff has an open session, there is nothing to sign out and
				// no dialog is shown.
				if (!sessions.Any())
					return;

				// Sign out staff on a background thread async, then go to other screen
				new AsyncActionDialog {
					ActionMessage = "Signing Out Staff",
					Action = () => {
						// A failed logout call is logged and then ignored, so the local sessions
						// below are still finished and the till does not stay signed in.
						try {
							// Sign out API (only if they have a password)
							foreach (var session in sessions)
								if (!string.IsNullOrEmpty(session.AccessKey))
									StaffApiFunctions.LogOut(session.AccessKey, session.UserId, false);
						} catch (Exception ex) {
							Log.Exception("Auto sign out error", ex);
						}

						// Cleanup session manager
						foreach (var session in sessions)
							ActiveSessions.Finish(session.UserId);
					},
					ActionSuccess = LoginScreen.ShowActiveSessions,
					ActionFailure = ex => LoginScreen.ShowActiveSessions(),
					ShowFailureMessage = false
				}.Act();
			}));
		}

		private void AutoStateManager_SwitchStaff(int[] staffIds) {
			Dispatcher.BeginInvoke((Action)(() => {
				// Close sales screen if staff match
				if (staffIds.Any(id => id == SalesScreen.StaffId) && SalesScreen.IsVisible)
					SalesScreen.Close(true);
			}));
		}

		private void AnyButton_Click(object sender, RoutedEventArgs e) {
			// User clicked a button, reset the auto logout timer
			if (SalesScreen.StaffId.HasValue)
				AutoStateManager.ActionPerformed(SalesScreen.StaffId.Value);
		}

		private void UiThread_InvokeAsync(string message, string failmessage, Action act, Action done, string cancelButton = null) {
			// Show busy screen and perform the action in the background
			var asyncDialog = new AsyncActionDialog();
			asyncDialog.Action = act;
			asyncDialog.ActionMessage = message;
			asyncDialog.FailureMessage = failmessage;
			asyncDialog.ActionSuccess = done;

			if (!string.IsNullOrEmpty(cancelButton))
				asyncDialog.CancelButton = cancelButton;

			asyncDialog.Act();
		}

		#region Find Visual Children Methods

		/// <summary>
		/// Depth-first walk of the visual tree that yields every descendant of type T, visiting
		/// children before siblings. A null root yields nothing.
		/// </summary>
		public static IEnumerable<T> FindVisualChildren<T>(DependencyObject depObj) where T : DependencyObject {
			if (depObj != null) {
				for (int i = 0; i < VisualTreeHelper.GetChildrenCount(depObj); i++) {
					var child = VisualTreeHelper.GetChild(depObj, i);
					if (child != null && child is T) {
						yield return (T)child;
					}

					foreach (var childOfChild in FindVisualChildren<T>(child))
						yield return childOfChild;
				}
			}
		}

		#endregion

		#region Support Screen

		private void wbSupport_Navigated(object sender, System.Windows.Navigation.NavigationEventArgs e) {
			btnSupportGoBack.IsEnabled = wbSupport.CanGoBack;
			btnSupportGoForward.IsEnabled = wbSupport.CanGoForward;
		}

		private void wbSupport_LoadCompleted(object sender, System.Windows.Navigation.NavigationEventArgs e) {
			laSupport.Stop(Visibility.Hidden); // Temporary hiding of spinning

			// Update buttons
			btnSupportGoBack.IsEnabled = wbSupport.CanGoBack;
			btnSupportGoForward.IsEnabled = wbSupport.CanGoForward;
		}

		void wbSupport_Navigating(object sender, System.Windows.Navigation.NavigatingCancelEventArgs e) {
			// Check for remote support url
			if (e.Uri.AbsoluteUri.EndsWith("/remotesupport")) {
				ucSupport.Visibility = Visibility.Collapsed;
				laSupport.Stop(Visibility.Hidden);
				e.Cancel = true;
				Support.StartRemoteSupport();
				return;
			}

			// Normal page navigation
			laSupport.Play(true);

			// Update buttons
			btnSupportGoBack.IsEnabled = wbSupport.CanGoBack;
			btnSupportGoForward.IsEnabled = wbSupport.CanGoForward;
		}

		#endregion

		#region Screen Change Methods

		/// <summary>
		/// Can be called from any thread and re-posts itself to the UI thread when needed.
		/// </summary>
		internal static void ShowLoginScreen() {
			if (!Current.Dispatcher.CheckAccess()) {
				Current.Dispatcher.BeginInvoke((Action)ShowLoginScreen);
				return;
			}

			// Dialogs opened over the sales screen are closed before leaving it, so none are left
			// behind on the login screen.
			SalesScreen.CloseOpenDialogs();
			Current.ShowScreen(LoginScreen, LoginScreen.Show);
			Current.Activate();
		}

		internal static void ShowAdminScreen(string accessKey, int? staffID) {
			Current.ShowScreen(ModernDashboardInstance);
			ModernDashboardInstance.Show(accessKey, staffID);
			Current.Activate();
		}

		internal static void ShowSalesScreen(string accessKey, int? staffId, string fullName) {
			Current.ShowScreen(SalesScreen);
			SalesScreen.Show(accessKey, staffId, fullName, true);
			Current.Activate();
		}

		/// <summary>
		/// Adding the same control twice is ignored. The z-index places it above the screens but
		/// below the account-disabled overlay.
		/// </summary>
		public void AddControlToRoot(Control control) {
			if (MainWindowRoot.Children.Contains(control))
				return;

			MainWindowRoot.Children.Add(control);
			Panel.SetZIndex(control, 999999997);
		}

		/// <summary>
		/// A dialog that is already present is ignored. With autoRemove set, the dialog takes
		/// itself out of the root when it closes.
		/// </summary>
		public void AddAsyncDialog(AsyncDialog dialog, bool autoRemove = true) {
			if (MainWindowRoot.Children.Contains(dialog))
				return;

			// Add auto removal incase the enabled value is not set to false
			if (autoRemove) {
				dialog.Closed += (s, e) => {
					if (MainWindowRoot.Children.Contains(dialog))
						MainWindowRoot.Children.Remove(dialog);
				};
			}

			MainWindowRoot.Children.Add(dialog);
			Panel.SetZIndex(dialog, 999999997);
		}

		/// <summary>
		/// Brings a dialog over the screens: an AsyncDialog stays until it closes; an IShowable control is shown
		/// until its Show returns.
		/// </summary>
		public void Show(AsyncDialog dialog) {
			AddAsyncDialog(dialog);
		}

		public void Show(IShowable dialog) {
			AddControlToRoot((Control)dialog);
			dialog.Show();
			RemoveControlFromRoot((Control)dialog);
		}

		public void RemoveControlFromRoot(Control control) {
			MainWindowRoot.Children.Remove(control);
		}

		//Function to show the setup screen
		public static void ShowSetupScreen() {
			// The login screen is treated as the previous screen here because all screens were
			// just collapsed, so the fade starts from it.
			Current._lastScreen = LoginScreen;

			// Hide all screens
			LoginScreen.Visibility = Visibility.Collapsed;
			SalesScreen.Visibility = Visibility.Collapsed;
			ModernDashboardInstance.Visibility = Visibility.Collapsed;

			Current.ShowScreen(SetupScreen, SetupScreen.Show);
		}

		/// <summary>
		/// Fades back to the login screen first and shuts the application down only once the fade
		/// has finished.
		/// </summary>
		public void Close() {
			ShowScreen(LoginScreen, Application.Current.Shutdown);
		}

		private void ShowScreen(UserControl screen, System.Windows.Forms.MethodInvoker runMethodAfterFinishStoryboard = null) {
			_showScreen = screen;
			_runMethodAfterFinishStoryboard = runMethodAfterFinishStoryboard;

			var sb = Resources["FadeControl"] as Storyboard;
			// Completed is attached on every call and removed again in Storyboard_Completed, so
			// each screen change runs the completion handler exactly once.
			sb.Completed += Storyboard_Completed;
			Storyboard.SetTarget(sb.Children[0], screen);
			Storyboard.SetTarget(sb.Children[1], _lastScreen);

			// Seeking to zero restarts the shared storyboard from the beginning when a previous
			// fade has not finished yet.
			sb.Seek(TimeSpan.FromSeconds(0));

			// The incoming screen is made visible at opacity 0 before the fade starts so that it
			// does not flash in at full opacity for a frame.
			_showScreen.Opacity = 0;
			_showScreen.Visibility = Visibility.Visible;

			if (_lastScreen != null) {
				_lastScreen.Opacity = 1;
				_lastScreen.Visibility = Visibility.Visible;
			}

			_runSbCompletedCode = true;

			sb.Begin();
		}

		/// <summary>
		/// Runs when the fade ends. It hides the previous screen, locks the new one at full
		/// opacity, records it as the last screen and then runs the follow-up action that was
		/// passed in.
		/// </summary>
		private void Storyboard_Completed(object sender, EventArgs e) {
			var sb = Resources["FadeControl"] as Storyboard;
			sb.Completed -= Storyboard_Completed;
			sb.Stop();

			//no point running the rest of this code for effect-less invokes
			if (!_runSbCompletedCode)
				return;

			_runSbCompletedCode = false;

			if (_lastScreen != null) {
				_lastScreen.Opacity = 0;
				_lastScreen.Visibility = Visibility.Collapsed;
			}

			_showScreen.Opacity = 1;
			_showScreen.Visibility = Visibility.Visible;
			// The next ShowScreen call fades out from whichever screen is stored here, so this
			// must be set before the follow-up action runs.
			_lastScreen = _showScreen;

			_runMethodAfterFinishStoryboard?.Invoke();
		}
		#endregion

		internal static void ShutDown() {
			LoginScreen.Close();
			Current.Close();
		}

		internal static void ShowHardwareSetup(int tabIndex = 0, Action done = null) {
			HardwareSetupScreen.Show(tabIndex, done);
		}

		public static void ShowSupport() {
			// The on-screen keyboard is shown only when the cursor is hidden, which is the
			// touch-only setup.
			Current.tkSupport.Visibility = Settings.Default.HideCursor.BoolToVisible();
			Current.wbSupport.Navigate("https://vendor.example/support?appmode=true");
			Current.ucSupport.Visibility = Visibility.Visible;
			Current.wbSupport.Focus();
		}

		private void btnCloseSupport_Click(object sender, RoutedEventArgs e) {
			Current.ucSupport.Visibility = Visibility.Collapsed;
			laSupport.Stop(Visibility.Hidden); // Temporary hiding of spinning
		}

		private void btnSupportGoBack_Click(object sender, RoutedEventArgs e) {
			wbSupport.GoBack();
		}

		private void btnSupportGoForward_Click(object sender, RoutedEventArgs e) {
			wbSupport.GoForward();
		}

		/// <summary>
		/// Can be called from any thread. The overlay has the highest z-index and covers every
		/// screen.
		/// </summary>
		internal void ShowAccountDisabledError() {
			if (!Dispatcher.CheckAccess()) {
				Dispatcher.BeginInvoke((Action)(ShowAccountDisabledError));
				return;
			}

			AccountDisabledContainer.Visibility = Visibility.Visible;
		}

		private void ExitButton_Click(object sender, RoutedEventArgs e) {
			Application.Current.Shutdown();
		}

		private void SupportButton_Click(object sender, RoutedEventArgs e) {
			// Opens the contact page in the default browser, then quits the till.
			System.Diagnostics.Process.Start("https://vendor.example/contact/");
			Application.Current.Shutdown();
		}
	}

}
