/*
 * Binds a Java callback interface, generic in T, whose single method receives a result object and
 * returns nothing. Because T is erased to Java.Lang.Object, implementers cast the result
 * themselves.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Android.Runtime;

namespace Com.Cydarex.Retail.Library.Api {
	/// <java-name>
	/// com/cydarex/retail/library/api/Success
	/// </java-name>
	[Register ("com/cydarex/retail/library/api/Success", "", "Com.Cydarex.Retail.Library.Api.ISuccessInvoker")]
	[global::Java.Interop.JavaTypeParameters (new string [] { "T" })]
	public partial interface ISuccess : IJavaObject, IDisposable, global::Java.Interop.IJavaPeerable
	{

		// The signature string must match the Java method exactly, or the method cannot be
		// resolved when Java calls back.
		[Register ("invoke", "(Ljava/lang/Object;)V", "GetInvoke_Ljava_lang_Object_Handler:Com.Cydarex.Retail.Library.Api.ISuccessInvoker, ZenbeNia.Droid.WelnolioBinding")]
		void Invoke (global::Java.Lang.Object? result);

	}
}
