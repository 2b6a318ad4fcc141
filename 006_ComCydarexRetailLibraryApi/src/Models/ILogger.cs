/*
 * Binds a Java logger interface with a single method that receives a message string and a Java
 * Throwable.
 */
using System;
using Android.Runtime;
using Com.Cydarex.Retail.Library.Api.Models;
using IJavaObject = Android.Runtime.IJavaObject;
using IJavaPeerable = Java.Interop.IJavaPeerable;

namespace Com.Cydarex.Retail.Library.Api.Models {
	[Register ("com/cydarex/retail/library/api/models/Logger", "", "Com.Cydarex.Retail.Library.Api.Models.ILoggerInvoker")]
	public partial interface ILogger : IJavaObject, IDisposable, IJavaPeerable {
		/// <summary>
		/// Both arguments are nullable. The descriptor is (String, Throwable) returning void.
		/// </summary>
		[Register ("invoke", "(Ljava/lang/String;Ljava/lang/Throwable;)V", "GetInvoke_Ljava_lang_String_Ljava_lang_Throwable_Handler:Com.Cydarex.Retail.Library.Api.Models.ILoggerInvoker, ZenbeNia.Droid.WelnolioBinding")]
		void Invoke (string? message, global::Java.Lang.Throwable? error);
	}
}
