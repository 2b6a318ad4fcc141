/*
 * Gives managed code a peer for a Java object whose one bound value, the int credentialsType, is
 * read and written directly as a Java instance field through JNI rather than through Java getter
 * or setter methods. All lookups go through the static _members table for the Java class. The
 * parameterless constructor creates the Java instance only when no handle is attached yet.
 */
using System;

using Android.Runtime;

namespace Com.Jalrera.Dal.Entity {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='OCRResult']"
	[global::Android.Runtime.Register ("com/jalrera/dal/entity/OCRResult", DoNotGenerateAcw=true)]
	public class OCRResult : global::Java.Lang.Object {
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/jalrera/dal/entity/OCRResult", typeof (global::Com.Jalrera.Dal.Entity.OCRResult));

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='OCRResult']/field[@name='credentialsType']"
		[Register ("credentialsType")]
		public int CredentialsType {
			get {
				return _members.InstanceFields.GetInt32Value ("credentialsType.I", this);
			}
			set {
				_members.InstanceFields.SetValue ("credentialsType.I", this, value);
			}
		}

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification="_members.JniPeerTypes are preserved via other means")]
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

		protected OCRResult (global::System.IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='OCRResult']/constructor[@name='OCRResult' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe OCRResult () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle set earlier in construction means the Java object already exists, so
			// returning here avoids creating a second one.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// StartCreateInstance allocates the Java object for the runtime type, SetHandle binds
			// it and takes ownership of the local reference, then FinishCreateInstance runs the
			// no-argument Java constructor on it.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}
	}
}
