using System;
using System.Diagnostics.CodeAnalysis;
using Android.Runtime;
using Java.Interop;

namespace Com.Jalrera.Dal.Exceptions {
	/// <summary>
	/// <para>Exception to be throwed when mag devcie occured error.<br></br>
	/// Exception which to be thrown when operate with Mag Device in DAL,which some error had occurred. We provide function to get a detail message in string format and error code in int. Developer can get a specific description via the error code. <br></br>
	/// </para>
	/// </summary>
	/// <java-name>com/jalrera/dal/exceptions/MagDevException</java-name>
	[global::Android.Runtime.Register ("com/jalrera/dal/exceptions/MagDevException", DoNotGenerateAcw=true)]
	public partial class MagDevException : global::Com.Jalrera.Dal.Exceptions.AGeneralException {
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Base members use this class and ThresholdType to pick how calls reach Java; both must
		/// describe MagDevException.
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
		/// <java-name>com/jalrera/dal/exceptions/MagDevException</java-name>
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected MagDevException (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Binds this type to the Java class by name; a mismatch breaks every member lookup, as no
		/// Java class is generated here.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/jalrera/dal/exceptions/MagDevException", typeof (MagDevException));

		[global::Android.Runtime.Register (".ctor", "(ILjava/lang/String;)V", "")]
		public unsafe MagDevException (int code, string errMsg) : base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// A handle already set means a peer exists; creating another Java object would orphan
			// it.
			if (Handle != global::System.IntPtr.Zero)
				return;

			// Created before the try so the finally never deletes a reference that does not exist.
			var native_errMsg = global::Android.Runtime.JNIEnv.NewString (errMsg);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue (code);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_errMsg);
				var __id = _members.InstanceMethods.StartCreateInstance ("(ILjava/lang/String;)V", (((object) this).GetType ()), __args);
				// TransferLocalRef makes the wrapper take ownership of the fresh local reference.
				SetHandle (__id.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(ILjava/lang/String;)V", this, __args);
			} finally {
				// Released whether or not construction succeeds, keeping JNI local references from
				// leaking.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_errMsg);
			}
		}
	}
}
