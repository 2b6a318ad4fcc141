/*
 * Shows one app-wide busy dialog that the user cannot cancel, reusing the same AlertDialog across
 * Show calls until Hide drops it. Both public methods run their work on the current activity's UI
 * thread. Show builds the dialog on first use; after that it refreshes the message and colour and
 * shows the dialog again. Hide dismisses the dialog and clears the reference, so the next Show
 * builds a new one. A key listener closes the dialog after two back-key releases.
 */
using System;
using Android.App;
using Android.Content;
using Android.Views;
using Android.Widget;
using AlertDialog = Android.App.AlertDialog;
using ZenbeNia.Droid.Views.Framework;
using ZenbeNia.Public.AppLogic.Logging;

namespace ZenbeNia.Droid.UI
{
	public static class BusyMessage
	{
		private static readonly ILogger _log = LogManager.Get(typeof(BusyMessage));
		private static AlertDialog _dialog;
		private static View _dialogLayout;
		private static string _message;

		public static void Hide()
		{
			ViewBase.Current.RunOnUiThread(() =>
			{
				try
				{
					if (_dialog != null && _dialog.IsShowing)
					{
						_log.Debug("Hiding");
						_dialog.Dismiss();
					}
					else
					{
						_log.Debug("Not hidden");
					}
				}
				catch (Exception e)
				{
					_log.Exception("Failed to dismiss dialog", e);
				}
				finally
				{
					// Cleared even if Dismiss throws, so a failed dialog is never reused by Show.
					_dialog = null;
				}
			});

		}

		public static void Show(string message)
		{
			ViewBase.Current.RunOnUiThread(() =>
			{
				_log.Debug("Displaying busy message: " + (message ?? string.Empty));
				// The message is stored before UpdateDialog runs, because UpdateDialog reads
				// _message.
				_message = message;

				if (_dialog == null)
				{
					_log.Debug("Creating dialog");
					var builder = new AlertDialog.Builder(ViewBase.Current);
					builder.SetCancelable(false);
					_dialogLayout = ViewBase.Current.LayoutInflater.Inflate(Resource.Layout.usercontrol_busymessage, null);
					builder.SetView(_dialogLayout);
					_dialog = builder.Create();
					_dialog.SetOnKeyListener(new BusyMessagePromptOnKeyListener(_dialog));
					UpdateDialog();
					_dialog.Show();
					// Runs after Show because the dialog's window is only set up once it is shown.
					ViewBase.HideSystemUi(_dialog.Window);
				}
				else
				{
					UpdateDialog();
					_dialog.Show();
					ViewBase.HideSystemUi(_dialog.Window);
				}
			});
		}

		private static void UpdateDialog()
		{
			_log.Debug("Updating dialog");
			_dialogLayout.FindViewById<TextView>(Resource.Id.busymessage_text).Text = _message;

			_dialogLayout.FindViewById<LinearLayout>(Resource.Id.busymessage_dialog).Background = UiExtensions.GetThemeColor().ToDrawable();
		}

		// close the progress if back is double pressed 
		private class BusyMessagePromptOnKeyListener : Java.Lang.Object, IDialogInterfaceOnKeyListener
		{
			private readonly AlertDialog _dialog;
			/// <summary>
			/// Each new dialog gets a new listener, so back presses do not carry over from a dialog
			/// that was hidden.
			/// </summary>
			private int _backPressCount = 0;

			public BusyMessagePromptOnKeyListener(AlertDialog dialog)
			{
				_dialog = dialog;
			}

			public bool OnKey(IDialogInterface dialog, Keycode keyCode, KeyEvent e)
			{
				if (keyCode == Keycode.Back && e.Action == KeyEventActions.Up && !e.IsCanceled)
				{
					_backPressCount += 1;

					if (_backPressCount >= 2)
					{
						_backPressCount = 0;

						Hide();
					}
					// Consumes the back release so the dialog's default back handling does not
					// run. Key presses other than an uncancelled back release return false and are
					// handled normally.
					return true;
				}

				return false;
			}
		}
	}
}
