/*
 * Makes the Java exception com/jalrera/dal/exceptions/PukDevException available to managed code
 * through JNI. A static peer-members table, keyed by the JNI class name, provides the class
 * handle, the member lookup and the threshold type. Both public constructors first check for an
 * existing handle. If none exists, they start the Java instance, bind its handle to this object
 * and complete construction with the Java constructor signature. A protected constructor adopts
 * existing Java references.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Jalrera.Dal.Exceptions {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='PukDevException']"
	[global::Android.Runtime.Register ("com/jalrera/dal/exceptions/PukDevException", DoNotGenerateAcw=true)]
	public class PukDevException : AGeneralException {
		/// <summary>
		/// JNI class handle taken from _members; the new modifier replaces the inherited class_ref
		/// for this subclass.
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
		/// Read from the peer-members table, this handle and the managed type of ThresholdType set
		/// where member dispatch stops.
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
		/// Takes an existing Java reference, and transfer decides whether this wrapper now owns it.
		/// </summary>
		protected PukDevException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/jalrera/dal/exceptions/PukDevException", typeof (PukDevException));

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='PukDevException']/constructor[@name='PukDevException' and count(parameter)=1 and parameter[1][@type='com.jalrera.dal.exceptions.EPukDevException']]"
		[Register  (".ctor", "(Lcom/jalrera/dal/exceptions/EPukDevException;)V", "")]
		public unsafe PukDevException (global::Com.Jalrera.Dal.Exceptions.EPukDevException? exception) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Returns early when a Java peer already exists, so no second Java object is created.
			if (((global::Java.Interop.IJavaPeerable) this).Handle != IntPtr.Zero)
				return;

			try {
				var __args = stackalloc JniArgumentValue [1];
				// A null exception is sent as a zero handle, which Java sees as null.
				__args [0] = new JniArgumentValue ((exception == null) ? IntPtr.Zero : ((global::Java.Lang.Object) exception).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/jalrera/dal/exceptions/EPukDevException;)V", GetType (), __args);
				// The local reference from StartCreateInstance passes to this wrapper before the
				// Java constructor runs in FinishCreateInstance.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/jalrera/dal/exceptions/EPukDevException;)V", this, __args);
			} finally {
				// Prevents collection of exception while its copied handle is still being used.
				global::System.GC.KeepAlive (exception);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='PukDevException']/constructor[@name='PukDevException' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='java.lang.String']]"
		[Register  (".ctor", "(ILjava/lang/String;)V", "")]
		public unsafe PukDevException (int code, string? errMsg) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (((global::Java.Interop.IJavaPeerable) this).Handle != IntPtr.Zero)
				return;

			// Turns errMsg into a Java string local reference; the finally block deletes it
			// however the try block ends.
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
