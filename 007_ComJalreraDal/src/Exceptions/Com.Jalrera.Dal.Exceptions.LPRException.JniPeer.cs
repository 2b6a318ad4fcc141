using System;
using System.Diagnostics.CodeAnalysis;
using Android.Runtime;
using Java.Interop;

namespace Com.Jalrera.Dal.Exceptions {
	/// <summary>
	/// <para>Exception to be throwed when lpr devcie occured error.<br></br>
	/// Exception which to be thrown when operate with LPR Device in DAL,which some error had occurred. We provide function to get a detail message in string format and error code in int. Developer can get a specific description via the error code. <br></br>
	/// </para>
	/// </summary>
	/// <java-name>com/jalrera/dal/exceptions/LPRException</java-name>
	[global::Android.Runtime.Register ("com/jalrera/dal/exceptions/LPRException", DoNotGenerateAcw=true)]
	public partial class LPRException : global::Com.Jalrera.Dal.Exceptions.AGeneralException {
		/// <summary>
		/// Raw handle of the Java class bound to this type, for code that needs the class reference
		/// itself.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returning this type's members makes inherited lookups resolve against LPRException
		/// rather than the base class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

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
		/// <java-name>com/jalrera/dal/exceptions/LPRException</java-name>
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected LPRException (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// The name must match the Java class in the device library exactly, since DoNotGenerateAcw
		/// generates none.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/jalrera/dal/exceptions/LPRException", typeof (LPRException));

		[global::Android.Runtime.Register (".ctor", "(ILjava/lang/String;)V", "")]
		public unsafe LPRException (int code, string errMsg) : base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// An existing handle means the Java peer is built already; returning avoids an
			// orphaned second object.
			if (Handle != global::System.IntPtr.Zero)
				return;

			var native_errMsg = global::Android.Runtime.JNIEnv.NewString (errMsg);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue (code);
				// Must stay second: the descriptor lists the int code before the message.
				__args [1] = new global::Java.Interop.JniArgumentValue (native_errMsg);
				var __id = _members.InstanceMethods.StartCreateInstance ("(ILjava/lang/String;)V", (((object) this).GetType ()), __args);
				SetHandle (__id.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(ILjava/lang/String;)V", this, __args);
			} finally {
				// Runs even if construction throws, so the message's local reference is always
				// released.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_errMsg);
			}
		}
	}
}
