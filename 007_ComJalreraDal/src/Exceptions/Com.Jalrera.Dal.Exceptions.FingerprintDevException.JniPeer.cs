using System;
using System.Diagnostics.CodeAnalysis;
using Android.Runtime;
using Java.Interop;

namespace Com.Jalrera.Dal.Exceptions {
	/// <summary>
	/// <para>Exception to be throwed when fingerprint devcie occured error.<br></br>
	/// Exception which to be thrown when operate with Fingerprint Device in DAL,which some error had occurred. We provide function to get a detail message in string format and error code in int. Developer can get a specific description via the error code. <br></br>
	/// </para>
	/// </summary>
	/// <java-name>com/jalrera/dal/exceptions/FingerprintDevException</java-name>
	[global::Android.Runtime.Register ("com/jalrera/dal/exceptions/FingerprintDevException", DoNotGenerateAcw=true)]
	public partial class FingerprintDevException : global::Com.Jalrera.Dal.Exceptions.AGeneralException {
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returning this type's own members makes inherited lookups resolve against
		/// FingerprintDevException, not the base exception class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Base members use this class and ThresholdType to choose how calls reach Java; both must
		/// describe this type.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// <para>A constructor used when creating managed representations of JNI objects; called by the runtime.</para>
		/// </summary>
		/// <java-name>com/jalrera/dal/exceptions/FingerprintDevException</java-name>
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected FingerprintDevException (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Must name the Java class exactly as in the device library; DoNotGenerateAcw means no
		/// Java class is emitted for this type.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/jalrera/dal/exceptions/FingerprintDevException", typeof (FingerprintDevException));

		[global::Android.Runtime.Register (".ctor", "(ILjava/lang/String;)V", "")]
		public unsafe FingerprintDevException (int code, string errMsg) : base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// A handle already set means a Java peer exists, so a second object is not created.
			if (Handle != global::System.IntPtr.Zero)
				return;

			var native_errMsg = global::Android.Runtime.JNIEnv.NewString (errMsg);
			try {
				// Order must follow the descriptor: the int code first, then the message.
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue (code);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_errMsg);
				var __id = _members.InstanceMethods.StartCreateInstance ("(ILjava/lang/String;)V", (((object) this).GetType ()), __args);
				SetHandle (__id.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(ILjava/lang/String;)V", this, __args);
			} finally {
				// Runs even if construction throws, so the string's local reference is never
				// leaked.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_errMsg);
			}
		}
	}
}
