/*
 * Exposes a Java exception class to managed code and lets a caller build one either from a
 * companion enum value or from an integer code with a message. Each constructor creates the Java
 * object in two JNI phases, allocation and then the constructor call, and attaches the managed
 * handle between them. The shared static _members binding supplies the class handle, the peer type
 * and the instance-method access used throughout.
 */
using System;
using Android.Runtime;
using Com.Jalrera.Dal.Exceptions;
using Java.Interop;


namespace Com.Jalrera.Dal.Exceptions {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='ChannelException']"
	[global::Android.Runtime.Register ("com/jalrera/dal/exceptions/ChannelException", DoNotGenerateAcw=true)]
	public partial class ChannelException : global::Com.Jalrera.Dal.Exceptions.AGeneralException {
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType give the base binding this wrapper's own Java class and
		/// managed type; each subclass overrides them so the base works with the most derived pair.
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
		protected ChannelException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='ChannelException']/constructor[@name='ChannelException' and count(parameter)=1 and parameter[1][@type='com.jalrera.dal.exceptions.EChannelException']]"
		[global::Android.Runtime.Register (".ctor", "(Lcom/jalrera/dal/exceptions/EChannelException;)V", "")]
		public unsafe ChannelException (global::Com.Jalrera.Dal.Exceptions.EChannelException? exception)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Returns early when a Java object is already attached, which avoids allocating a
			// second Java instance for the same wrapper.
			if (Handle != IntPtr.Zero)
				return;

			try {
				var __a = stackalloc global::Java.Interop.JniArgumentValue[1];
				// A null enum value becomes a zero handle, so the Java constructor receives null.
				__a [0] = new global::Java.Interop.JniArgumentValue (exception == null ? IntPtr.Zero : ((global::Java.Lang.Object) exception).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/jalrera/dal/exceptions/EChannelException;)V", GetType (), __a);
				// Setting the handle here, between allocation and the Java constructor call, lets
				// FinishCreateInstance invoke the constructor on an object that already maps to
				// this wrapper.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/jalrera/dal/exceptions/EChannelException;)V", this, __a);
			} finally {
				// Holds the enum wrapper alive until after FinishCreateInstance, because only its
				// raw handle was placed in the argument buffer.
				global::System.GC.KeepAlive (exception);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='ChannelException']/constructor[@name='ChannelException' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='java.lang.String']]"
		[global::Android.Runtime.Register (".ctor", "(ILjava/lang/String;)V", "")]
		public unsafe ChannelException (int code, string? errorMsg)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// Converting the message allocates a JNI local reference. The finally block frees it
			// even if the Java constructor throws, since local references are a limited resource.
			global::System.IntPtr native_errorMsg = global::Android.Runtime.JNIEnv.NewString (errorMsg);
			try {
				var __a = stackalloc global::Java.Interop.JniArgumentValue[2];
				// Arguments go in JNI signature order: the int code first, then the string,
				// matching (ILjava/lang/String;)V.
				__a [0] = new global::Java.Interop.JniArgumentValue (code);
				__a [1] = new global::Java.Interop.JniArgumentValue (native_errorMsg);
				var __r = _members.InstanceMethods.StartCreateInstance ("(ILjava/lang/String;)V", GetType (), __a);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(ILjava/lang/String;)V", this, __a);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_errorMsg);
			}
		}

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/jalrera/dal/exceptions/ChannelException", typeof (ChannelException));
	}
}
