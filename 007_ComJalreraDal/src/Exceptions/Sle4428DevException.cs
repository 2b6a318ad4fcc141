/*
 * Gives managed code access to the Java exception class
 * com/jalrera/dal/exceptions/Sle4428DevException over JNI. The static _members table, created from
 * the JNI class name, supplies the class handle, the peer members and the threshold properties.
 * The public constructors build a new Java object from an ESle4428DevException value or from a
 * code and message. Both allocate the object, attach its handle here and then run the Java
 * constructor. The protected constructor adopts a reference that already exists.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Jalrera.Dal.Exceptions
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='Sle4428DevException']"
	[global::Android.Runtime.Register ("com/jalrera/dal/exceptions/Sle4428DevException", DoNotGenerateAcw=true)]
	public class Sle4428DevException : AGeneralException {
		/// <summary>
		/// Class reference for this Java type from _members; the new modifier hides the base class
		/// member of the same name.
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
		/// ThresholdClass and ThresholdType are read from the same table, so dispatch treats this
		/// class as its starting point.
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
		/// Wraps an existing Java reference rather than creating one; transfer controls who owns
		/// the reference afterwards.
		/// </summary>
		protected Sle4428DevException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/jalrera/dal/exceptions/Sle4428DevException", typeof (Sle4428DevException));

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='Sle4428DevException']/constructor[@name='Sle4428DevException' and count(parameter)=1 and parameter[1][@type='com.jalrera.dal.exceptions.ESle4428DevException']]"
		[Register  (".ctor", "(Lcom/jalrera/dal/exceptions/ESle4428DevException;)V", "")]
		public unsafe Sle4428DevException (global::Com.Jalrera.Dal.Exceptions.ESle4428DevException? exception) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle is already set when construction began on the Java side, so the method
			// returns without allocating again.
			if (((global::Java.Interop.IJavaPeerable) this).Handle != IntPtr.Zero)
				return;

			try {
				var __args = stackalloc JniArgumentValue [1];
				// A null exception becomes a zero handle, which arrives in Java as null.
				__args [0] = new JniArgumentValue ((exception == null) ? IntPtr.Zero : ((global::Java.Lang.Object) exception).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/jalrera/dal/exceptions/ESle4428DevException;)V", GetType (), __args);
				// Binds this wrapper to the new object before the Java constructor runs, taking
				// ownership of the local reference from StartCreateInstance.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/jalrera/dal/exceptions/ESle4428DevException;)V", this, __args);
			} finally {
				// Keeps exception reachable through the JNI calls, since only its raw handle was
				// stored in the argument.
				global::System.GC.KeepAlive (exception);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='Sle4428DevException']/constructor[@name='Sle4428DevException' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='java.lang.String']]"
		[Register  (".ctor", "(ILjava/lang/String;)V", "")]
		public unsafe Sle4428DevException (int code, string? errMsg) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (((global::Java.Interop.IJavaPeerable) this).Handle != IntPtr.Zero)
				return;

			// Makes a Java string local reference from errMsg; the finally block frees it whether
			// the constructor succeeds or fails.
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
