/*
 * Binds a nested Java interface that receives preview frames as byte arrays, in both directions.
 * Java calls into a managed implementation through the cached handler delegate and
 * n_OnPreviewFrame_arrayB. Managed code calls a Java implementation through OnPreviewFrame.
 * Because Java and managed arrays are separate, each direction copies the bytes across before the
 * call and copies them back afterwards, so changes made by the receiver reach the caller.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Com.Jalrera.Dal {
	/// <java-name>
	/// com/jalrera/dal/ILivenessDetector$IPreviewFrame
	/// </java-name>
	[Register ("com/jalrera/dal/ILivenessDetector$IPreviewFrame", "", "Com.Jalrera.Dal.ILivenessDetectorPreviewFrameInvoker")]
	public interface ILivenessDetectorPreviewFrame : global::Java.Lang.IObject {

		/// <java-name>
		/// onPreviewFrame
		/// </java-name>
		[Register ("onPreviewFrame", "([B)V", "GetOnPreviewFrame_arrayBHandler:Com.Jalrera.Dal.ILivenessDetectorPreviewFrameInvoker, ZenbeNia.Droid.JalreraBindings")]
		void OnPreviewFrame(byte[] p0);
	}
	/// <java-name>
	/// com/jalrera/dal/ILivenessDetector$IPreviewFrame
	/// </java-name>
	[global::Android.Runtime.Register ("com/jalrera/dal/ILivenessDetector$IPreviewFrame", DoNotGenerateAcw=true)]
	internal class ILivenessDetectorPreviewFrameInvoker : global::Java.Lang.Object, ILivenessDetectorPreviewFrame {

		/// <summary>
		/// Shared peer members for the nested interface, used by Validate and ThresholdType.
		/// </summary>
		static readonly JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers("com/jalrera/dal/ILivenessDetector$IPreviewFrame", typeof(ILivenessDetectorPreviewFrameInvoker));

		IntPtr class_ref;

		[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get {
				return _members.ManagedPeerType;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get {
				return class_ref;
			}
		}

		static IntPtr java_class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public static new ILivenessDetectorPreviewFrame GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<ILivenessDetectorPreviewFrame> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Rejects handles whose Java object does not implement the interface before the base
			// constructor adopts the handle.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
				          JNIEnv.GetClassNameFromInstance (handle), "com.jalrera.dal.ILivenessDetector.IPreviewFrame"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public ILivenessDetectorPreviewFrameInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_onPreviewFrame_arrayB;
		static Delegate GetOnPreviewFrame_arrayBHandler ()
		{
			// Cached once so the delegate registered with Java is reused and stays reachable.
			if (cb_onPreviewFrame_arrayB == null)
				cb_onPreviewFrame_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnPreviewFrame_arrayB);
			return cb_onPreviewFrame_arrayB;
		}

		static void n_OnPreviewFrame_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Jalrera.Dal.ILivenessDetectorPreviewFrame __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ILivenessDetectorPreviewFrame> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copies the Java byte array into a new managed array. The Java array reference itself
			// stays owned by the caller.
			byte[] p0 = (byte[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.OnPreviewFrame (p0);
			// Writes the managed array back into the Java array after the handler returns, so
			// in-place changes made by the managed handler are visible to Java.
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
		}

		IntPtr id_onPreviewFrame_arrayB;

		public unsafe void OnPreviewFrame (byte[] p0)
		{
			if (id_onPreviewFrame_arrayB == IntPtr.Zero)
				id_onPreviewFrame_arrayB = JNIEnv.GetMethodID (class_ref, "onPreviewFrame", "([B)V");
			// Creates a Java array holding a copy of p0 and gets a local reference to it.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			JNIEnv.CallVoidMethod  (Handle, id_onPreviewFrame_arrayB, __args);
			if (p0 != null) {
				// Copies the Java array back into p0 so changes made by the Java implementation
				// appear in the caller's array, then releases the local reference.
				JNIEnv.CopyArray (native_p0, p0);
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}
	}
}
