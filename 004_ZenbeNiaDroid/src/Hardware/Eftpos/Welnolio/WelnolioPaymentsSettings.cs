/*
 * Resolves which terminal app package to use from three stored values and falls back to the
 * production package.
 */
using ZenbeNia.Public.AppLogic.Settings;

namespace ZenbeNia.Droid.Hardware.Eftpos.Welnolio {
	/// <summary>
	/// Wraps the persisted terminal package choice stored under the Welnolio_ keys.
	/// </summary>
	class WelnolioPaymentsSettings {
		const string TerminalPackageNameKey = "Welnolio_TerminalPackageName";
		const string TerminalPackageNameIsOtherKey = "Welnolio_TerminalPackageNameIsOther";
		const string OtherTerminalPackageNameKey = "Welnolio_OtherTerminalPackageName";

		public const string TerminalPackageName_UAT = "com.cydarex.sektor.integrated.uat";
		public const string TerminalPackageName_PROD = "com.cydarex.paysuite.integrated";

		readonly ISettings _settings;

		string DefaultTerminalPackageName {
			get {
				return TerminalPackageName_PROD;
			}
		}

		public WelnolioPaymentsSettings(ISettings settings) {
			_settings = settings;
		}

		public string TerminalPackageName {
			get { return GetTerminalPackageName(); }
			// The setter writes only the primary key, so the getter can still return the custom
			// name while the Other flag is set.
			set { _settings.Save(TerminalPackageNameKey, value); }
		}

		/// <summary>
		/// Precedence: a non-empty custom name wins when the Other flag is set; otherwise the saved
		/// package name if it is non-empty; otherwise the production constant. For example, with
		/// the flag true, an empty custom name and no saved name, the result is
		/// TerminalPackageName_PROD.
		/// </summary>
		private string GetTerminalPackageName() {
			if(TerminalPackageNameIsOther && !string.IsNullOrEmpty(OtherTerminalPackageName)) {
				return OtherTerminalPackageName;
			}

			if (!string.IsNullOrEmpty(_settings.GetString(TerminalPackageNameKey))) {
				return _settings.GetString(TerminalPackageNameKey);
			}

			return DefaultTerminalPackageName;
		}

		public bool TerminalPackageNameIsOther {
			// Defaults to false when the key has never been saved.
			get { return _settings.GetBool(TerminalPackageNameIsOtherKey, false); }
			set { _settings.Save(TerminalPackageNameIsOtherKey, value); }
		}

		public string OtherTerminalPackageName {
			get { return _settings.GetString(OtherTerminalPackageNameKey); }
			set { _settings.Save(OtherTerminalPackageNameKey, value); }
		}


	}
}
