/*
 * Binds a Java terminal object into C# so .NET code can call its methods. Each member's Register
 * attribute gives three things: the Java method name, its JNI type descriptor, and a connector
 * naming a handler on ITerminalInvoker. Every method's descriptor ends in V, so nothing is
 * returned directly; outcomes come back through ISuccess, ISuccessWithoutResult or IFailure
 * objects passed in by the caller. Many overloads share one Java name and differ only in their
 * descriptor. Each descriptor must therefore match its Java method's parameter list exactly, in
 * type and in order.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Com.Cydarex.Retail.Library.Api.Models;
using IJavaObject = Android.Runtime.IJavaObject;
using IJavaPeerable = Java.Interop.IJavaPeerable;

namespace Com.Cydarex.Retail.Library.Api {
	[Register ("com/cydarex/retail/library/api/Terminal", "", "Com.Cydarex.Retail.Library.Api.ITerminalInvoker")]
	public partial interface ITerminal : IJavaObject, IDisposable, IJavaPeerable {
		/// <summary>
		/// Only a getter is declared, bound to Java getVersion with descriptor
		/// ()Ljava/lang/String;. A null Java string arrives as a C# null, which the string? type
		/// allows.
		/// </summary>
		string? Version {
			// The connector must name a handler that exists on ITerminalInvoker. Its doubled Get
			// prefix is part of that handler name, so changing either side alone breaks the
			// lookup.
			[Register ("getVersion", "()Ljava/lang/String;", "GetGetVersionHandler:Com.Cydarex.Retail.Library.Api.ITerminalInvoker, ZenbeNia.Droid.WelnolioBinding")]
			get;
		}

		/// <summary>
		/// Results come back through the two callback objects, not through a return value, since
		/// the Java method returns void (V). The connector string names the handler in
		/// ITerminalInvoker in the ZenbeNia.Droid.WelnolioBinding assembly. Renaming that type or
		/// assembly breaks the binding.
		/// </summary>
		[Register ("getTransactionHistory", "(Lcom/cydarex/retail/library/api/Success;Lcom/cydarex/retail/library/api/Failure;)V", "GetGetTransactionHistory_Lcom_cydarex_retail_library_api_Success_Lcom_cydarex_retail_library_api_Failure_Handler:Com.Cydarex.Retail.Library.Api.ITerminalInvoker, ZenbeNia.Droid.WelnolioBinding")]
		void GetTransactionHistory (ISuccess onSuccess, IFailure onFailure);

		/// <summary>
		/// The success callback here is ISuccessWithoutResult, matching SuccessWithoutResult in the
		/// descriptor. Swapping in ISuccess would change the descriptor so it no longer matches the
		/// Java method.
		/// </summary>
		[Register ("prepareTransaction", "(Lcom/cydarex/retail/library/api/SuccessWithoutResult;Lcom/cydarex/retail/library/api/Failure;)V", "GetPrepareTransaction_Lcom_cydarex_retail_library_api_SuccessWithoutResult_Lcom_cydarex_retail_library_api_Failure_Handler:Com.Cydarex.Retail.Library.Api.ITerminalInvoker, ZenbeNia.Droid.WelnolioBinding")]
		void PrepareTransaction (ISuccessWithoutResult onSuccess, IFailure onFailure);

		/// <summary>
		/// The two strings bind by position, activationCode first and clientId second. The
		/// descriptor records only types, so swapped C# arguments still compile and bind, but each
		/// value reaches the other Java parameter.
		/// </summary>
		[Register ("provision", "(Ljava/lang/String;Ljava/lang/String;Lcom/cydarex/retail/library/api/SuccessWithoutResult;Lcom/cydarex/retail/library/api/Failure;)V", "GetProvision_Ljava_lang_String_Ljava_lang_String_Lcom_cydarex_retail_library_api_SuccessWithoutResult_Lcom_cydarex_retail_library_api_Failure_Handler:Com.Cydarex.Retail.Library.Api.ITerminalInvoker, ZenbeNia.Droid.WelnolioBinding")]
		void Provision (string activationCode, string clientId, ISuccessWithoutResult onSuccess, IFailure onFailure);

		/// <summary>
		/// This has the same Success/Failure descriptor shape as GetTransactionHistory and the
		/// first StartTroubleshootProcess. Only the Java name and the handler in the connector tell
		/// these three apart.
		/// </summary>
		[Register ("queryTerminalAppState", "(Lcom/cydarex/retail/library/api/Success;Lcom/cydarex/retail/library/api/Failure;)V", "GetQueryTerminalAppState_Lcom_cydarex_retail_library_api_Success_Lcom_cydarex_retail_library_api_Failure_Handler:Com.Cydarex.Retail.Library.Api.ITerminalInvoker, ZenbeNia.Droid.WelnolioBinding")]
		void QueryTerminalAppState (ISuccess onSuccess, IFailure onFailure);

		/// <summary>
		/// This is the base purchase overload. The IList of PurchaseAmount crosses as a
		/// java.util.List and currency as a java.util.Currency. The nullable marks on every
		/// parameter only shape compiler warnings and do not stop a null from being passed.
		/// </summary>
		[Register ("startPurchaseTransaction", "(Ljava/util/List;Ljava/util/Currency;Ljava/lang/String;Lcom/cydarex/retail/library/api/Success;Lcom/cydarex/retail/library/api/Failure;)V", "GetStartPurchaseTransaction_Ljava_util_List_Ljava_util_Currency_Ljava_lang_String_Lcom_cydarex_retail_library_api_Success_Lcom_cydarex_retail_library_api_Failure_Handler:Com.Cydarex.Retail.Library.Api.ITerminalInvoker, ZenbeNia.Droid.WelnolioBinding")]
		void StartPurchaseTransaction (IList<PurchaseAmount?>? amounts, global::Java.Util.Currency? currency, string? metadata, ISuccess? onSuccess, IFailure? onFailure);

		/// <summary>
		/// Adds one trailing Java boolean (Z) for fullscreen. The C# bool maps directly onto it.
		/// </summary>
		[Register ("startPurchaseTransaction", "(Ljava/util/List;Ljava/util/Currency;Ljava/lang/String;Lcom/cydarex/retail/library/api/Success;Lcom/cydarex/retail/library/api/Failure;Z)V", "GetStartPurchaseTransaction_Ljava_util_List_Ljava_util_Currency_Ljava_lang_String_Lcom_cydarex_retail_library_api_Success_Lcom_cydarex_retail_library_api_Failure_ZHandler:Com.Cydarex.Retail.Library.Api.ITerminalInvoker, ZenbeNia.Droid.WelnolioBinding")]
		void StartPurchaseTransaction (IList<PurchaseAmount?>? amounts, global::Java.Util.Currency? currency, string? metadata, ISuccess? onSuccess, IFailure? onFailure, bool fullscreen);

		/// <summary>
		/// Adds fullscreen then approvedResultTimeoutSecs, giving the suffix ZI. The int is a
		/// 32-bit Java int, and the C# parameter order must match ZI.
		/// </summary>
		[Register ("startPurchaseTransaction", "(Ljava/util/List;Ljava/util/Currency;Ljava/lang/String;Lcom/cydarex/retail/library/api/Success;Lcom/cydarex/retail/library/api/Failure;ZI)V", "GetStartPurchaseTransaction_Ljava_util_List_Ljava_util_Currency_Ljava_lang_String_Lcom_cydarex_retail_library_api_Success_Lcom_cydarex_retail_library_api_Failure_ZIHandler:Com.Cydarex.Retail.Library.Api.ITerminalInvoker, ZenbeNia.Droid.WelnolioBinding")]
		void StartPurchaseTransaction (IList<PurchaseAmount?>? amounts, global::Java.Util.Currency? currency, string? metadata, ISuccess? onSuccess, IFailure? onFailure, bool fullscreen, int approvedResultTimeoutSecs);

		/// <summary>
		/// Replaces the boolean and int options with a ScreenOrientation reference. With six
		/// arguments, a bare null in the sixth place resolves to this overload, because null cannot
		/// convert to the bool or int taken by the other six-argument overloads.
		/// </summary>
		[Register ("startPurchaseTransaction", "(Ljava/util/List;Ljava/util/Currency;Ljava/lang/String;Lcom/cydarex/retail/library/api/Success;Lcom/cydarex/retail/library/api/Failure;Lcom/cydarex/retail/library/api/models/ScreenOrientation;)V", "GetStartPurchaseTransaction_Ljava_util_List_Ljava_util_Currency_Ljava_lang_String_Lcom_cydarex_retail_library_api_Success_Lcom_cydarex_retail_library_api_Failure_Lcom_cydarex_retail_library_api_models_ScreenOrientation_Handler:Com.Cydarex.Retail.Library.Api.ITerminalInvoker, ZenbeNia.Droid.WelnolioBinding")]
		void StartPurchaseTransaction (IList<PurchaseAmount?>? amounts, global::Java.Util.Currency? currency, string? metadata, ISuccess? onSuccess, IFailure? onFailure, Com.Cydarex.Retail.Library.Api.Models.ScreenOrientation? screenOrientation);

		/// <summary>
		/// This is the only purchase overload that carries all three options. They come in the
		/// order orientation, fullscreen, timeout, matching the descriptor suffix
		/// ScreenOrientation;ZI.
		/// </summary>
		[Register ("startPurchaseTransaction", "(Ljava/util/List;Ljava/util/Currency;Ljava/lang/String;Lcom/cydarex/retail/library/api/Success;Lcom/cydarex/retail/library/api/Failure;Lcom/cydarex/retail/library/api/models/ScreenOrientation;ZI)V", "GetStartPurchaseTransaction_Ljava_util_List_Ljava_util_Currency_Ljava_lang_String_Lcom_cydarex_retail_library_api_Success_Lcom_cydarex_retail_library_api_Failure_Lcom_cydarex_retail_library_api_models_ScreenOrientation_ZIHandler:Com.Cydarex.Retail.Library.Api.ITerminalInvoker, ZenbeNia.Droid.WelnolioBinding")]
		void StartPurchaseTransaction (IList<PurchaseAmount?>? amounts, global::Java.Util.Currency? currency, string? metadata, ISuccess? onSuccess, IFailure? onFailure, Com.Cydarex.Retail.Library.Api.Models.ScreenOrientation? screenOrientation, bool fullscreen, int approvedResultTimeoutSecs);

		/// <summary>
		/// Takes orientation and timeout but no fullscreen flag, with descriptor suffix
		/// ScreenOrientation;I.
		/// </summary>
		[Register ("startPurchaseTransaction", "(Ljava/util/List;Ljava/util/Currency;Ljava/lang/String;Lcom/cydarex/retail/library/api/Success;Lcom/cydarex/retail/library/api/Failure;Lcom/cydarex/retail/library/api/models/ScreenOrientation;I)V", "GetStartPurchaseTransaction_Ljava_util_List_Ljava_util_Currency_Ljava_lang_String_Lcom_cydarex_retail_library_api_Success_Lcom_cydarex_retail_library_api_Failure_Lcom_cydarex_retail_library_api_models_ScreenOrientation_IHandler:Com.Cydarex.Retail.Library.Api.ITerminalInvoker, ZenbeNia.Droid.WelnolioBinding")]
		void StartPurchaseTransaction (IList<PurchaseAmount?>? amounts, global::Java.Util.Currency? currency, string? metadata, ISuccess? onSuccess, IFailure? onFailure, Com.Cydarex.Retail.Library.Api.Models.ScreenOrientation? screenOrientation, int approvedResultTimeoutSecs);

		/// <summary>
		/// Takes only the timeout, with suffix I. C# picks between this and the fullscreen overload
		/// by argument type: a literal such as 30 lands here, while true lands on the Z overload.
		/// </summary>
		[Register ("startPurchaseTransaction", "(Ljava/util/List;Ljava/util/Currency;Ljava/lang/String;Lcom/cydarex/retail/library/api/Success;Lcom/cydarex/retail/library/api/Failure;I)V", "GetStartPurchaseTransaction_Ljava_util_List_Ljava_util_Currency_Ljava_lang_String_Lcom_cydarex_retail_library_api_Success_Lcom_cydarex_retail_library_api_Failure_IHandler:Com.Cydarex.Retail.Library.Api.ITerminalInvoker, ZenbeNia.Droid.WelnolioBinding")]
		void StartPurchaseTransaction (IList<PurchaseAmount?>? amounts, global::Java.Util.Currency? currency, string? metadata, ISuccess? onSuccess, IFailure? onFailure, int approvedResultTimeoutSecs);

		/// <summary>
		/// Refunds differ from purchases in the first parameter: a single long amount (JNI J, a
		/// 64-bit Java long) instead of a list of PurchaseAmount. An int such as 1500 widens
		/// implicitly to 1500L, so int arguments bind here without a cast.
		/// </summary>
		[Register ("startRefundTransaction", "(JLjava/util/Currency;Ljava/lang/String;Lcom/cydarex/retail/library/api/Success;Lcom/cydarex/retail/library/api/Failure;)V", "GetStartRefundTransaction_JLjava_util_Currency_Ljava_lang_String_Lcom_cydarex_retail_library_api_Success_Lcom_cydarex_retail_library_api_Failure_Handler:Com.Cydarex.Retail.Library.Api.ITerminalInvoker, ZenbeNia.Droid.WelnolioBinding")]
		void StartRefundTransaction (long amount, global::Java.Util.Currency? currency, string? metadata, ISuccess? onSuccess, IFailure? onFailure);

		/// <summary>
		/// Refund with a fullscreen boolean (Z). The remaining parameters mirror the purchase
		/// overload of the same shape.
		/// </summary>
		[Register ("startRefundTransaction", "(JLjava/util/Currency;Ljava/lang/String;Lcom/cydarex/retail/library/api/Success;Lcom/cydarex/retail/library/api/Failure;Z)V", "GetStartRefundTransaction_JLjava_util_Currency_Ljava_lang_String_Lcom_cydarex_retail_library_api_Success_Lcom_cydarex_retail_library_api_Failure_ZHandler:Com.Cydarex.Retail.Library.Api.ITerminalInvoker, ZenbeNia.Droid.WelnolioBinding")]
		void StartRefundTransaction (long amount, global::Java.Util.Currency? currency, string? metadata, ISuccess? onSuccess, IFailure? onFailure, bool fullscreen);

		/// <summary>
		/// Refund with fullscreen then timeout, suffix ZI. The order is fixed by the descriptor.
		/// </summary>
		[Register ("startRefundTransaction", "(JLjava/util/Currency;Ljava/lang/String;Lcom/cydarex/retail/library/api/Success;Lcom/cydarex/retail/library/api/Failure;ZI)V", "GetStartRefundTransaction_JLjava_util_Currency_Ljava_lang_String_Lcom_cydarex_retail_library_api_Success_Lcom_cydarex_retail_library_api_Failure_ZIHandler:Com.Cydarex.Retail.Library.Api.ITerminalInvoker, ZenbeNia.Droid.WelnolioBinding")]
		void StartRefundTransaction (long amount, global::Java.Util.Currency? currency, string? metadata, ISuccess? onSuccess, IFailure? onFailure, bool fullscreen, int approvedResultTimeoutSecs);

		/// <summary>
		/// Refund with a ScreenOrientation. As with the matching purchase overload, a bare null in
		/// the sixth place resolves here rather than to the bool or int variants.
		/// </summary>
		[Register ("startRefundTransaction", "(JLjava/util/Currency;Ljava/lang/String;Lcom/cydarex/retail/library/api/Success;Lcom/cydarex/retail/library/api/Failure;Lcom/cydarex/retail/library/api/models/ScreenOrientation;)V", "GetStartRefundTransaction_JLjava_util_Currency_Ljava_lang_String_Lcom_cydarex_retail_library_api_Success_Lcom_cydarex_retail_library_api_Failure_Lcom_cydarex_retail_library_api_models_ScreenOrientation_Handler:Com.Cydarex.Retail.Library.Api.ITerminalInvoker, ZenbeNia.Droid.WelnolioBinding")]
		void StartRefundTransaction (long amount, global::Java.Util.Currency? currency, string? metadata, ISuccess? onSuccess, IFailure? onFailure, Com.Cydarex.Retail.Library.Api.Models.ScreenOrientation? screenOrientation);

		/// <summary>
		/// This is the only refund overload that carries orientation, fullscreen and timeout
		/// together, matching the suffix ScreenOrientation;ZI.
		/// </summary>
		[Register ("startRefundTransaction", "(JLjava/util/Currency;Ljava/lang/String;Lcom/cydarex/retail/library/api/Success;Lcom/cydarex/retail/library/api/Failure;Lcom/cydarex/retail/library/api/models/ScreenOrientation;ZI)V", "GetStartRefundTransaction_JLjava_util_Currency_Ljava_lang_String_Lcom_cydarex_retail_library_api_Success_Lcom_cydarex_retail_library_api_Failure_Lcom_cydarex_retail_library_api_models_ScreenOrientation_ZIHandler:Com.Cydarex.Retail.Library.Api.ITerminalInvoker, ZenbeNia.Droid.WelnolioBinding")]
		void StartRefundTransaction (long amount, global::Java.Util.Currency? currency, string? metadata, ISuccess? onSuccess, IFailure? onFailure, Com.Cydarex.Retail.Library.Api.Models.ScreenOrientation? screenOrientation, bool fullscreen, int approvedResultTimeoutSecs);

		/// <summary>
		/// Refund with orientation and timeout but no fullscreen flag, suffix ScreenOrientation;I.
		/// </summary>
		[Register ("startRefundTransaction", "(JLjava/util/Currency;Ljava/lang/String;Lcom/cydarex/retail/library/api/Success;Lcom/cydarex/retail/library/api/Failure;Lcom/cydarex/retail/library/api/models/ScreenOrientation;I)V", "GetStartRefundTransaction_JLjava_util_Currency_Ljava_lang_String_Lcom_cydarex_retail_library_api_Success_Lcom_cydarex_retail_library_api_Failure_Lcom_cydarex_retail_library_api_models_ScreenOrientation_IHandler:Com.Cydarex.Retail.Library.Api.ITerminalInvoker, ZenbeNia.Droid.WelnolioBinding")]
		void StartRefundTransaction (long amount, global::Java.Util.Currency? currency, string? metadata, ISuccess? onSuccess, IFailure? onFailure, Com.Cydarex.Retail.Library.Api.Models.ScreenOrientation? screenOrientation, int approvedResultTimeoutSecs);

		/// <summary>
		/// Refund with only the timeout, suffix I. An int argument such as 60 selects this overload
		/// over the bool one.
		/// </summary>
		[Register ("startRefundTransaction", "(JLjava/util/Currency;Ljava/lang/String;Lcom/cydarex/retail/library/api/Success;Lcom/cydarex/retail/library/api/Failure;I)V", "GetStartRefundTransaction_JLjava_util_Currency_Ljava_lang_String_Lcom_cydarex_retail_library_api_Success_Lcom_cydarex_retail_library_api_Failure_IHandler:Com.Cydarex.Retail.Library.Api.ITerminalInvoker, ZenbeNia.Droid.WelnolioBinding")]
		void StartRefundTransaction (long amount, global::Java.Util.Currency? currency, string? metadata, ISuccess? onSuccess, IFailure? onFailure, int approvedResultTimeoutSecs);

		/// <summary>
		/// Among the troubleshoot overloads, only this one declares its callbacks non-nullable.
		/// That marking affects compiler warnings alone; the descriptor names the same reference
		/// types either way.
		/// </summary>
		[Register ("startTroubleshootProcess", "(Lcom/cydarex/retail/library/api/Success;Lcom/cydarex/retail/library/api/Failure;)V", "GetStartTroubleshootProcess_Lcom_cydarex_retail_library_api_Success_Lcom_cydarex_retail_library_api_Failure_Handler:Com.Cydarex.Retail.Library.Api.ITerminalInvoker, ZenbeNia.Droid.WelnolioBinding")]
		void StartTroubleshootProcess (ISuccess onSuccess, IFailure onFailure);

		/// <summary>
		/// displayResults is the single boolean after the callbacks, giving the suffix Z.
		/// </summary>
		[Register ("startTroubleshootProcess", "(Lcom/cydarex/retail/library/api/Success;Lcom/cydarex/retail/library/api/Failure;Z)V", "GetStartTroubleshootProcess_Lcom_cydarex_retail_library_api_Success_Lcom_cydarex_retail_library_api_Failure_ZHandler:Com.Cydarex.Retail.Library.Api.ITerminalInvoker, ZenbeNia.Droid.WelnolioBinding")]
		void StartTroubleshootProcess (ISuccess? onSuccess, IFailure? onFailure, bool displayResults);

		/// <summary>
		/// Takes two booleans, displayResults then fullscreen (ZZ). Because both are the same type,
		/// swapped arguments compile and bind silently with their meanings exchanged.
		/// </summary>
		[Register ("startTroubleshootProcess", "(Lcom/cydarex/retail/library/api/Success;Lcom/cydarex/retail/library/api/Failure;ZZ)V", "GetStartTroubleshootProcess_Lcom_cydarex_retail_library_api_Success_Lcom_cydarex_retail_library_api_Failure_ZZHandler:Com.Cydarex.Retail.Library.Api.ITerminalInvoker, ZenbeNia.Droid.WelnolioBinding")]
		void StartTroubleshootProcess (ISuccess? onSuccess, IFailure? onFailure, bool displayResults, bool fullscreen);

		/// <summary>
		/// Here the orientation type is written as Models.ScreenOrientation, which resolves to the
		/// same Com.Cydarex.Retail.Library.Api.Models type used elsewhere.
		/// </summary>
		[Register ("startTroubleshootProcess", "(Lcom/cydarex/retail/library/api/Success;Lcom/cydarex/retail/library/api/Failure;ZLcom/cydarex/retail/library/api/models/ScreenOrientation;)V", "GetStartTroubleshootProcess_Lcom_cydarex_retail_library_api_Success_Lcom_cydarex_retail_library_api_Failure_ZLcom_cydarex_retail_library_api_models_ScreenOrientation_Handler:Com.Cydarex.Retail.Library.Api.ITerminalInvoker, ZenbeNia.Droid.WelnolioBinding")]
		void StartTroubleshootProcess (ISuccess? onSuccess, IFailure? onFailure, bool displayResults, Models.ScreenOrientation? screenOrientation);

		/// <summary>
		/// Takes boolean, orientation, boolean in that order: displayResults, ScreenOrientation,
		/// fullscreen. The descriptor suffix is
		/// ZLcom/cydarex/retail/library/api/models/ScreenOrientation;Z.
		/// </summary>
		[Register ("startTroubleshootProcess", "(Lcom/cydarex/retail/library/api/Success;Lcom/cydarex/retail/library/api/Failure;ZLcom/cydarex/retail/library/api/models/ScreenOrientation;Z)V", "GetStartTroubleshootProcess_Lcom_cydarex_retail_library_api_Success_Lcom_cydarex_retail_library_api_Failure_ZLcom_cydarex_retail_library_api_models_ScreenOrientation_ZHandler:Com.Cydarex.Retail.Library.Api.ITerminalInvoker, ZenbeNia.Droid.WelnolioBinding")]
		void StartTroubleshootProcess (ISuccess? onSuccess, IFailure? onFailure, bool displayResults, Com.Cydarex.Retail.Library.Api.Models.ScreenOrientation? screenOrientation, bool fullscreen);

		/// <summary>
		/// Drops displayResults and takes orientation then fullscreen. A call such as (s, f,
		/// orientation, true) resolves here, while (s, f, true, orientation) goes to the overload
		/// that takes displayResults first.
		/// </summary>
		[Register ("startTroubleshootProcess", "(Lcom/cydarex/retail/library/api/Success;Lcom/cydarex/retail/library/api/Failure;Lcom/cydarex/retail/library/api/models/ScreenOrientation;Z)V", "GetStartTroubleshootProcess_Lcom_cydarex_retail_library_api_Success_Lcom_cydarex_retail_library_api_Failure_Lcom_cydarex_retail_library_api_models_ScreenOrientation_ZHandler:Com.Cydarex.Retail.Library.Api.ITerminalInvoker, ZenbeNia.Droid.WelnolioBinding")]
		void StartTroubleshootProcess (ISuccess? onSuccess, IFailure? onFailure, Com.Cydarex.Retail.Library.Api.Models.ScreenOrientation? screenOrientation, bool fullscreen);
	}
}
