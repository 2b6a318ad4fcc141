/*
 * Binds a Java callback interface, generic in T, with one void method taking an object. T is
 * erased to Java.Lang.Object, so a handler receives the failure result untyped and must cast it.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Android.Runtime;

namespace Com.Cydarex.Retail.Library.Api {
	/// <java-name>
	/// com/cydarex/retail/library/api/Failure
	/// </java-name>
	[Register ("com/cydarex/retail/library/api/Failure", "", "Com.Cydarex.Retail.Library.Api.IFailureInvoker")]
	[global::Java.Interop.JavaTypeParameters (new string [] { "T" })]
	public partial interface IFailure : IJavaObject, IDisposable, global::Java.Interop.IJavaPeerable
	{

		// The JNI signature (Ljava/lang/Object;)V means invoke takes exactly one object reference
		// and returns nothing.
		[Register ("invoke", "(Ljava/lang/Object;)V", "GetInvoke_Ljava_lang_Object_Handler:Com.Cydarex.Retail.Library.Api.IFailureInvoker, ZenbeNia.Droid.WelnolioBinding")]
		void Invoke (global::Java.Lang.Object? result);

	}
}
