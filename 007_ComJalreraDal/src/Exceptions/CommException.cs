/*
 * Makes a Java exception class constructible from managed code, taking one companion enum value as
 * its only input. The public constructor reserves a stack argument slot and asks the static
 * _members binding to allocate the Java object. It then binds that handle to this wrapper and runs
 * the Java constructor with the same argument.
 */
using System;
using Android.Runtime;
using Com.Jalrera.Dal.Exceptions;
using Java.Interop;

namespace Com.Jalrera.Dal.Exceptions {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='CommException']"
	[global::Android.Runtime.Register ("com/jalrera/dal/exceptions/CommException", DoNotGenerateAcw=true)]
	public partial class CommException : global::Com.Jalrera.Dal.Exceptions.AGeneralException {
		/// <summary>
		/// The new modifier shadows the parent's static class_ref, so lookups through this type
		/// resolve to its own Java class.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		// This method is called for all wrapper types in the managed hierarchy.
		protected CommException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='CommException']/constructor[@name='CommException' and count(parameter)=1 and parameter[1][@type='com.jalrera.dal.exceptions.ECommException']]"
		[global::Android.Runtime.Register (".ctor", "(Lcom/jalrera/dal/exceptions/ECommException;)V", "")]
		public unsafe CommException (global::Com.Jalrera.Dal.Exceptions.ECommException? exception)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// When a handle is already present the Java object exists, so the body is skipped.
			if (Handle != IntPtr.Zero)
				return;

			try {
				var __a = stackalloc global::Java.Interop.JniArgumentValue[1];
				// Casting to Java.Lang.Object reads the enum's JNI handle; null is sent as a zero
				// handle.
				__a [0] = new global::Java.Interop.JniArgumentValue (exception == null ? IntPtr.Zero : ((global::Java.Lang.Object) exception).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/jalrera/dal/exceptions/ECommException;)V", GetType (), __a);
				// TransferLocalRef gives this wrapper ownership of the new local reference. Doing
				// this before FinishCreateInstance means the Java constructor runs on an object
				// already tied to this peer.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/jalrera/dal/exceptions/ECommException;)V", this, __a);
			} finally {
				// Prevents the enum wrapper from being collected while its handle sits in the
				// unmanaged argument buffer.
				global::System.GC.KeepAlive (exception);
			}
		}

		/// <summary>
		/// Maps this wrapper to the Java class com/jalrera/dal/exceptions/CommException; every JNI
		/// lookup in this file goes through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/jalrera/dal/exceptions/CommException", typeof (CommException));
	}
}
