/*
 * Lets managed code create and hold instances of the Java exception
 * com/jalrera/dal/exceptions/PrinterDevException. The static _members table, built from the JNI
 * class name and this type, is the source for the class handle, the member lookup and the
 * threshold properties. New instances are made in three ordered steps: allocate the Java object,
 * attach its handle to this wrapper, then run the Java constructor. The Java constructor is chosen
 * either by an EPrintDevException argument or by an int and string pair.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Jalrera.Dal.Exceptions
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='PrinterDevException']"
	[global::Android.Runtime.Register ("com/jalrera/dal/exceptions/PrinterDevException", DoNotGenerateAcw=true)]
	public class PrinterDevException : AGeneralException {
		/// <summary>
		/// Returns the JNI class reference from _members; the new modifier shadows the base class
		/// member so this type's class is used.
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
		/// ThresholdClass and ThresholdType together tell the binding that this class is where
		/// member lookup starts.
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
		/// Wraps a reference produced elsewhere; no Java constructor runs, and ownership follows
		/// transfer.
		/// </summary>
		protected PrinterDevException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/jalrera/dal/exceptions/PrinterDevException", typeof (PrinterDevException));

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='PrinterDevException']/constructor[@name='PrinterDevException' and count(parameter)=1 and parameter[1][@type='com.jalrera.dal.exceptions.EPrintDevException']]"
		[Register  (".ctor", "(Lcom/jalrera/dal/exceptions/EPrintDevException;)V", "")]
		public unsafe PrinterDevException (global::Com.Jalrera.Dal.Exceptions.EPrintDevException? exception) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Creation is skipped when a handle was already assigned, which happens when the Java
			// object was made first.
			if (((global::Java.Interop.IJavaPeerable) this).Handle != IntPtr.Zero)
				return;

			try {
				var __args = stackalloc JniArgumentValue [1];
				// Passes the wrapped object's handle, or zero so that Java receives null when
				// exception is null.
				__args [0] = new JniArgumentValue ((exception == null) ? IntPtr.Zero : ((global::Java.Lang.Object) exception).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/jalrera/dal/exceptions/EPrintDevException;)V", GetType (), __args);
				// Attaching the handle before FinishCreateInstance means the Java constructor
				// already sees this wrapper as its peer.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/jalrera/dal/exceptions/EPrintDevException;)V", this, __args);
			} finally {
				// Guarantees the exception wrapper outlives the native call that uses its handle.
				global::System.GC.KeepAlive (exception);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='PrinterDevException']/constructor[@name='PrinterDevException' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='java.lang.String']]"
		[Register  (".ctor", "(ILjava/lang/String;)V", "")]
		public unsafe PrinterDevException (int code, string? errMsg) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (((global::Java.Interop.IJavaPeerable) this).Handle != IntPtr.Zero)
				return;

			// Creates a Java string local reference from errMsg; the finally block always frees
			// it, so none are left behind on failure.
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
