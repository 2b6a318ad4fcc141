/*
 * Shows one non-cancelable prompt dialog that is built once and then refreshed in place. Show and
 * Hide both run their work on the main thread. The first Show inflates the layout and wires the
 * buttons. Later calls only rewrite texts, icon, image, colours and buttons from the new
 * PromptParameters through UpdateDialog. Hide dismisses the dialog and drops it, so the next Show
 * builds a fresh one. Five back presses or five title taps close it.
 */
using System;
using System.Threading;
using Android.Content;
using Android.Graphics.Drawables;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.App;
using AndroidX.Core.Content;
using Google.Android.Material.ProgressIndicator;
using ZenbeNia.Droid.Platform;
using ZenbeNia.Droid.Views.Framework;
using ZenbeNia.Public.AppLogic.Hardware;
using ZenbeNia.Public.AppLogic.Logging;
using ZenbeNia.Public.Logic;
using Xamarin.Essentials;

namespace ZenbeNia.Droid.UI
{
	public class EftposPrompt : IEftposPrompt
	{
		#region Fields

		private readonly ILogger _log = LogManager.Get<EftposPrompt>();

		/// <summary>
		/// Null means no dialog exists. Show uses this to choose between building and updating.
		/// </summary>
		private AlertDialog _dialog;

		private View _dialogLayout;

		/// <summary>
		/// The button handlers read this field at click time, so after an update each button
		/// invokes the newest prompt's callback.
		/// </summary>
		private PromptParameters _prompt;

		private LinearLayout _buttonContianer;

		private ExtendedButton _btn1, _btn2, _btn3;

		private TextView _title;

		private TextView _subTitle;

		private ImageView _icon;

		private CircularProgressIndicator _spinner;

		private ImageView _image;

		/// <summary>
		/// Not reset by Hide, so taps counted on one dialog carry over to the next.
		/// </summary>
		private int _titleClickCount;

		#endregion

		#region Properties 

		/// <summary>
		/// Consumes every completed back press (key up, not cancelled). The fifth press hides the
		/// prompt, so a single back press cannot close a dialog built with SetCancelable(false).
		/// </summary>
		private class EftposPromptOnKeyListener : Java.Lang.Object, IDialogInterfaceOnKeyListener
        {
			private readonly EftposPrompt _eftposPrompt;
			private int _backPressCount;

			public EftposPromptOnKeyListener(EftposPrompt eftposPrompt)
            {
				_eftposPrompt = eftposPrompt;
			}

			public bool OnKey(IDialogInterface dialog, Keycode keyCode, KeyEvent e)
			{
				if (keyCode == Keycode.Back && e.Action == KeyEventActions.Up && !e.IsCanceled)
				{
					_backPressCount++;

					if (_backPressCount >= 5)
                    {
						_backPressCount = 0;
						_eftposPrompt.Hide();
					}

					return true;
				}

				return false;
			}

		}

		#endregion

		#region Methods

		public void Hide()
		{
			MainThread.BeginInvokeOnMainThread(() =>
			{
                try
				{
					if (_dialog != null && _dialog.IsShowing)
					{
						_log.Debug("Dismissing");

						_dialog.Dismiss();
					}
					else
					{
						_log.Debug("Not dismissed");
					}
				}
				catch (Exception e)
				{
					_log.Exception("Failed to dismiss dialog", e);
				}
				finally
				{
					// Cleared even when dismissal throws, so the next Show builds a new dialog
					// rather than updating a broken one.
					_dialog = null;

					NavigatingClickPrevention.SetLatestAction();
				}
			});
		}

		public void Show(PromptParameters prompt)
		{
			_log.Debug($"Displaying Prompt: {prompt.Title ?? string.Empty} - {prompt.SubTitle ?? string.Empty}");

			MainThread.BeginInvokeOnMainThread(() =>
			{
                try
				{
					_log.Debug("Entered Prompt Thread");

					// Stored before the branch so that both the build path and the update path
					// render these parameters.
					_prompt = prompt;

					if (_dialog == null)
					{
						_log.Debug("Creating dialog");

						var builder = new AlertDialog.Builder(ViewBase.Current);
						builder.SetCancelable(false);

						_dialogLayout = ViewBase.Current.LayoutInflater.Inflate(Resource.Layout.dialog_baseprompt, null);
						_buttonContianer = _dialogLayout.FindViewById<LinearLayout>(Resource.Id.LinearLayout_contianer);
						_btn1 = _dialogLayout.FindViewById<ExtendedButton>(Resource.Id.btn1);
						// Handlers are attached only when the dialog is built, so repeated Show
						// calls do not stack extra handlers.
						_btn1.Click += (s, e) => _prompt?.Button1CallBack?.Invoke();
						_btn2 = _dialogLayout.FindViewById<ExtendedButton>(Resource.Id.btn2);
						_btn2.Click += (s, e) => _prompt?.Button2CallBack?.Invoke();
						_btn3 = _dialogLayout.FindViewById<ExtendedButton>(Resource.Id.btn3);
						_btn3.Click += (s, e) => _prompt?.Button3CallBack?.Invoke();

						_title = _dialogLayout.FindViewById<TextView>(Resource.Id.txt_title);
						_title.Click += Title_Click;
						_subTitle = _dialogLayout.FindViewById<TextView>(Resource.Id.txt_subtitle);
						_icon = _dialogLayout.FindViewById<ImageView>(Resource.Id.img_icon);
						_spinner = _dialogLayout.FindViewById<CircularProgressIndicator>(Resource.Id.spinner);
						_image = _dialogLayout.FindViewById<ImageView>(Resource.Id.img_image);

						builder.SetView(_dialogLayout);
						_dialog = builder.Create();
						_dialog.SetOnKeyListener(new EftposPromptOnKeyListener(this));

						UpdateDialog();

						// UpdateDialog runs before Show, so the dialog already carries the
						// prompt's content when it first appears.
						_dialog.Show();
						ViewBase.HideSystemUi(_dialog.Window, false);
					}
					else
					{
						UpdateDialog();
					}
				}
				catch (Exception e)
				{
					_log.Exception("Failed to show dialog", e);
				}
				finally
				{
					NavigatingClickPrevention.SetLatestAction();
				}
			});
		}

