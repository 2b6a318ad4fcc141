/*
 * Builds the terminal settings screen. It has a combo box choosing Production, UAT or Other, a
 * text box for a custom package name that is visible only while Other is selected, and Provision
 * and Query buttons that call back into WelnolioPayments. The combo starts on the friendly name
 * matching the stored package. Accept writes the resolved package name, the custom text and the
 * Other flag back to WelnolioPaymentsSettings.
 */
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.Hardware.EftposContracts;
using ZenbeNia.Public.AppLogic.Logging;
using ZenbeNia.Public.AppLogic.Platform;
using ZenbeNia.Public.AppLogic.View;
using System;
using System.Linq;

namespace ZenbeNia.Droid.Hardware.Eftpos.Welnolio {
	class WelnolioPaymentsConfigureController : EftposConfigureController {
		readonly WelnolioPayments _eftpos;
		readonly WelnolioPaymentsSettings _settings;


		IComboBox _packageName;
		ITextBox _otherPackageName;

		/// <summary>
		/// Order matters: index 0 maps to the production package, index 1 to UAT, and the last
		/// entry means a custom package typed by the user.
		/// </summary>
		readonly object[] _friendlyPackageNames = new[] {
			"Production",
			"UAT",
			"Other"
		};

		public WelnolioPaymentsConfigureController(
			WelnolioPayments eftpos,
			WelnolioPaymentsSettings settings,
			IViewService viewService,
			IMessageBox messageBox
		) : base(viewService, messageBox) {
			_eftpos = eftpos;
			_settings = settings;
		}

		protected override void SetupView() {
			View.Title = "Welnolio Settings";

			_packageName = View.AddComboBox();
			_packageName.Text = "Package Name";
			_packageName.Items = _friendlyPackageNames;
			_packageName.SelectedItem = GetSelectedPackageFriendlyName();
			_packageName.SelectedItemChanged += (s, e) => {
				UpdateOtherPackage();
			};
			// The combo is hidden unless KonamiMode is on or the stored package already resolves
			// to Other, so in other cases the package choice cannot be changed here.
			_packageName.Visible = KonamiMode || (GetSelectedPackageFriendlyName() == _friendlyPackageNames.Last() as string);

			_otherPackageName = View.AddTextBox();
			_otherPackageName.Label = "Package Name";
			_otherPackageName.Text = _settings.OtherTerminalPackageName;
			// Needed because SelectedItem was set before the handler was attached, so the text box
			// visibility would otherwise not match the initial selection.
			UpdateOtherPackage();

			var provisionButton = View.AddButton();
			provisionButton.Text = "Provision";
			provisionButton.Clicked += Provision_Clicked;

			var queryButton = View.AddButton();
			queryButton.Text = "Query";
			queryButton.Clicked += Query_Clicked;
		}

		protected override void Accept() {
			_settings.TerminalPackageName = GetSelectedPackageName();
			_settings.OtherTerminalPackageName = _otherPackageName.Text;
			// The custom text is saved even when a preset is chosen, so selecting Other again
			// later brings it back.
			_settings.TerminalPackageNameIsOther = _packageName.SelectedItem.ToString() == _friendlyPackageNames.Last() as string;
			base.Accept();
		}

		/// <summary>
		/// Resolves the combo choice: Other returns the text box contents as typed, Production and
		/// UAT return their constants, and anything else throws.
		/// </summary>
		private string GetSelectedPackageName() {
			var item = _packageName.SelectedItem.ToString();

			if (item == _friendlyPackageNames.Last() as string) {
				return _otherPackageName.Text;
			} else if (_packageName.SelectedItem.ToString() == _friendlyPackageNames[0] as string) {
				return WelnolioPaymentsSettings.TerminalPackageName_PROD;
			} else if (_packageName.SelectedItem.ToString() == _friendlyPackageNames[1] as string) {
				return WelnolioPaymentsSettings.TerminalPackageName_UAT;
			} else {
				throw new Exception("Unknown selected package name " + item);
			}
		}

		void UpdateOtherPackage() {
			_otherPackageName.Visible = _packageName.SelectedItem.ToString() == _friendlyPackageNames.Last() as string;
		}

		/// <summary>
		/// Any stored package other than the two constants, including a custom one, maps to Other.
		/// </summary>
		private string GetSelectedPackageFriendlyName() {
			// friendly names...
			// Production
			// UAT
			// Other

			string friendlyName;
			switch (_settings.TerminalPackageName) {
				case WelnolioPaymentsSettings.TerminalPackageName_PROD:
					friendlyName = _friendlyPackageNames[0] as string;
					break;
				case WelnolioPaymentsSettings.TerminalPackageName_UAT:
					friendlyName = _friendlyPackageNames[1] as string;
					break;
				default:
					friendlyName = _friendlyPackageNames.Last() as string;
					break;
			}
			return friendlyName;
		}

		void Query_Clicked(object sender, EventArgs e) {
			_eftpos.Query();
		}

		void Provision_Clicked(object sender, EventArgs e) {
			_eftpos.ShowProvision(ViewService);
		}

		protected override bool Validate() {
			return true;
		}
	}
}
