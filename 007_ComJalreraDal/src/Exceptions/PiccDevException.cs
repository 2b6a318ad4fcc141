/*
 * Represents the Java exception com/jalrera/dal/exceptions/PiccDevException as a managed type. A
 * single static peer-members table, created from the JNI class name, answers the class handle, the
 * member lookup and the threshold type. Each public constructor allocates the Java object,
 * attaches the handle to this wrapper and then invokes the Java constructor whose signature it
 * names. The protected constructor attaches an existing Java reference instead.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Jalrera.Dal.Exceptions
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='PiccDevException']"
	[global::Android.Runtime.Register ("com/jalrera/dal/exceptions/PiccDevException", DoNotGenerateAcw=true)]
	public class PiccDevException : AGeneralException {
		/// <summary>
		/// Class handle for JNI calls, read from _members; the new modifier hides the inherited
		/// class_ref so calls use this subclass.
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
		/// Both threshold properties read from _members, so member dispatch stops at this class's
		/// JNI handle and managed type.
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
		/// Attaches a Java object that already exists; the transfer value says who owns
		/// javaReference afterwards.
		/// </summary>
		protected PiccDevException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/jalrera/dal/exceptions/PiccDevException", typeof (PiccDevException));

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='PiccDevException']/constructor[@name='PiccDevException' and count(parameter)=1 and parameter[1][@type='com.jalrera.dal.exceptions.EPiccDevException']]"
		[Register  (".ctor", "(Lcom/jalrera/dal/exceptions/EPiccDevException;)V", "")]
		public unsafe PiccDevException (global::Com.Jalrera.Dal.Exceptions.EPiccDevException? exception) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means the Java object already exists, so the constructor returns
			// early without creating another.
			if (((global::Java.Interop.IJavaPeerable) this).Handle != IntPtr.Zero)
				return;

			try {
				var __args = stackalloc JniArgumentValue [1];
				// A null exception is passed as a zero handle, and the Java constructor receives
				// null.
				__args [0] = new JniArgumentValue ((exception == null) ? IntPtr.Zero : ((global::Java.Lang.Object) exception).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/jalrera/dal/exceptions/EPiccDevException;)V", GetType (), __args);
				// Takes ownership of the local reference from StartCreateInstance before
				// FinishCreateInstance calls the Java constructor, which the binding requires.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/jalrera/dal/exceptions/EPiccDevException;)V", this, __args);
			} finally {
				// Keeps exception from being collected mid-call, because the argument holds only
				// its raw handle.
				global::System.GC.KeepAlive (exception);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='PiccDevException']/constructor[@name='PiccDevException' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='java.lang.String']]"
		[Register  (".ctor", "(ILjava/lang/String;)V", "")]
		public unsafe PiccDevException (int code, string? errorMsg) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (((global::Java.Interop.IJavaPeerable) this).Handle != IntPtr.Zero)
				return;

			// Converts errorMsg into a Java string local reference; the finally block deletes that
			// reference on both success and failure.
			IntPtr native_errorMsg = JNIEnv.NewString (errorMsg);
			try {
				var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (code);
				__args [1] = new JniArgumentValue (native_errorMsg);
				var __r = _members.InstanceMethods.StartCreateInstance ("(ILjava/lang/String;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(ILjava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_errorMsg);
			}
		}

	}
}
