/*
 * Edits the settings for price-embedded barcodes through four string parameters: leading text,
 * barcode length, price start and price length. The two price fields are shown only while the
 * length text box reads exactly "13". Every text box's Changed event re-evaluates that visibility.
 * Accept validates all four before saving any, and Cancel asks for confirmation only when the
 * snapshot of the controls has changed.
 */
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.Helpers;
using ZenbeNia.Public.AppLogic.Platform;
using ZenbeNia.Public.AppLogic.Settings;
using ZenbeNia.Public.AppLogic.Settings.Parameters;
using ZenbeNia.Public.AppLogic.ViewController.Dynamic;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ZenbeNia.Public.AppLogic.ViewController.Settings
{
	class PriceEmbeddedBarcodeSettingsController : DynamicViewController
	{
		/// <summary>
		/// Kept separately so UpdateControls can read the length control's current text.
		/// </summary>
		StringParameter _length;
		readonly StringParameter _length13Start;
		readonly StringParameter _length13Length;

		StringParameter[] _parameterEdits;
		ViewPropertyChangedDetect _changeDetect;

		public PriceEmbeddedBarcodeSettingsController(
			IViewService viewService,
			IMessageBox messageBox,
			ISystemSettings systemSettings)
			: base(viewService, messageBox)
		{
			// Accepts integers from 5 to 29; for example, "4" and "30" both fail.
			_length = new StringParameter(
				"Embedded Barcode Length",
				TextBoxKeyboard.Integer,
				() => systemSettings.Values.EmbeddedBarcodeLength,
				v => int.TryParse(v, out int i) && i >= 5 && i < 30,
				v => systemSettings.Values.EmbeddedBarcodeLength = int.Parse(v));
			// The start and length validators each accept 1 to 29, checked independently of each
			// other and of the barcode length.
			_length13Start = new StringParameter(
				"Price Start",
				TextBoxKeyboard.Integer,
				() => systemSettings.Values.PriceEmbedded13PriceStart,
				v => int.TryParse(v, out int i) && i >= 1 && i < 30,
				v => systemSettings.Values.PriceEmbedded13PriceStart = int.Parse(v));
			_length13Length = new StringParameter(
				"Price Length",
				TextBoxKeyboard.Integer,
				() => systemSettings.Values.PriceEmbedded13PriceLength,
				v => int.TryParse(v, out int i) && i >= 1 && i < 30,
				v => systemSettings.Values.PriceEmbedded13PriceLength = int.Parse(v));
			// Fixes the display, validation and save order. Hidden price fields are still
			// validated and saved, because Accept iterates over all four entries regardless of
			// visibility. The leading field rejects null or empty text.
			_parameterEdits = new[]
			{
				new StringParameter(
					"Embedded Barcode Leading",
					TextBoxKeyboard.Qwerty,
					()=> systemSettings.Values.EmbeddedBarcodeLeading,
					v => !string.IsNullOrEmpty(v),
					v => systemSettings.Values.EmbeddedBarcodeLeading = v),
				_length,
				_length13Start,
				_length13Length
			};
		}

		protected override void SetupView()
		{
			View.Title = "Price Embedded Barcode";
			var controls = new List<IViewControl>();
			foreach (var parameter in _parameterEdits)
			{
				var control = parameter.AddControl(View);
				// Only text box controls get the Changed hook, so every text edit refreshes the
				// price fields' visibility.
				if (control is ITextBox textbox)
				{
					textbox.Changed += (object s, EventArgs e) => UpdateControls();
				}
				controls.Add(control);
			}

			View.MaxHeight = 1000;

			_changeDetect = new ViewPropertyChangedDetect()
				.Save(controls);
			// Sets the initial visibility from the stored length before any edit.
			UpdateControls();
			View.Accept.Clicked += Accept_Clicked;
		}

		void UpdateControls()
		{
			// A plain string comparison is used, so "13" shows the price fields while " 13" or
			// "013" hides them even though both parse to 13.
			_length13Start.Control.Visible =
				_length13Length.Control.Visible = _length.Control.Text == "13";
		}

		protected override async void Cancel()
		{
			try
			{
				// With no recorded change, the screen closes without asking.
				if (!_changeDetect.HasChanged())
				{
					PopViewController();
					return;
				}

				if (await MessageBox.ShowQuestion(
						"Cancel Changes",
						"Are you sure you want to cancel your changes?",
						"Cancel Changes",
						"Keep Changes",
						MessageBoxButtonStyle.Destructive) == MessageBoxButton.Button1)
				{
					PopViewController();
				}
			}
			catch
			{
			}
		}

		void Accept_Clicked(object sender, EventArgs e)
		{
			DoSafe(() =>
			{
				// Stops at the first invalid entry in array order and saves nothing in that case.
				var invalidSetting = _parameterEdits.FirstOrDefault(p => !p.IsValid());
				if (invalidSetting != null)
				{
					MessageBox.ShowMessage("Error", $"{invalidSetting.Label} value is invalid");
					return;
				}

				foreach (var setting in _parameterEdits)
				{
					setting.Save();
				}
			}, "Error");
		}

		protected override bool Validate()
		{
			return true;
		}
	}
}
