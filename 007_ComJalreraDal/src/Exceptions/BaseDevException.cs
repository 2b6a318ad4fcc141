/*
 * Wraps a Java exception class so managed code can create and hold instances of it through JNI.
 * Both public constructors follow one sequence. They skip all work if a Java peer is already
 * attached, and otherwise marshal the arguments into a stack buffer, allocate the Java object,
 * bind its handle to this wrapper, and then run the Java constructor. The static _members binding
 * is shared by every member here and is the route to the Java class.
 */
using System;
using Android.Runtime;
using Com.Jalrera.Dal.Exceptions;
using Java.Interop;


namespace Com.Jalrera.Dal.Exceptions {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='BaseDevException']"
	[global::Android.Runtime.Register ("com/jalrera/dal/exceptions/BaseDevException", DoNotGenerateAcw=true)]
	public partial class BaseDevException : global::Com.Jalrera.Dal.Exceptions.AGeneralException {
		/// <summary>
		/// Hides the base class's class_ref, so code typed against this wrapper gets the JNI class
		/// handle of this Java class rather than the parent's.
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
		protected BaseDevException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='BaseDevException']/constructor[@name='BaseDevException' and count(parameter)=1 and parameter[1][@type='com.jalrera.dal.exceptions.EBaseDevException']]"
		[global::Android.Runtime.Register (".ctor", "(Lcom/jalrera/dal/exceptions/EBaseDevException;)V", "")]
		public unsafe BaseDevException (global::Com.Jalrera.Dal.Exceptions.EBaseDevException? exception)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means a Java object is already bound to this wrapper, so the
			// constructor returns instead of creating a second Java object.
			if (Handle != IntPtr.Zero)
				return;

			try {
				var __a = stackalloc global::Java.Interop.JniArgumentValue[1];
				// A null argument is passed as a zero handle, which Java receives as null.
				__a [0] = new global::Java.Interop.JniArgumentValue (exception == null ? IntPtr.Zero : ((global::Java.Lang.Object) exception).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/jalrera/dal/exceptions/EBaseDevException;)V", GetType (), __a);
				// The handle is bound before FinishCreateInstance runs the Java constructor, so
				// the new Java object already has its managed peer; TransferLocalRef hands the
				// local reference to this wrapper to manage.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/jalrera/dal/exceptions/EBaseDevException;)V", this, __a);
			} finally {
				// Keeps the argument's wrapper reachable until the JNI calls finish, so its Java
				// handle cannot be released while the buffer still holds it.
				global::System.GC.KeepAlive (exception);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='BaseDevException']/constructor[@name='BaseDevException' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='java.lang.String']]"
		[global::Android.Runtime.Register (".ctor", "(ILjava/lang/String;)V", "")]
		public unsafe BaseDevException (int code, string? errMsg)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// The message becomes a JNI local reference that the finally block deletes whether
			// construction succeeds or throws.
			global::System.IntPtr native_errMsg = global::Android.Runtime.JNIEnv.NewString (errMsg);
			try {
				var __a = stackalloc global::Java.Interop.JniArgumentValue[2];
				__a [0] = new global::Java.Interop.JniArgumentValue (code);
				__a [1] = new global::Java.Interop.JniArgumentValue (native_errMsg);
				var __r = _members.InstanceMethods.StartCreateInstance ("(ILjava/lang/String;)V", GetType (), __a);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(ILjava/lang/String;)V", this, __a);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_errMsg);
			}
		}

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/jalrera/dal/exceptions/BaseDevException", typeof (BaseDevException));
	}
}