		private void Title_Click(object sender, System.EventArgs e)
		{
			_titleClickCount++;
			if (_titleClickCount >= 5)
            {
				_titleClickCount = 0;
				Hide();
			}
		}

		private void UpdateDialog()
		{
			_log.Debug("Updating dialog");

			if (!string.IsNullOrEmpty(_prompt.Title))
			{
				_title.Text = _prompt.Title;
				_title.Visibility = ViewStates.Visible;
			}
			else
			{
				_title.Visibility = ViewStates.Gone;
			}

			if (!string.IsNullOrEmpty(_prompt.SubTitle))
			{
				_subTitle.Text = _prompt.SubTitle;
				_subTitle.Visibility = ViewStates.Visible;

				// A subtitle that begins with the currency symbol, such as an amount, is drawn at
				// 24 dip instead of 20.
				var fontSize = _prompt.SubTitle?.StartsWith(Finance.CurrencySymbol) ?? false ? 24 : 20;
				_subTitle.SetTextSize(Android.Util.ComplexUnitType.Dip, fontSize);
			}
			else
			{
				_subTitle.Visibility = ViewStates.Gone;
			}

			// On low-memory devices the icon and the spinner are always hidden. The Spinner value
			// shows the progress indicator in place of an image.
			if (_prompt.Icon.HasValue
				&& !Platform.DeviceInfo.IsLowMemory)
			{
                if (_prompt.Icon == Public.AppLogic.Controls.ButtonIcon.Spinner)
                {
					_spinner.Visibility = ViewStates.Visible;
					_icon.Visibility = ViewStates.Gone;
                }
                else
                {
					_icon.SetImageResource(_prompt.Icon.Value.ConvertIconToResource());
					_icon.Visibility = ViewStates.Visible;
					_spinner.Visibility = ViewStates.Gone;
				}
			}
			else
			{
				_icon.Visibility = ViewStates.Gone;
				_spinner.Visibility = ViewStates.Gone;
			}

			if (!string.IsNullOrEmpty(_prompt.ImageBase64))
            {
				// The previous bitmap is disposed before it is replaced. If decoding fails, the
				// image is hidden.
				var bmpDrawable = _image.Drawable as BitmapDrawable;
				if (bmpDrawable != null)
				{
					bmpDrawable.Bitmap?.Dispose();
				}

				try
				{
					_image.SetImageBitmap(_prompt.ImageBase64.GetBitmapFromBase64());
					_image.Visibility = ViewStates.Visible;
				}
				catch (Exception e)
				{
					_log.Exception("Failed to set image from base64", e);
					_image.Visibility = ViewStates.Gone;
				}
			}
            else
            {
				_image.Visibility = ViewStates.Gone;
			}

			// This colour fills the layout background and also colours the button text. Without a
			// BackgroundColor, the zenbenia_text colour is used.
			Android.Graphics.Color actualTextColor;

			if (_prompt.BackgroundColor.HasValue)
			{
				actualTextColor = ContextCompat.GetColor(_dialog.Context, _prompt.BackgroundColor.Value.ConvertColorToResource()).ToAndroidColor();
			}
			else
			{
				actualTextColor = ContextCompat.GetColor(_dialog.Context, Resource.Color.zenbenia_text).ToAndroidColor();
			}

			_dialogLayout.SetBackgroundColor(actualTextColor);

			SetupButton(_btn1, _prompt.Button1, actualTextColor);
			SetupButton(_btn2, _prompt.Button2, actualTextColor);
			SetupButton(_btn3, _prompt.Button3, actualTextColor);

			// The button row is hidden only when all three labels are empty.
			_buttonContianer.Visibility = (
				string.IsNullOrEmpty(_prompt.Button1)
				&& string.IsNullOrEmpty(_prompt.Button2)
				&& string.IsNullOrEmpty(_prompt.Button3)
				? ViewStates.Gone
				: ViewStates.Visible
				);

			NavigatingClickPrevention.SetLatestAction();
		}

		private void SetupButton(ExtendedButton button, string buttonText, Android.Graphics.Color textColor)
		{
			if (!string.IsNullOrEmpty(buttonText))
			{
				button.Text = buttonText;
				button.Visibility = ViewStates.Visible;
			}
			else
			{
				button.Visibility = ViewStates.Gone;
			}

			// Applied even to hidden buttons, so they are already coloured if a later update shows
			// them.
			button.SetTextColor(textColor);
		}

		#endregion
	}
}
