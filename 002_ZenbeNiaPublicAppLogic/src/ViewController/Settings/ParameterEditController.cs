/*
 * Builds a settings screen from a list of Parameter objects, each pairing a label with a getter, a
 * validator and a setter over some service. The constructor assembles the list, with screen saver
 * entries only on Windows and then those from ISettings. SetupView turns each entry into a
 * control, adds an environment combo box and an HTTPS checkbox, and snapshots the parameter
 * controls. Accept checks every parameter before saving any, then saves each one and finally the
 * environment and HTTPS values. Cancel asks for confirmation only when the snapshot reports
 * changes.
 */
using System;
using System.Collections.Generic;
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.Ecommerce;
using ZenbeNia.Public.AppLogic.Hardware.BarcodeScanner;
using ZenbeNia.Public.AppLogic.Hardware.Printing;
using ZenbeNia.Public.AppLogic.Helpers;
using ZenbeNia.Public.AppLogic.Printing;
using ZenbeNia.Public.AppLogic.Platform;
using ZenbeNia.Public.AppLogic.Screensaver;
using ZenbeNia.Public.AppLogic.Settings;
using ZenbeNia.Public.AppLogic.Settings.Parameters;
using ZenbeNia.Public.AppLogic.UserSession;
using ZenbeNia.Public.AppLogic.ViewController.Dynamic;
using ZenbeNia.Public.Model;
using System.Linq;

namespace ZenbeNia.Public.AppLogic.ViewController.Settings
{
	class ParameterEditController : DynamicViewController
	{
		readonly ISystemSettings _systemSettings;
		readonly IUserSession _userSession;
		ViewPropertyChangedDetect _changeDetect;
		/// <summary>
		/// Order matters: it sets the control order on screen, which invalid entry is reported
		/// first, and the order of saves.
		/// </summary>
		readonly List<Parameter> _parameterEdits;

		IComboBox _environmentComboBox;
		ICheckBox _useHttps;

		public ParameterEditController(
			IViewService viewService,
			IMessageBox messageBox,
			ISystemSettings systemSettings,
			IBarcodeScannerManager barcodeScanner,
			IEcommerceOrderSync ecommerceOrderSync,
			IUserSession userSession,
			ISettings settings,
			IPrintMonitor printMonitor,
			IDeviceInfo deviceInfo,
			IScreensaver screensaver,
			IKitchenPrinting kitchenPrinting)
			: base(viewService, messageBox)
		{
			// Integer validators reject text that does not parse and values out of range. For
			// example, Sale Complete Timeout accepts 0 to 199, so "abc" and "200" both fail.
			// Ecommerce refresh allows 5 to 299999, and Audit Log allows 10 to 10000 inclusive.
			// Barcode character replacement accepts any text. Boolean and Int parameters are given
			// no validator here.
			_parameterEdits = new List<Parameter>
			{
				new StringParameter(
					"Sale Complete Timeout (seconds)",
					TextBoxKeyboard.Integer,
					() => systemSettings.Values.SaleCompletedTimeout,
					v => int.TryParse(v, out var i) && i >= 0 && i < 200,
					v => systemSettings.Values.SaleCompletedTimeout = int.Parse(v)),
				new StringParameter(
					"Give Change Timeout (seconds)",
					TextBoxKeyboard.Integer,
					() => systemSettings.Values.GiveChangeTimeout,
					v => int.TryParse(v, out var i) && i >= 0 && i < 600,
					v => systemSettings.Values.GiveChangeTimeout = int.Parse(v)),
				new StringParameter(
					"Eftpos Success Message Duration (seconds)",
					TextBoxKeyboard.Integer,
					() => systemSettings.Values.SuccessMessageDuration,
					v => int.TryParse(v, out var i) && i >= 0 && i < 200,
					v => systemSettings.Values.SuccessMessageDuration = int.Parse(v)),
				new StringParameter(
					"Eftpos Failed Message Duration (seconds)",
					TextBoxKeyboard.Integer,
					() => systemSettings.Values.FailedMessageDuration,
					v => int.TryParse(v, out var i) && i >= 0 && i < 200,
					v => systemSettings.Values.FailedMessageDuration = int.Parse(v)),
				new StringParameter(
					"Ecommerce Refresh Rate (second)",
					TextBoxKeyboard.Integer,
					() => ecommerceOrderSync.RefreshRateSeconds,
					v => int.TryParse(v, out var i) && i >= 5 && i < 300_000,
					v => ecommerceOrderSync.UpdateRefreshRate(int.Parse(v))),
				new StringParameter(
					"Audit Log Max Records",
					TextBoxKeyboard.Integer,
					() => systemSettings.Values.AuditLogMaxLines,
					v => int.TryParse(v, out var i) && i >= 10 && i <= 10000,
					v => systemSettings.Values.AuditLogMaxLines = int.Parse(v)),
				new BooleanParameter(
					"Ecommerce New Order Sound",
					() => ecommerceOrderSync.PlayNewOrderSound,
					b => ecommerceOrderSync.PlayNewOrderSound = b),
				new StringParameter(
					"Barcode Scanner Character Replacement",
					TextBoxKeyboard.Qwerty,
					() => barcodeScanner.ReplaceCharacters,
					v => true,
					v => barcodeScanner.ReplaceCharacters = v),
				new BooleanParameter(
					"Auto Start Camera Barcode Scanner",
					() => barcodeScanner.AutoStartCameraScanner,
					v => barcodeScanner.AutoStartCameraScanner = v),
				new BooleanParameter(
					"Show Count On Product Button",
					()=> systemSettings.Values.ProductButtonCount,
					v => systemSettings.Values.ProductButtonCount = v),
				new BooleanParameter(
					"Monitor Print Queue",
					() => printMonitor.Enabled,
					v => printMonitor.Enabled = v),
				new IntParameter(
					"Kitchen Print On Table Delay",
					() => kitchenPrinting.TablePrintDelay,
					v => kitchenPrinting.TablePrintDelay = v),
			};

			// Added after the fixed entries, so on Windows the screen saver fields appear after
			// them and are validated and saved after them.
			if (deviceInfo.Platform == Platforms.Windows)
			{
				_parameterEdits.Add(new BooleanParameter(
					"Screen Saver",
					() => screensaver.Enabled,
					b => screensaver.Enabled = b));
				_parameterEdits.Add(new IntParameter(
					"Screen Saver Wait Time",
					() => screensaver.Delay,
					b => screensaver.Delay = b));
			}

			// Parameters from ISettings come last in display, validation and save order.
			_parameterEdits.AddRange(settings.GetParameters());
			// The lambdas above capture the constructor arguments directly, so they do not depend
			// on these fields being assigned first.
			_systemSettings = systemSettings;
			_userSession = userSession;
		}

