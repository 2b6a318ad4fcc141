/*
 * Binds a Java callback interface with one parameterless void method.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Android.Runtime;

namespace Com.Cydarex.Retail.Library.Api {
	/// <java-name>
	/// com/cydarex/retail/library/api/SuccessWithoutResult
	/// </java-name>
	[Register ("com/cydarex/retail/library/api/SuccessWithoutResult", "", "Com.Cydarex.Retail.Library.Api.ISuccessWithoutResultInvoker")]
	public partial interface ISuccessWithoutResult : IJavaObject, IDisposable, global::Java.Interop.IJavaPeerable
	{

		/// <summary>
		/// The JNI signature ()V means invoke takes no arguments and returns nothing, so this
		/// callback signals completion without carrying a value.
		/// </summary>
		[Register ("invoke", "()V", "GetInvokeHandler:Com.Cydarex.Retail.Library.Api.ISuccessWithoutResultInvoker, ZenbeNia.Droid.WelnolioBinding")]
		void Invoke ();

	}
}
