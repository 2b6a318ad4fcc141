/*
 * Shows an error dialog over the main window from any thread. It reuses the base delete dialog
 * with the delete button hidden and one confirm button shown. Calls made off the UI thread are
 * queued on the dispatcher and return at once. The optional callback runs only when the confirm
 * button is clicked.
 */
using System;
using System.Windows;

namespace ZenbeNia
{
	public class ErrorMessageBox : DeleteMessageBox
	{
		private Action _done;
		#region -----  Public Methods  -----
		/// <summary>
		/// The editors' name of ShowAsync: the message shows over the screen while the caller goes on.
		/// </summary>
		internal static void Show(string message) => ShowAsync(message);

		internal static void ShowAsync(string message, Action done = null)
		{
			ShowAsync("Error", message, done);
		}

		internal static void ShowAsync(string title, string message, Action done = null)
		{
			// Off the UI thread, the call is queued with BeginInvoke, so the caller does not wait.
			// The delegate's signature matches this three-argument overload.
			if (!MainWindow.Current.Dispatcher.CheckAccess())
			{
				MainWindow.Current.Dispatcher.BeginInvoke(
				new ShowInfoMessageHandler(ShowAsync),
				title,
				message,
				done);
				return;
			}
			ErrorMessageBox messageBox = new();
			MainWindow.Current.AddControlToRoot(messageBox);
			messageBox.ShowErrorAsync(title, message, "Ok", done);
		}
		#endregion //  Public Methods  

		private void ShowErrorAsync(string title, string message, string confirmButton, Action done)
		{
			// Stored so that BtnKeep_Click can run it once the user confirms.
			_done = done;
			txtDeleteTitle.Text = title;
			txtDeleteMessage.Text = message;
			btnKeep.Tag = Application.Current.Resources["Tick"];
			btnKeep.Content = confirmButton;
			btnDelete.Visibility = Visibility.Collapsed;
			Icon = Application.Current.Resources["Warning"];
			PreserveFocus();
			VisualHelpers.Fade(this);
			TouchKeyboard.Focus(btnKeep);
		}

		/// <summary>
		/// ShowErrorAsync collapses the delete button, so the user cannot click it here. If it
		/// runs, it closes the box without running the callback.
		/// </summary>
		protected override void BtnDelete_Click(object sender, RoutedEventArgs e)
		{
			MainWindow.Current.RemoveControlFromRoot(this);
			RestoreFocus();
		}

		protected override void BtnKeep_Click(object sender, RoutedEventArgs e)
		{
			_done?.Invoke();
			MainWindow.Current.RemoveControlFromRoot(this);
			RestoreFocus();
		}
		#region ----- Delegates  -----
		private delegate void ShowInfoMessageHandler(string title, string message, Action done = null);
		#endregion //  Delegates  
	}
}