		protected override void SetupView()
		{
			View.Title = "Edit Parameters";
			var controls = new List<IViewControl>();
			using (View.BeingUpdates())
			{
				foreach (var parameter in _parameterEdits)
				{
					// Each parameter creates its own control, and the returned control is kept for
					// the change snapshot.
					controls.Add(parameter.AddControl(View));
				}
				AddEnvironmentComboBox();
			}

			View.MaxHeight = 1000;

			// Only the parameter controls are snapshotted; the environment combo box and HTTPS
			// checkbox are not in this list, so HasChanged does not see edits to them.
			_changeDetect = new ViewPropertyChangedDetect()
				.Save(controls);

			View.Accept.Clicked += Accept_Clicked;
		}

		/// <summary>
		/// The empty catch keeps any exception from the dialog inside this async void method, which
		/// has no caller to await it.
		/// </summary>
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

				// Button1 is the first button label, "Cancel Changes"; choosing "Keep Changes"
				// leaves the screen open.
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

		void AddEnvironmentComboBox()
		{
			_environmentComboBox = View.AddComboBox();
			_environmentComboBox.Text = "Environment";
			// Items are the enum names in declaration order, and the current value is selected by
			// its ToString name.
			_environmentComboBox.Items = ((SystemEnvironment[]) Enum.GetValues(typeof(SystemEnvironment)))
				.Select(e => e.ToString())
				.ToArray();
			_environmentComboBox.SelectedItem = _systemSettings.Values.Environment.ToString();
			_useHttps = View.AddCheckBox();
			_useHttps.Text = "Use HTTPS";
			_useHttps.Checked = _systemSettings.Values.UseHttps;
		}

		void SaveEnvironment()
		{
			var previousEnv = _systemSettings.Values.Environment;
			// The selected name is parsed back to the enum, and a null selection parses
			// "Production". Enum.Parse throws if the name matches no member.
			_systemSettings.Values.Environment = (SystemEnvironment) Enum.Parse(
				typeof(SystemEnvironment),
				_environmentComboBox.SelectedItem?.ToString() ?? "Production");
				
			// The new environment is already stored at this point. The message is only shown, not
			// awaited, and it appears only when the value changed and
			// SetupController.WillPushToSignIn returns true.
			if (previousEnv != _systemSettings.Values.Environment)
			{
				if (SetupController.WillPushToSignIn(_userSession))
				{
					MessageBox.ShowMessage(
						"Important",
						"It is only recommended to change environment AFTER doing a 'forget store'.");
				}
			}

			_systemSettings.Values.UseHttps = _useHttps.Checked;
			// Persists the settings values after both the environment and HTTPS values are
			// written.
			_systemSettings.Save();
		}

		/// <summary>
		/// Always passes; the actual checks run in Accept_Clicked.
		/// </summary>
		protected override bool Validate()
		{
			return true;
		}

		void Accept_Clicked(object sender, EventArgs e)
		{
			DoSafe(() =>
			{
				// Takes the first failing parameter in list order, and returns before any Save, so
				// a single bad value means nothing is stored.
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
				// Runs after all parameter saves, and its _systemSettings.Save() call comes last.
				SaveEnvironment();
			}, "Error");
		}
	}
}
