/*
 * Binds managed code to the Java class com/jalrera/dal/exceptions/PhoneDevException over JNI. The
 * static _members table, built from the JNI class name and this type, backs the class handle, the
 * peer members and the threshold properties. Creation follows one sequence in both public
 * constructors: allocate the Java object, attach its handle to this wrapper, then run the matching
 * Java constructor. The protected constructor only wraps a reference that already exists.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Jalrera.Dal.Exceptions {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='PhoneDevException']"
	[global::Android.Runtime.Register ("com/jalrera/dal/exceptions/PhoneDevException", DoNotGenerateAcw=true)]
	public class PhoneDevException : AGeneralException {
		/// <summary>
		/// Returns the JNI class reference held by _members; the new modifier keeps the base
		/// class's class_ref from being used for this type.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports this class's JNI handle as the dispatch threshold, matching the managed type
		/// given by ThresholdType.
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

		/// <summary>
		/// Used when a Java object already exists; the handle and its ownership mode go straight to
		/// the base class.
		/// </summary>
		protected PhoneDevException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/jalrera/dal/exceptions/PhoneDevException", typeof (PhoneDevException));

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='PhoneDevException']/constructor[@name='PhoneDevException' and count(parameter)=1 and parameter[1][@type='com.jalrera.dal.exceptions.EPhoneDevException']]"
		[Register  (".ctor", "(Lcom/jalrera/dal/exceptions/EPhoneDevException;)V", "")]
		public unsafe PhoneDevException (global::Com.Jalrera.Dal.Exceptions.EPhoneDevException? exception) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation if a Java peer is already attached, which prevents a duplicate Java
			// object for this wrapper.
			if (((global::Java.Interop.IJavaPeerable) this).Handle != IntPtr.Zero)
				return;

			try {
				var __args = stackalloc JniArgumentValue [1];
				// The argument is the wrapped object's JNI handle, or zero when exception is null.
				__args [0] = new JniArgumentValue ((exception == null) ? IntPtr.Zero : ((global::Java.Lang.Object) exception).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/jalrera/dal/exceptions/EPhoneDevException;)V", GetType (), __args);
				// The handle must be set between StartCreateInstance and FinishCreateInstance so
				// the Java constructor runs on an object already tied to this wrapper.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/jalrera/dal/exceptions/EPhoneDevException;)V", this, __args);
			} finally {
				// Holds exception alive through the JNI call, since only its raw handle was copied
				// into the argument.
				global::System.GC.KeepAlive (exception);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='PhoneDevException']/constructor[@name='PhoneDevException' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='java.lang.String']]"
		[Register  (".ctor", "(ILjava/lang/String;)V", "")]
		public unsafe PhoneDevException (int code, string? errMsg) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (((global::Java.Interop.IJavaPeerable) this).Handle != IntPtr.Zero)
				return;

			// Creates a Java string for errMsg; it is released by DeleteLocalRef in the finally
			// block even when construction fails.
			IntPtr native_errMsg = JNIEnv.NewString (errMsg);
			try {
				var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (code);
				__args [1] = new JniArgumentValue (native_errMsg);
				var __r = _members.InstanceMethods.StartCreateInstance ("(ILjava/lang/String;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(ILjava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_errMsg);
			}
		}

	}
}
