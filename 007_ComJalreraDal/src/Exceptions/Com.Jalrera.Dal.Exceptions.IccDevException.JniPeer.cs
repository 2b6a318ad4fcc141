using System;
using System.Diagnostics.CodeAnalysis;
using Android.Runtime;
using Java.Interop;

namespace Com.Jalrera.Dal.Exceptions {
	/// <summary>
	/// <para>Exception to be throwed when icc devcie occured error.<br></br>
	/// Exception which to be thrown when operate with IcCard Device in DAL,which some error had occurred. We provide function to get a detail message in string format and error code in int. Developer can get a specific description via the error code. <br></br>
	/// </para>
	/// </summary>
	/// <java-name>com/jalrera/dal/exceptions/IccDevException</java-name>
	[global::Android.Runtime.Register ("com/jalrera/dal/exceptions/IccDevException", DoNotGenerateAcw=true)]
	public partial class IccDevException : global::Com.Jalrera.Dal.Exceptions.AGeneralException {
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Overrides with this type's members so lookups resolve against IccDevException instead of
		/// the base class.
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

		/// <summary>
		/// Paired with ThresholdClass; both must describe this type for calls from inherited
		/// members to reach the right Java class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// <para>A constructor used when creating managed representations of JNI objects; called by the runtime.</para>
		/// </summary>
		/// <java-name>com/jalrera/dal/exceptions/IccDevException</java-name>
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected IccDevException (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// The string must match the Java class name exactly, since no Java class is generated for
		/// this type.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/jalrera/dal/exceptions/IccDevException", typeof (IccDevException));

		[global::Android.Runtime.Register (".ctor", "(ILjava/lang/String;)V", "")]
		public unsafe IccDevException (int code, string errMsg) : base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// If a handle already exists the Java object is built, and creating another would
			// orphan it.
			if (Handle != global::System.IntPtr.Zero)
				return;

			// Converted before the try, so the finally only deletes a reference that was actually
			// created.
			var native_errMsg = global::Android.Runtime.JNIEnv.NewString (errMsg);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue (code);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_errMsg);
				var __id = _members.InstanceMethods.StartCreateInstance ("(ILjava/lang/String;)V", (((object) this).GetType ()), __args);
				// TransferLocalRef lets the wrapper take over the new local reference and own it
				// from here on.
				SetHandle (__id.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(ILjava/lang/String;)V", this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_errMsg);
			}
		}
	}
}
