/*
 * Wraps the Java exception type com/jalrera/dal/exceptions/ScannerHwDevException so managed code
 * can create and pass it over JNI. The static _members table, built from the JNI class name and
 * this type, backs the class handle, the JniPeerMembers property and the two threshold properties.
 * Each public constructor follows the same order: check for an existing handle, allocate the Java
 * object, bind it to this wrapper, then call the Java constructor. The protected constructor wraps
 * an already existing Java reference.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Jalrera.Dal.Exceptions
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='ScannerHwDevException']"
	[global::Android.Runtime.Register ("com/jalrera/dal/exceptions/ScannerHwDevException", DoNotGenerateAcw=true)]
	public class ScannerHwDevException : AGeneralException {
		/// <summary>
		/// Exposes the JNI class handle held in _members; the new modifier keeps the base class's
		/// class_ref from applying here.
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
		/// This class handle and the ThresholdType value both come from _members and mark this type
		/// as the dispatch boundary.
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
		/// Adopts a Java object created elsewhere, with no Java constructor call; ownership of
		/// javaReference follows transfer.
		/// </summary>
		protected ScannerHwDevException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/jalrera/dal/exceptions/ScannerHwDevException", typeof (ScannerHwDevException));

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='ScannerHwDevException']/constructor[@name='ScannerHwDevException' and count(parameter)=1 and parameter[1][@type='com.jalrera.dal.exceptions.EScannerHwDevException']]"
		[Register  (".ctor", "(Lcom/jalrera/dal/exceptions/EScannerHwDevException;)V", "")]
		public unsafe ScannerHwDevException (global::Com.Jalrera.Dal.Exceptions.EScannerHwDevException? exception) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a handle already exists, the Java object was made first, so the constructor
			// creates nothing more.
			if (((global::Java.Interop.IJavaPeerable) this).Handle != IntPtr.Zero)
				return;

			try {
				var __args = stackalloc JniArgumentValue [1];
				// Uses the wrapped object's handle as the single argument, or zero when exception
				// is null, giving Java a null.
				__args [0] = new JniArgumentValue ((exception == null) ? IntPtr.Zero : ((global::Java.Lang.Object) exception).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/jalrera/dal/exceptions/EScannerHwDevException;)V", GetType (), __args);
				// The handle is bound between allocation and the Java constructor call, and this
				// wrapper takes over the local reference.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/jalrera/dal/exceptions/EScannerHwDevException;)V", this, __args);
			} finally {
				// Keeps exception alive until FinishCreateInstance returns, so the handle in the
				// argument stays valid.
				global::System.GC.KeepAlive (exception);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='ScannerHwDevException']/constructor[@name='ScannerHwDevException' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='java.lang.String']]"
		[Register  (".ctor", "(ILjava/lang/String;)V", "")]
		public unsafe ScannerHwDevException (int code, string? errMsg) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (((global::Java.Interop.IJavaPeerable) this).Handle != IntPtr.Zero)
				return;

			// Creates a Java string local reference from errMsg; the finally block deletes it even
			// if creating the object throws.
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
