/*
 * Hosts the app's screens as a stack of views inside ViewContainer, with overlays on top for the
 * busy screen, the EFTPOS prompt and message boxes. Show pushes a view and CloseView pops one;
 * both re-apply the keyboard padding and hide the dialog views that are now covered. The touch
 * keyboard is shown and hidden through one shared timer, so only the last request made within half
 * a second takes effect. Window size, position and full-screen mode are read from WindowsSettings
 * in the constructor and written back on Closing. Once the window has loaded, it refreshes the
 * theme, pushes the first view, starts the backup service and then raises FinishedLoading.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Threading;
using ZenbeNia.Public.AppLogic;
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.Hardware;
using ZenbeNia.Public.AppLogic.Platform;
using ZenbeNia.Public.AppLogic.State;
using ZenbeNia.Public.AppLogic.ViewController;
using ZenbeNia.Windows.Controls;
using ZenbeNia.Windows.Platform;
using ZenbeNia.Windows.Views;
using MessageBox = ZenbeNia.Windows.Controls.MessageBox;
using MessageBoxButton = ZenbeNia.Public.AppLogic.Platform.MessageBoxButton;

namespace ZenbeNia.Windows
{
	/// <summary>
	/// Interaction logic for MainWindow.xaml
	/// </summary>
	public partial class MainWindow : Window
	{
		/// <summary>
		/// Static handle to the window, assigned during construction; it stays null until the first
		/// MainWindow is built.
		/// </summary>
		internal static MainWindow Current { get; private set; }
		/// <summary>
		/// Raised at the end of the Loaded handler, after the first view has been pushed, so a
		/// listener can reveal a window that already has content.
		/// </summary>
		public event EventHandler FinishedLoading;

		/// <summary>
		/// Views in push order; the last entry is the current view.
		/// </summary>
		private readonly List<View> _viewStack = new List<View>();
		/// <summary>
		/// Non-null only while a delayed keyboard action is pending; replacing it cancels the
		/// pending action.
		/// </summary>
		private DispatcherTimer _keyboardTimer;

		public MainWindow()
		{
			// The lambda reads EftposPromptControl only when it is resolved, which happens after
			// InitializeComponent has created the control.
			IoC.Register<IEftposPrompt>(() => EftposPromptControl);

			InitializeComponent();

			// Starts with the busy overlay and Cancel button hidden and no cancel source held.
			HideBusy();
			RestoreWindowSize();
			UpdateFullScreen();
			// The hide is delayed by 500 ms and only acts if the keyboard is visible, so a
			// ShowKeyboard made early in startup can still replace it.
			HideKeyboard();

			Current = this;

			Loaded += delegate
			{
				ThemeManager.RefreshTheme();
				App.CurrentWindowsApp.PushFirstView();
				BackupService.Instance.Start();

				FinishedLoading?.Invoke(this, EventArgs.Empty);
			};

			Closing += delegate(object s, CancelEventArgs e) { SaveWindowSize(); };
			Closed += MainWindow_Closed;
		}

		private void MainWindow_Closed(object sender, EventArgs e)
		{
			BackupService.Instance.Stop();

			IoC.Resolve<IStateManager>().AppWillClose();
			ZenbeNia.Windows.Views.CustomerDisplay.CustomerDisplayWindow.AppWillClose();
		}

		/// <summary>
		/// A maximized or minimized window's Width and Left do not give its normal rectangle, so
		/// RestoreBounds is saved instead; the int casts truncate, turning 899.6 into 899.
		/// </summary>
		private void SaveWindowSize()
		{
			if (WindowState == WindowState.Maximized || WindowState == WindowState.Minimized)
			{
				WindowsSettings.Settings.Save("Size_WindowWidth", (int)RestoreBounds.Width);
				WindowsSettings.Settings.Save("Size_WindowHeight", (int)RestoreBounds.Height);
				WindowsSettings.Settings.Save("Size_WindowLeft", (int)RestoreBounds.Left);
				WindowsSettings.Settings.Save("Size_WindowTop", (int)RestoreBounds.Top);
				WindowsSettings.Settings.Save("Size_WindowMaximized", true);
			}
			else
			{
				WindowsSettings.Settings.Save("Size_WindowWidth", (int)Width);
				WindowsSettings.Settings.Save("Size_WindowHeight", (int)Height);
				WindowsSettings.Settings.Save("Size_WindowLeft", (int)Left);
				WindowsSettings.Settings.Save("Size_WindowTop", (int)Top);
				WindowsSettings.Settings.Save("Size_WindowMaximized", false);
			}
		}

		/// <summary>
		/// The full-screen flag wins; otherwise the saved bounds are used only when all four exist,
		/// and a first run falls back to a 900x700 centred window that starts maximized, so
		/// un-maximizing gives that size.
		/// </summary>
		private void RestoreWindowSize()
		{
			if (WindowsSettings.Settings.GetBool("Size_FullScreen", false))
			{
				WindowState = WindowState.Maximized;
				WindowStyle = WindowStyle.None;
				ResizeMode = ResizeMode.NoResize;
			}
			else
			{
				WindowState = WindowState.Normal;
				WindowStyle = WindowStyle.SingleBorderWindow;
				ResizeMode = ResizeMode.CanResize;

				// -1 marks a missing value, so a stored value of exactly -1, such as Left at -1,
				// also sends the window to the defaults.
				if (WindowsSettings.Settings.GetInt("Size_WindowHeight", -1) != -1 &&
				    WindowsSettings.Settings.GetInt("Size_WindowWidth", -1) != -1 &&
				    WindowsSettings.Settings.GetInt("Size_WindowLeft", -1) != -1 &&
				    WindowsSettings.Settings.GetInt("Size_WindowTop", -1) != -1)
				{
					WindowStartupLocation = WindowStartupLocation.Manual;
					Width = WindowsSettings.Settings.GetInt("Size_WindowWidth", 0);
					Height = WindowsSettings.Settings.GetInt("Size_WindowHeight", 0);
					Left = WindowsSettings.Settings.GetInt("Size_WindowLeft", 0);
					Top = WindowsSettings.Settings.GetInt("Size_WindowTop", 0);

					// Maximizing after the bounds are set makes those bounds the restore
					// rectangle.
					if (WindowsSettings.Settings.GetBool("Size_WindowMaximized", false))
					{
						WindowState = WindowState.Maximized;
					}
				}
				else
				{
					Width = 900;
					Height = 700;
					WindowStartupLocation = WindowStartupLocation.CenterScreen;
					WindowState = WindowState.Maximized;
				}
			}
		}

        /// <summary>
        /// Pushes a view: the old top is told it will hide, the new view gets its controller and
        /// enters both the stack and the container, then receives focus and padding, and the views
        /// below are hidden.
        /// </summary>
        internal void Show(View view, ViewControllerBase viewController)
        {
            if (_viewStack.Any())
            {
                _viewStack.Last().WillHide();
            }
            
            view.HorizontalAlignment = HorizontalAlignment.Stretch;
            view.VerticalAlignment = VerticalAlignment.Stretch;

            view.SetController(viewController);
            _viewStack.Add(view);
            ViewContainer.Children.Add(view);

            // Runs after the push so the padding lands on the new top view.
            UpdateKeyboardPadding();

            // Focus() fails on a non-focusable element, so focusability is switched on just for
            // the call and then put back.
            var focusable = view.Focusable;
            view.Focusable = true;
            view.Focus();
            view.Focusable = focusable;

            view.Visibility = Visibility.Visible;

            HideAllBut();
        }

		/// <summary>
		/// The KeyboardMargin resource always follows the keyboard, while only the top view gets
		/// matching bottom padding; e.g. with a 300-pixel keyboard container the top view gets
		/// Thickness(0,0,0,300).
		/// </summary>
		private void UpdateKeyboardPadding()
		{
			// The keyboard always affects the padding of the application
			if (Keyboard.IsVisible)
			{
				Application.Current.Resources["KeyboardMargin"] = new Thickness(0, 0, 0, KeyboardContainer.ActualHeight);
			}
			else
			{
				Application.Current.Resources["KeyboardMargin"] = new Thickness(0, 0, 0, 0);
			}

			if (!_viewStack.Any()) return;

			// The keyboard only affects individual views depending on the type of view (sales view doesn't get any padding)
			var view = _viewStack.Last();
			// A SalesView is neither padded nor cleared, so its padding keeps whatever value it
			// already has.
			if (view is SalesView) return;
			else if (Keyboard.IsVisible) view.Padding = new Thickness(0, 0, 0, KeyboardContainer.ActualHeight);
			else view.Padding = new Thickness(0, 0, 0, 0);
		}

		/// <summary>
		/// Overlays a dialog without pushing it onto _viewStack, so CurrentView, padding and
		/// HideAllBut ignore it; because it sits in ViewContainer it still counts for IsTop until
		/// CloseRequested removes it.
		/// </summary>
		public void ShowTemporaryView(DialogView view)
		{
			view.HorizontalAlignment = HorizontalAlignment.Stretch;
			view.VerticalAlignment = VerticalAlignment.Stretch;

			ViewContainer.Children.Add(view);

			var focusable = view.Focusable;
			view.Focusable = true;
			view.Focus();
			view.Focusable = focusable;

			view.Visibility = Visibility.Visible;

			view.CloseRequested += delegate { ViewContainer.Children.Remove(view); };
		}

		/// <summary>
		/// Hides every DialogView below the top of the stack, while non-dialog views keep their
		/// visibility; it never makes the top view visible itself, so callers do that.
		/// </summary>
		private void HideAllBut()
		{
			// If we have 0 or 1 elements, we don't care
			if (_viewStack.Count < 2) return;

			// Grab all items and remove the last.
			var views = new List<View>(_viewStack);
			views.Remove(views.Last());

			// Run through all the remaining views in the stack, hiding the dialog views
			foreach (var view in views)
			{
				var dialogView = view as DialogView; // We are assuming all views are dialog or subclasses of dialog
				if (dialogView != null) dialogView.Visibility = Visibility.Hidden;
			}
		}
		
		/// <summary>
		/// Throws when the stack is empty, because Last() has no element to return.
		/// </summary>
		internal View CurrentView => _viewStack.Last();

		public bool KeyboardShown
		{
			// Checks only the keyboard's own Visibility, whereas UpdateKeyboardPadding uses
			// IsVisible, which is also false when an ancestor is hidden.
			get { return Keyboard.Visibility == Visibility.Visible; }
		}

		/// <summary>
		/// The setter persists the new value and then applies it to the window straight away.
		/// </summary>
		public bool FullScreen
		{
			get
			{
				return WindowsSettings.FullScreen;
			}
			set
			{
				WindowsSettings.FullScreen = value;
				UpdateFullScreen();
			}
		}

		/// <summary>
		/// Changes the window only when the setting and the actual state disagree; leaving full
		/// screen always goes to a Normal bordered window.
		/// </summary>
		private void UpdateFullScreen()
		{
			if (FullScreen && !IsFullScreen)
			{
				// CHANGE EXISTING OFF TO FULLSCREEN
				WindowStyle = WindowStyle.None;
				WindowState = WindowState.Maximized;
				ResizeMode = ResizeMode.NoResize;
			}
			else if (!FullScreen && IsFullScreen)
			{
				// CHANGE EXISTING FROM FULLSCREEN TO OFF
				WindowStyle = WindowStyle.SingleBorderWindow;
				WindowState = WindowState.Normal;
				ResizeMode = ResizeMode.CanResize;
			}
		}

		/// <summary>
		/// All three properties must match; a maximized borderless window that is still resizable
		/// counts as not full screen.
		/// </summary>
		private bool IsFullScreen
		{
			get
			{
				return WindowState == WindowState.Maximized &&
				       WindowStyle == WindowStyle.None &&
				       ResizeMode == ResizeMode.NoResize;
			}
		}

		/// <summary>
		/// Pops a view: the stack is updated and the view beneath is shown first, then the closing
		/// view runs its close sequence. The view must not be the only one left, because
		/// CurrentView needs a remaining entry.
		/// </summary>
		public void CloseView(View view)
		{
			var closeableView = view as IAsyncCloseView;

			_viewStack.Remove(view);
			CurrentView.RaiseShowOnController();
			CurrentView.Visibility = Visibility.Visible;

			HideAllBut();

			// Removal from the container and ViewClosed wait for View.Close's callback, which lets
			// the closing view finish before it leaves the tree.
			Action onComplete = () =>
			{
				view.Close(() =>
				{
					ViewContainer.Children.Remove(view);
					view.ViewClosed();
				});
			};

			// An IAsyncCloseView finishes its own asynchronous close before the common close
			// sequence starts.
			if (closeableView != null) closeableView.Close(onComplete);
			else onComplete();

			// Re-applies the padding to the view that is now on top.
			UpdateKeyboardPadding();
		}

		/// <summary>
		/// Closes every view on the stack, oldest first and without animation, leaving the stack
		/// empty for a new first view.
		/// </summary>
		internal void CloseAllViews()
		{
			foreach (var view in _viewStack.ToList())
			{
				ViewContainer.Children.Remove(view);
				view.ViewClosed();
			}
			_viewStack.Clear();
		}

		/// <summary>
		/// Does nothing when the touch-screen keyboard setting is off. When the keyboard is already
		/// visible it only switches layout and leaves the padding as it is.
		/// </summary>
		internal void ShowKeyboard(TextBoxKeyboard? keyboard)
		{
			if (!WindowsSettings.TouchScreenKeyboard) return;
			DoDelayedKeyboardAction(() =>
			{
				if (Keyboard.Visibility == Visibility.Visible)
				{
					Keyboard.UpdateLayout(keyboard);
					return;
				}

				Keyboard.Show(keyboard);
				UpdateKeyboardPadding();
			});
		}

		/// <summary>
		/// Setting the field to null is the signal the pending tick handler checks before running
		/// its action.
		/// </summary>
		private void StopKeyboardTimer()
		{
			if (_keyboardTimer != null) _keyboardTimer.Stop();
			_keyboardTimer = null;
		}

		/// <summary>
		/// Because this is delayed, a ShowKeyboard within 500 ms replaces it: hide at 0 ms and show
		/// at 100 ms leaves only the show, which runs at 600 ms, so the keyboard never flickers.
		/// </summary>
		internal void HideKeyboard()
		{
			DoDelayedKeyboardAction(() =>
			{
				if (Keyboard.Visibility != Visibility.Visible) return;
				HideKeyboardNow();
			});
		}

		/// <summary>
		/// Hides at once without stopping the timer, so a pending delayed show still runs
		/// afterwards.
		/// </summary>
		internal void HideKeyboardNow()
		{
			Keyboard.Visibility = Visibility.Collapsed;
			UpdateKeyboardPadding();
		}

		private void Keyboard_DismissRequested(object sender, EventArgs e)
		{
			HideKeyboard();
		}

		/// <summary>
		/// Keyboard debounce: each call cancels the pending action and schedules its own action 500
		/// ms later on this window's dispatcher.
		/// </summary>
		private void DoDelayedKeyboardAction(Action action)
		{
			StopKeyboardTimer();
			_keyboardTimer = new DispatcherTimer(TimeSpan.FromMilliseconds(500), DispatcherPriority.Normal, (o, oo)=>
			{
				// A tick that arrives after the timer was stopped or replaced is ignored.
				if (_keyboardTimer == null) return;
				StopKeyboardTimer();
				action();
			}, Dispatcher);
			_keyboardTimer.Start();
		}

		/// <summary>
		/// Shows the spinner without text; the Cancel button's visibility is left unchanged.
		/// </summary>
		public void ShowBusy()
		{
			BusyContainer.SetVisibility(true);
			BusyMessage.SetVisibility(false);
		}

		public void ShowBusyMessage(string message)
		{
			BusyContainer.SetVisibility(true);
			BusyMessage.SetVisibility(true);
			BusyMessage.Text = message;
		}

		/// <summary>
		/// The busy message with a Cancel button that cancels the given source (the caller owns
		/// it); the button goes with the busy screen.
		/// </summary>
		public void ShowBusyMessageWithCancel(string message, System.Threading.CancellationTokenSource cts)
		{
			ShowBusyMessage(message);
			_busyCts = cts;
			// With a null source no Cancel button is shown, and a click would do nothing anyway.
			BusyCancel.SetVisibility(cts != null);
		}

		private System.Threading.CancellationTokenSource _busyCts;

		/// <summary>
		/// Only signals cancellation; the busy screen stays up until the caller calls HideBusy.
		/// </summary>
		private void BusyCancel_Click(object sender, RoutedEventArgs e) => _busyCts?.Cancel();

		/// <summary>
		/// Drops the reference without disposing the source, which belongs to the caller.
		/// </summary>
		public void HideBusy()
		{
			BusyContainer.SetVisibility(false);
			BusyCancel.SetVisibility(false);
			_busyCts = null;
		}

		/// <summary>
		/// Raised once when a message box is added to RootGrid and once when it is removed.
		/// </summary>
		public event EventHandler RootChildrenChanged;
        /// <summary>
        /// Touches RootGrid directly with no dispatcher hop, so it has to be called on the UI
        /// thread.
        /// </summary>
        internal async Task<bool> ShowMessageBox(string title, string message)
        {
            var msgbox = new MessageBox();
            RootGrid.Children.Add(msgbox);
            RootChildrenChanged?.Invoke(this, EventArgs.Empty);
            var result = await msgbox.Show(title, message);
            RootGrid.Children.Remove(msgbox);
            RootChildrenChanged?.Invoke(this, EventArgs.Empty);
            return result;
        }

        internal async Task<MessageBoxButton> ShowMessageBox(string title, string message, string button1, string button2,
		MessageBoxButtonStyle? button1Style = null, MessageBoxButtonStyle? button2Style = null, ButtonIcon? button2Icon = null)
        {
            // Dispatcher.Invoke returns at the first await inside the async lambda, so the button
            // choice is passed back through the TaskCompletionSource instead.
            var tsc = new TaskCompletionSource<MessageBoxButton>();
            Dispatcher.Invoke(new Action(async () =>
            {
                var msgbox = new MessageBox();
                RootGrid.Children.Add(msgbox);
                RootChildrenChanged?.Invoke(this, EventArgs.Empty);
                var result = await msgbox.Show(title, message, button1, button2, button1Style, button2Style, button2Icon);
                RootGrid.Children.Remove(msgbox);
                RootChildrenChanged?.Invoke(this, EventArgs.Empty);
                tsc.TrySetResult(result);
            }));
            return await tsc.Task;
        }

        /// <summary>
        /// Three-button form of the same pattern: the box is built on the dispatcher and the result
        /// comes back through the TaskCompletionSource.
        /// </summary>
        internal async Task<MessageBoxButton> ShowMessageBox(string title, string message, string button1, string button2, string button3, MessageBoxButtonStyle? button1Style = null, MessageBoxButtonStyle? button2Style= null, MessageBoxButtonStyle? button3Style= null)
        {
            var tsc = new TaskCompletionSource<MessageBoxButton>();
            Dispatcher.Invoke(new Action(async () =>
            {
                var msgbox = new MessageBox();
                RootGrid.Children.Add(msgbox);
                RootChildrenChanged?.Invoke(this, EventArgs.Empty);
                var result = await msgbox.Show(title, message, button1, button2, button3, button1Style, button2Style, button3Style);
                RootGrid.Children.Remove(msgbox);
                RootChildrenChanged?.Invoke(this, EventArgs.Empty);
                tsc.TrySetResult(result);
            }));
            return await tsc.Task;
        }

        /// <summary>
        /// Compares the element with the topmost entry in GetAllViews, which also covers overlays
        /// and temporary dialogs; e.g. an open message box makes IsTop(CurrentView) false.
        /// </summary>
        internal bool IsTop(FrameworkElement frameworkElement)
        {
            return GetAllViews().Last() == frameworkElement;
        }

        /// <summary>
        /// Order defines stacking: container children first, then the visible busy screen and
        /// EFTPOS prompt, then message boxes, so a later entry counts as higher.
        /// </summary>
        private List<FrameworkElement> GetAllViews()
        {
            var views = ViewContainer.Children.OfType<FrameworkElement>().ToList();
            if (BusyContainer.Visibility == Visibility.Visible) views.Add(BusyContainer);
            if (EftposPromptControl.Visibility == Visibility.Visible) views.Add(EftposPromptControl);
            views.AddRange(RootGrid.Children.OfType<MessageBox>());
            return views;
        }
	}
}
