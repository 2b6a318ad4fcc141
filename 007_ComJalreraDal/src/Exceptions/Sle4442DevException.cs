/*
 * Maps the Java exception com/jalrera/dal/exceptions/Sle4442DevException onto a managed class over
 * JNI. A static peer-members table, built from the JNI class name, answers the class handle, the
 * member lookup and the threshold type. One public constructor takes an Esle4442DevException
 * value, with a lowercase s, and the other takes an int code and a message. Each allocates the
 * Java object, binds its handle to this wrapper and then runs the matching Java constructor. The
 * protected constructor wraps an existing reference.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Jalrera.Dal.Exceptions {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='Sle4442DevException']"
	[global::Android.Runtime.Register ("com/jalrera/dal/exceptions/Sle4442DevException", DoNotGenerateAcw=true)]
	public class Sle4442DevException : AGeneralException {
		/// <summary>
		/// JNI class handle taken from _members; the new modifier makes this subclass use its own
		/// class rather than the inherited one.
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
		/// This handle and ThresholdType both come from _members and define where member dispatch
		/// stops for this type.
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
		/// Adopts an existing Java object; the handle and the ownership mode go unchanged to the
		/// base class.
		/// </summary>
		protected Sle4442DevException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/jalrera/dal/exceptions/Sle4442DevException", typeof (Sle4442DevException));

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='Sle4442DevException']/constructor[@name='Sle4442DevException' and count(parameter)=1 and parameter[1][@type='com.jalrera.dal.exceptions.Esle4442DevException']]"
		[Register  (".ctor", "(Lcom/jalrera/dal/exceptions/Esle4442DevException;)V", "")]
		public unsafe Sle4442DevException (global::Com.Jalrera.Dal.Exceptions.Esle4442DevException? exception) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Returns at once when a peer handle already exists, which avoids creating a second
			// Java object.
			if (((global::Java.Interop.IJavaPeerable) this).Handle != IntPtr.Zero)
				return;

			try {
				var __args = stackalloc JniArgumentValue [1];
				// Sends the handle of exception, or zero when exception is null, and Java receives
				// null for zero.
				__args [0] = new JniArgumentValue ((exception == null) ? IntPtr.Zero : ((global::Java.Lang.Object) exception).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/jalrera/dal/exceptions/Esle4442DevException;)V", GetType (), __args);
				// Sets the handle after allocation and before FinishCreateInstance, so the Java
				// constructor runs on an object already tied to this wrapper.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/jalrera/dal/exceptions/Esle4442DevException;)V", this, __args);
			} finally {
				// Stops exception from being collected while the JNI calls still use its handle.
				global::System.GC.KeepAlive (exception);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='Sle4442DevException']/constructor[@name='Sle4442DevException' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='java.lang.String']]"
		[Register  (".ctor", "(ILjava/lang/String;)V", "")]
		public unsafe Sle4442DevException (int code, string? errMsg) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (((global::Java.Interop.IJavaPeerable) this).Handle != IntPtr.Zero)
				return;

			// Converts errMsg into a Java string local reference; the finally block deletes it on
			// every exit path.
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
