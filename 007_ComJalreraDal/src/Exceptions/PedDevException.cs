/*
 * Exposes the Java exception type com/jalrera/dal/exceptions/PedDevException to managed code
 * through JNI. One static peer-members table, keyed by the JNI class name, supplies the class
 * handle, the member lookup and the threshold type. The public constructors create a new Java
 * object from an EPedDevException value or from a code and message. The protected constructor
 * adopts a Java object that already exists.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Jalrera.Dal.Exceptions {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='PedDevException']"
	[global::Android.Runtime.Register ("com/jalrera/dal/exceptions/PedDevException", DoNotGenerateAcw=true)]
	public class PedDevException : AGeneralException {
		/// <summary>
		/// JNI class handle read from the shared peer-members table; the new modifier hides the
		/// base class member of the same name, so this subclass resolves its own class.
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
		/// ThresholdClass and ThresholdType both come from the same table and mark this class as
		/// the boundary used when dispatching members.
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
		/// Wraps an existing Java reference without creating a new object; transfer decides whether
		/// this wrapper takes ownership of that reference.
		/// </summary>
		protected PedDevException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/jalrera/dal/exceptions/PedDevException", typeof (PedDevException));

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='PedDevException']/constructor[@name='PedDevException' and count(parameter)=1 and parameter[1][@type='com.jalrera.dal.exceptions.EPedDevException']]"
		[Register  (".ctor", "(Lcom/jalrera/dal/exceptions/EPedDevException;)V", "")]
		public unsafe PedDevException (global::Com.Jalrera.Dal.Exceptions.EPedDevException? exception) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle is already present when the Java side created the object first, so no
			// second Java instance is made.
			if (((global::Java.Interop.IJavaPeerable) this).Handle != IntPtr.Zero)
				return;

			try {
				var __args = stackalloc JniArgumentValue [1];
				// A null exception is passed as a zero handle and reaches the Java constructor as
				// null.
				__args [0] = new JniArgumentValue ((exception == null) ? IntPtr.Zero : ((global::Java.Lang.Object) exception).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/jalrera/dal/exceptions/EPedDevException;)V", GetType (), __args);
				// Binds the newly allocated object to this wrapper before the Java constructor
				// runs, and takes over the local reference that StartCreateInstance returned.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/jalrera/dal/exceptions/EPedDevException;)V", this, __args);
			} finally {
				// Keeps the managed exception wrapper reachable until the call ends, so its handle
				// stays valid while Java reads it.
				global::System.GC.KeepAlive (exception);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='PedDevException']/constructor[@name='PedDevException' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='java.lang.String']]"
		[Register  (".ctor", "(ILjava/lang/String;)V", "")]
		public unsafe PedDevException (int code, string? errMsg) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (((global::Java.Interop.IJavaPeerable) this).Handle != IntPtr.Zero)
				return;

			// The message becomes a Java string local reference; the finally block deletes it
			// whether construction succeeds or throws.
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
