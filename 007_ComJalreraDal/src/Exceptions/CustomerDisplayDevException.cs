/*
 * Lets managed code create instances of a Java exception class in two ways: from a companion enum
 * value, or from an integer code plus a message string. Both constructors share the same JNI
 * sequence: an early return when a peer exists, stack-allocated arguments, StartCreateInstance,
 * SetHandle and FinishCreateInstance. They differ only in how arguments are marshalled and what
 * the finally block releases.
 */
using System;
using Android.Runtime;
using Com.Jalrera.Dal.Exceptions;
using Java.Interop;

namespace Com.Jalrera.Dal.Exceptions {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='CustomerDisplayDevException']"
	[global::Android.Runtime.Register ("com/jalrera/dal/exceptions/CustomerDisplayDevException", DoNotGenerateAcw=true)]
	public partial class CustomerDisplayDevException : global::Com.Jalrera.Dal.Exceptions.AGeneralException {
		/// <summary>
		/// Returns the JNI class handle held by _members, hiding the inherited one.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Points the base binding at this Java class, paired with ThresholdType below, so this
		/// wrapper is matched with its own class rather than the parent's.
		/// </summary>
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
		protected CustomerDisplayDevException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='CustomerDisplayDevException']/constructor[@name='CustomerDisplayDevException' and count(parameter)=1 and parameter[1][@type='com.jalrera.dal.exceptions.ECustomerDisplayDevException']]"
		[global::Android.Runtime.Register (".ctor", "(Lcom/jalrera/dal/exceptions/ECustomerDisplayDevException;)V", "")]
		public unsafe CustomerDisplayDevException (global::Com.Jalrera.Dal.Exceptions.ECustomerDisplayDevException? exception)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when the wrapper is already bound to a Java object.
			if (Handle != IntPtr.Zero)
				return;

			try {
				var __a = stackalloc global::Java.Interop.JniArgumentValue[1];
				// The argument buffer holds a raw handle, and a null enum value is written as
				// IntPtr.Zero.
				__a [0] = new global::Java.Interop.JniArgumentValue (exception == null ? IntPtr.Zero : ((global::Java.Lang.Object) exception).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/jalrera/dal/exceptions/ECustomerDisplayDevException;)V", GetType (), __a);
				// The wrapper must own the handle before FinishCreateInstance calls the Java
				// constructor against it.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/jalrera/dal/exceptions/ECustomerDisplayDevException;)V", this, __a);
			} finally {
				// The finally block runs even if construction throws, keeping the enum wrapper
				// alive for the whole JNI exchange.
				global::System.GC.KeepAlive (exception);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='CustomerDisplayDevException']/constructor[@name='CustomerDisplayDevException' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='java.lang.String']]"
		[global::Android.Runtime.Register (".ctor", "(ILjava/lang/String;)V", "")]
		public unsafe CustomerDisplayDevException (int code, string? errMsg)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// The message is turned into a Java string held as a local reference, which the
			// finally block releases.
			global::System.IntPtr native_errMsg = global::Android.Runtime.JNIEnv.NewString (errMsg);
			try {
				var __a = stackalloc global::Java.Interop.JniArgumentValue[2];
				// For example, code 5 with message "x" fills slot 0 with the int 5 and slot 1 with
				// the handle of the Java string "x".
				__a [0] = new global::Java.Interop.JniArgumentValue (code);
				__a [1] = new global::Java.Interop.JniArgumentValue (native_errMsg);
				var __r = _members.InstanceMethods.StartCreateInstance ("(ILjava/lang/String;)V", GetType (), __a);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(ILjava/lang/String;)V", this, __a);
			} finally {
				// Deleting the local reference after the call returns or throws keeps repeated
				// constructions from filling the JNI local reference table.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_errMsg);
			}
		}

		/// <summary>
		/// Ties this wrapper to its Java exception class; the class handle, threshold values and
		/// both constructors all use this one object.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/jalrera/dal/exceptions/CustomerDisplayDevException", typeof (CustomerDisplayDevException));
	}
}
