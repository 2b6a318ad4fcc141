using System;
using System.Diagnostics.CodeAnalysis;
using Android.Runtime;
using Java.Interop;

namespace Com.Jalrera.Dal.Exceptions {
	/// <summary>
	/// <para>Exception to be throwed when ocr devcie occured error.<br></br>
	/// Exception which to be thrown when operate with OCR Device in DAL,which some error had occurred. We provide function to get a detail message in string format and error code in int. Developer can get a specific description via the error code. <br></br>
	/// </para>
	/// </summary>
	/// <java-name>com/jalrera/dal/exceptions/OCRException</java-name>
	[global::Android.Runtime.Register ("com/jalrera/dal/exceptions/OCRException", DoNotGenerateAcw=true)]
	public partial class OCRException : global::Com.Jalrera.Dal.Exceptions.AGeneralException {
		/// <summary>
		/// Raw handle of the Java class bound to this type, for code needing the class reference
		/// itself.
		/// </summary>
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
		/// Base members use this with ThresholdType to choose how calls reach Java; both must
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
		/// <java-name>com/jalrera/dal/exceptions/OCRException</java-name>
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected OCRException (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Must match the Java class name exactly; no Java class is generated for this type.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/jalrera/dal/exceptions/OCRException", typeof (OCRException));

		[global::Android.Runtime.Register (".ctor", "(ILjava/lang/String;)V", "")]
		public unsafe OCRException (int code, string errMsg) : base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// A handle already set means a Java peer exists, so a second object is not made.
			if (Handle != global::System.IntPtr.Zero)
				return;

			var native_errMsg = global::Android.Runtime.JNIEnv.NewString (errMsg);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue (code);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_errMsg);
				// The runtime type lets a managed subclass create its own Java type with this
				// constructor.
				var __id = _members.InstanceMethods.StartCreateInstance ("(ILjava/lang/String;)V", (((object) this).GetType ()), __args);
				SetHandle (__id.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(ILjava/lang/String;)V", this, __args);
			} finally {
				// Released even when construction fails, so the string's local reference never
				// leaks.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_errMsg);
			}
		}
	}
}
