/*
 * Registers one Java package with TypeManager and maps Java class names in it to managed types on
 * request. RegisterPackages gives TypeManager the prefix com/cydarex/retail/library/api/models
 * with a lookup function. When a class in that package needs a managed type, the function builds
 * the name table on first use, searches it and resolves the managed name with Type.GetType. Each
 * table entry joins a Java name, where $ marks a nested class, and a managed type name with a
 * colon.
 */
namespace Java.Interop {
	/// <summary>
	/// Holds only static members; its RegisterPackages call is what connects the models package to
	/// TypeManager.
	/// </summary>
	internal class __TypeRegistrations {

		/// <summary>
		/// Java-to-managed name table for the models package; it stays null until the first lookup
		/// fills it, and later lookups reuse the same array.
		/// </summary>
		static string[] package_com_cydarex_retail_library_api_models_mappings;

		/// <summary>
		/// Must run before TypeManager can resolve classes under this package to the types listed
		/// below; it registers exactly one package and one lookup function.
		/// </summary>
		public static void RegisterPackages ()
		{
			// The two arrays are parallel, so the converter at index 0 serves the package name at
			// index 0; adding a package means adding to both at the same position.
			TypeManager.RegisterPackages(new string[]{
			"com/cydarex/retail/library/api/models"},
			new global::System.Converter <string, global::System.Type>[]{
			(klass) => {return lookup_com_cydarex_retail_library_api_models_package (klass);}}
			);

			return;
		}

		/// <summary>
		/// Turns a slash-separated Java class name into a managed Type, or into null when the table
		/// has no entry for it.
		/// </summary>
		static global::System.Type Lookup (string[] mappings, string javaType)
		{
			// LookupTypeMapping binary-searches the table on the part before the colon and returns
			// the managed name after it, or null when the Java name is not listed.
			var t = TypeManager.LookupTypeMapping (mappings, javaType);
			// A missing mapping stops here, so Type.GetType is never called with null.
			if (t == null)
				return null;
			// Type.GetType gets a name with no assembly part, so it finds types only in the
			// calling assembly or the core library, which means every mapped type has to be
			// defined in this assembly.
			return global::System.Type.GetType (t);
		}

