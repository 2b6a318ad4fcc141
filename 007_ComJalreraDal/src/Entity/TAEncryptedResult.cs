/*
 * Wraps a Java result object that pairs encrypted bytes with a merchant id string; its public
 * constructor takes both values, and there are no setters. The constructor turns the arguments
 * into JNI references, creates the Java object and then releases them. MerchantId and
 * GetEncryptedData read the values back through the shared _members table. The n_ callbacks, whose
 * delegates are cached on first use, let Java calls to the two getters land in managed overrides.
 */
#pragma warning disable 1591

using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Jalrera.Dal.Entity
{
	/// <summary>
	/// <para>Encrypted result returned from TransArmor Returned on successful encryption. </para>
	/// </summary>
	/// <java-name>
	/// com/jalrera/dal/entity/TAEncryptedResult
	/// </java-name>
	[global::Android.Runtime.Register ("com/jalrera/dal/entity/TAEncryptedResult", DoNotGenerateAcw=true)]
	public class TAEncryptedResult : global::Java.Lang.Object {

		static Delegate? cb_getMerchantId;
#pragma warning disable 0169
		/// <summary>
		/// Creates and caches the delegate for n_GetMerchantId on first use; the MerchantId
		/// getter's Register attribute names this method.
		/// </summary>
		static Delegate GetGetMerchantIdHandler ()
		{
			if (cb_getMerchantId == null)
				cb_getMerchantId = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetMerchantId);
			return cb_getMerchantId;
		}

		/// <summary>
		/// Called from Java's getMerchantId: finds the managed peer without owning the incoming
		/// reference and returns MerchantId as a new Java string.
		/// </summary>
		static IntPtr n_GetMerchantId (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalrera.Dal.Entity.TAEncryptedResult __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.TAEncryptedResult> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.MerchantId);
		}
#pragma warning restore 0169

		static Delegate? cb_getEncryptedData;
#pragma warning disable 0169
		static Delegate GetGetEncryptedDataHandler ()
		{
			if (cb_getEncryptedData == null)
				cb_getEncryptedData = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetEncryptedData);
			return cb_getEncryptedData;
		}

		/// <summary>
		/// Returns GetEncryptedData's bytes to Java as a newly created Java array.
		/// </summary>
		static IntPtr n_GetEncryptedData (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalrera.Dal.Entity.TAEncryptedResult __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.TAEncryptedResult> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewArray (__this.GetEncryptedData ());
		}
#pragma warning restore 0169

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/jalrera/dal/entity/TAEncryptedResult", typeof (TAEncryptedResult));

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
		/// Wraps an existing Java object; transfer decides who owns javaReference.
		/// </summary>
		protected TAEncryptedResult (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='TAEncryptedResult']/constructor[@name='TAEncryptedResult' and count(parameter)=2 and parameter[1][@type='byte[]'] and parameter[2][@type='java.lang.String']]"
		[Register (".ctor", "([BLjava/lang/String;)V", "")]
		public unsafe TAEncryptedResult (byte[] encryptedData, string merchantId) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle that is already present means the Java object exists, so construction stops
			// here.
			if (Handle != IntPtr.Zero)
				return;

			// Signature "([BLjava/lang/String;)V": a byte array then a String, returning void.
			IntPtr native_encryptedData = JNIEnv.NewArray (encryptedData);
			IntPtr native_merchantId = JNIEnv.NewString (merchantId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_encryptedData);
				__args [1] = new JniArgumentValue (native_merchantId);
				// SetHandle takes the local reference from the start step, and it must run before
				// FinishCreateInstance, which is given this.
				var __r = _members.InstanceMethods.StartCreateInstance ("([BLjava/lang/String;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("([BLjava/lang/String;)V", this, __args);
			} finally {
				// Copies the Java array back into encryptedData and frees it; the whole step is
				// skipped when encryptedData is null.
				if (encryptedData != null) {
					JNIEnv.CopyArray (native_encryptedData, encryptedData);
					JNIEnv.DeleteLocalRef (native_encryptedData);
				}
				// Only the string's reference is freed; strings are not copied back.
				JNIEnv.DeleteLocalRef (native_merchantId);
				global::System.GC.KeepAlive (encryptedData);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='TAEncryptedResult']/method[@name='getMerchantId' and count(parameter)=0]"
		public virtual unsafe string? MerchantId {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='TAEncryptedResult']/method[@name='getMerchantId' and count(parameter)=0]"
			[Register ("getMerchantId", "()Ljava/lang/String;", "GetGetMerchantIdHandler")]
			get {
				const string __id = "getMerchantId.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Converts the Java string to a managed string and frees the local reference; the
				// ! adds no check despite the string? type.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='TAEncryptedResult']/method[@name='getEncryptedData' and count(parameter)=0]"
		[Register ("getEncryptedData", "()[B", "GetGetEncryptedDataHandler")]
		public virtual unsafe byte[] GetEncryptedData ()
		{
			// "()[B": no arguments and a byte array result.
			const string __id = "getEncryptedData.()[B";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// Copies into a new managed array, so edits to the result leave the Java object's
			// array unchanged.
			return JNIEnv.GetArray<byte> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		}

	}
}
