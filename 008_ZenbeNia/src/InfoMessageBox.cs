/*
 * Shows an information dialog over the main window. It reuses the base delete dialog with the
 * delete button hidden and the confirm button relabelled. Both buttons pass the stored callback to
 * CloseAsync.
 */
using System;
using System.Windows;

namespace ZenbeNia
{
	public class InfoMessageBox : DeleteMessageBox
	{
		private Action _done;
		#region -----  Public Methods  -----
		internal static void ShowAsync(string title, string message, string confirmButton = "Ok", Action done = null)
		{
			// Dispatcher.Invoke blocks the calling thread until the box has been added on the UI
			// thread, but not until the user closes it.
			if (!MainWindow.Current.Dispatcher.CheckAccess())
			{
				MainWindow.Current.Dispatcher.Invoke(
				new ShowInfoMessageHandler(ShowAsync),
				title,
				message,
				confirmButton,
				done);
				return;
			}
			InfoMessageBox messageBox = new();
			MainWindow.Current.AddControlToRoot(messageBox);
			messageBox.DoShowAsync(title, message, confirmButton, done);
		}
		#endregion //  Public Methods  

		private void DoShowAsync(string title, string message, string confirmButton, Action done)
		{
			// Kept so that either click handler can pass it to CloseAsync.
			_done = done;
			txtDeleteTitle.Text = title;
			txtDeleteMessage.Text = message;
			btnKeep.Tag = Application.Current.Resources["Tick"];
			btnKeep.Content = confirmButton;
			// This leaves only the confirm button. Unlike the error box, no warning icon is set.
			btnDelete.Visibility = Visibility.Collapsed;
			PreserveFocus();
			VisualHelpers.Fade(this);
			TouchKeyboard.Focus(btnKeep);
		}

		protected override void BtnDelete_Click(object sender, RoutedEventArgs e)
		{
			CloseAsync(_done);
		}

		protected override void BtnKeep_Click(object sender, RoutedEventArgs e)
		{
			// Disabled so a second click during the fade-out does not run the callback again.
			btnKeep.IsEnabled = false;
			CloseAsync(_done);
		}
		#region ----- Delegates  -----
		private delegate void ShowInfoMessageHandler(string title, string message, string confirmButton = "Ok", Action done = null);
		#endregion //  Delegates  
	}
}