		/// <summary>
		/// Lookup function registered for the models package; klass arrives in slash form, for
		/// example com/cydarex/retail/library/api/models/TroubleshootError$UserCancelled.
		/// </summary>
		static global::System.Type lookup_com_cydarex_retail_library_api_models_package (string klass)
		{
			// The table is built only on the first call. Entries are sorted by their Java name,
			// which the binary search relies on, so a new entry must go in its sorted place. For
			// the example above the matching entry yields
			// Com.Cydarex.Retail.Library.Api.Models.TroubleshootErrorUserCancelled, the nested
			// name joined onto its outer class name without the $.
			if (package_com_cydarex_retail_library_api_models_mappings == null)
				package_com_cydarex_retail_library_api_models_mappings = new string [] {
					"com/cydarex/retail/library/api/models/GetTransactionHistoryError$NetworkError:Com.Cydarex.Retail.Library.Api.Models.GetTransactionHistoryErrorNetworkError",
					"com/cydarex/retail/library/api/models/GetTransactionHistoryError$NotProvisioned:Com.Cydarex.Retail.Library.Api.Models.GetTransactionHistoryErrorNotProvisioned",
					"com/cydarex/retail/library/api/models/GetTransactionHistoryError$ServiceError:Com.Cydarex.Retail.Library.Api.Models.GetTransactionHistoryErrorServiceError",
					"com/cydarex/retail/library/api/models/GetTransactionHistoryError$ServiceOutage:Com.Cydarex.Retail.Library.Api.Models.GetTransactionHistoryErrorServiceOutage",
					"com/cydarex/retail/library/api/models/GetTransactionHistoryError$TerminalAppNotFound:Com.Cydarex.Retail.Library.Api.Models.GetTransactionHistoryErrorTerminalAppNotFound",
					"com/cydarex/retail/library/api/models/GetTransactionHistoryError$TerminalAppVersionNotSupported:Com.Cydarex.Retail.Library.Api.Models.GetTransactionHistoryErrorTerminalAppVersionNotSupported",
					"com/cydarex/retail/library/api/models/GetTransactionHistoryError$UnknownError:Com.Cydarex.Retail.Library.Api.Models.GetTransactionHistoryErrorUnknownError",
					"com/cydarex/retail/library/api/models/PrepareTransactionError$DeviceSetupErrors:Com.Cydarex.Retail.Library.Api.Models.PrepareTransactionErrorDeviceSetupErrors",
					"com/cydarex/retail/library/api/models/PrepareTransactionError$NetworkError:Com.Cydarex.Retail.Library.Api.Models.PrepareTransactionErrorNetworkError",
					"com/cydarex/retail/library/api/models/PrepareTransactionError$NotProvisioned:Com.Cydarex.Retail.Library.Api.Models.PrepareTransactionErrorNotProvisioned",
					"com/cydarex/retail/library/api/models/PrepareTransactionError$ServiceOutage:Com.Cydarex.Retail.Library.Api.Models.PrepareTransactionErrorServiceOutage",
					"com/cydarex/retail/library/api/models/PrepareTransactionError$TerminalAppNotFound:Com.Cydarex.Retail.Library.Api.Models.PrepareTransactionErrorTerminalAppNotFound",
					"com/cydarex/retail/library/api/models/PrepareTransactionError$TerminalAppVersionNotSupported:Com.Cydarex.Retail.Library.Api.Models.PrepareTransactionErrorTerminalAppVersionNotSupported",
					"com/cydarex/retail/library/api/models/PrepareTransactionError$UnknownError:Com.Cydarex.Retail.Library.Api.Models.PrepareTransactionErrorUnknownError",
					"com/cydarex/retail/library/api/models/ProvisioningError$ExpiredActivationCode:Com.Cydarex.Retail.Library.Api.Models.ProvisioningErrorExpiredActivationCode",
					"com/cydarex/retail/library/api/models/ProvisioningError$InvalidActivationCode:Com.Cydarex.Retail.Library.Api.Models.ProvisioningErrorInvalidActivationCode",
					"com/cydarex/retail/library/api/models/ProvisioningError$NetworkError:Com.Cydarex.Retail.Library.Api.Models.ProvisioningErrorNetworkError",
					"com/cydarex/retail/library/api/models/ProvisioningError$ServiceError:Com.Cydarex.Retail.Library.Api.Models.ProvisioningErrorServiceError",
					"com/cydarex/retail/library/api/models/ProvisioningError$ServiceOutage:Com.Cydarex.Retail.Library.Api.Models.ProvisioningErrorServiceOutage",
					"com/cydarex/retail/library/api/models/ProvisioningError$TerminalAppNotFound:Com.Cydarex.Retail.Library.Api.Models.ProvisioningErrorTerminalAppNotFound",
					"com/cydarex/retail/library/api/models/ProvisioningError$TerminalAppVersionNotSupported:Com.Cydarex.Retail.Library.Api.Models.ProvisioningErrorTerminalAppVersionNotSupported",
					"com/cydarex/retail/library/api/models/ProvisioningError$UnknownError:Com.Cydarex.Retail.Library.Api.Models.ProvisioningErrorUnknownError",
					"com/cydarex/retail/library/api/models/QueryTerminalAppStateError$NetworkError:Com.Cydarex.Retail.Library.Api.Models.QueryTerminalAppStateErrorNetworkError",
					"com/cydarex/retail/library/api/models/QueryTerminalAppStateError$ServiceOutage:Com.Cydarex.Retail.Library.Api.Models.QueryTerminalAppStateErrorServiceOutage",
					"com/cydarex/retail/library/api/models/QueryTerminalAppStateError$TerminalAppNotFound:Com.Cydarex.Retail.Library.Api.Models.QueryTerminalAppStateErrorTerminalAppNotFound",
					"com/cydarex/retail/library/api/models/QueryTerminalAppStateError$TerminalAppVersionNotSupported:Com.Cydarex.Retail.Library.Api.Models.QueryTerminalAppStateErrorTerminalAppVersionNotSupported",
					"com/cydarex/retail/library/api/models/QueryTerminalAppStateError$UnknownError:Com.Cydarex.Retail.Library.Api.Models.QueryTerminalAppStateErrorUnknownError",
					"com/cydarex/retail/library/api/models/TerminalAppProvisionedState$NotProvisioned:Com.Cydarex.Retail.Library.Api.Models.TerminalAppProvisionedStateNotProvisioned",
					"com/cydarex/retail/library/api/models/TerminalAppProvisionedState$Provisioned:Com.Cydarex.Retail.Library.Api.Models.TerminalAppProvisionedStateProvisioned",
					"com/cydarex/retail/library/api/models/TransactionProcessingError$Cancelled:Com.Cydarex.Retail.Library.Api.Models.TransactionProcessingErrorCancelled",
					"com/cydarex/retail/library/api/models/TransactionProcessingError$DeviceSetupErrors:Com.Cydarex.Retail.Library.Api.Models.TransactionProcessingErrorDeviceSetupErrors",
					"com/cydarex/retail/library/api/models/TransactionProcessingError$NetworkError:Com.Cydarex.Retail.Library.Api.Models.TransactionProcessingErrorNetworkError",
					"com/cydarex/retail/library/api/models/TransactionProcessingError$NotProvisioned:Com.Cydarex.Retail.Library.Api.Models.TransactionProcessingErrorNotProvisioned",
					"com/cydarex/retail/library/api/models/TransactionProcessingError$ProcessingError:Com.Cydarex.Retail.Library.Api.Models.TransactionProcessingErrorProcessingError",
					"com/cydarex/retail/library/api/models/TransactionProcessingError$ServiceError:Com.Cydarex.Retail.Library.Api.Models.TransactionProcessingErrorServiceError",
					"com/cydarex/retail/library/api/models/TransactionProcessingError$ServiceOutage:Com.Cydarex.Retail.Library.Api.Models.TransactionProcessingErrorServiceOutage",
					"com/cydarex/retail/library/api/models/TransactionProcessingError$TerminalAppNotFound:Com.Cydarex.Retail.Library.Api.Models.TransactionProcessingErrorTerminalAppNotFound",
					"com/cydarex/retail/library/api/models/TransactionProcessingError$TerminalAppVersionNotSupported:Com.Cydarex.Retail.Library.Api.Models.TransactionProcessingErrorTerminalAppVersionNotSupported",
					"com/cydarex/retail/library/api/models/TransactionProcessingError$TerminalError:Com.Cydarex.Retail.Library.Api.Models.TransactionProcessingErrorTerminalError",
					"com/cydarex/retail/library/api/models/TransactionProcessingError$TimedOut:Com.Cydarex.Retail.Library.Api.Models.TransactionProcessingErrorTimedOut",
					"com/cydarex/retail/library/api/models/TransactionProcessingError$UnknownError:Com.Cydarex.Retail.Library.Api.Models.TransactionProcessingErrorUnknownError",
					"com/cydarex/retail/library/api/models/TransactionProcessingResult$Approved:Com.Cydarex.Retail.Library.Api.Models.TransactionProcessingResultApproved",
					"com/cydarex/retail/library/api/models/TransactionProcessingResult$ApprovedWithSignature:Com.Cydarex.Retail.Library.Api.Models.TransactionProcessingResultApprovedWithSignature",
					"com/cydarex/retail/library/api/models/TransactionProcessingResult$NotApproved:Com.Cydarex.Retail.Library.Api.Models.TransactionProcessingResultNotApproved",
					"com/cydarex/retail/library/api/models/TroubleshootError$NetworkError:Com.Cydarex.Retail.Library.Api.Models.TroubleshootErrorNetworkError",
					"com/cydarex/retail/library/api/models/TroubleshootError$NotProvisioned:Com.Cydarex.Retail.Library.Api.Models.TroubleshootErrorNotProvisioned",
					"com/cydarex/retail/library/api/models/TroubleshootError$ServiceOutage:Com.Cydarex.Retail.Library.Api.Models.TroubleshootErrorServiceOutage",
					"com/cydarex/retail/library/api/models/TroubleshootError$TerminalAppNotFound:Com.Cydarex.Retail.Library.Api.Models.TroubleshootErrorTerminalAppNotFound",
					"com/cydarex/retail/library/api/models/TroubleshootError$TerminalAppVersionNotSupported:Com.Cydarex.Retail.Library.Api.Models.TroubleshootErrorTerminalAppVersionNotSupported",
					"com/cydarex/retail/library/api/models/TroubleshootError$TroubleshootBackgrounded:Com.Cydarex.Retail.Library.Api.Models.TroubleshootErrorTroubleshootBackgrounded",
					"com/cydarex/retail/library/api/models/TroubleshootError$TroubleshootUnsupportedDemo:Com.Cydarex.Retail.Library.Api.Models.TroubleshootErrorTroubleshootUnsupportedDemo",
					"com/cydarex/retail/library/api/models/TroubleshootError$UnknownError:Com.Cydarex.Retail.Library.Api.Models.TroubleshootErrorUnknownError",
					"com/cydarex/retail/library/api/models/TroubleshootError$UserCancelled:Com.Cydarex.Retail.Library.Api.Models.TroubleshootErrorUserCancelled",
				};
			// Any class name missing from the table, including an unlisted class in this same
			// package, yields null here rather than an exception.
			return Lookup (package_com_cydarex_retail_library_api_models_mappings, klass);
		}
	}
}
