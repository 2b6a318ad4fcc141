/*
 * Exposes the four constants of a Java enum of check modes as static properties; each property
 * reads the Java static field on every access and wraps the result as a managed peer. CheckMode
 * reads a signed byte from a constant, and ValueOf and Values forward to the Java enum's own
 * lookup methods. Each JNI field or method ID is looked up the first time it is needed and kept in
 * a static field, so only the first access to a member pays for the lookup.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Jalrera.Dal.Entity {

	/// <summary>
	/// <para>AES check mode</para>
	/// </summary>
	/// <java-name>
	/// com/jalrera/dal/entity/EAesCheckMode
	/// </java-name>
	[global::Android.Runtime.Register ("com/jalrera/dal/entity/EAesCheckMode", DoNotGenerateAcw=true)]
	public sealed partial class EAesCheckMode : global::Java.Lang.Enum {

		/// <summary>
		/// Field ID for KCV_ENCRYPT_0; zero until the first read of KcvEncrypt0, then reused.
		/// </summary>
		static IntPtr KCV_ENCRYPT_0_jfieldId;

		/// <summary>
		/// <para>encrypt 0</para>
		/// </summary>
		/// <java-name>
		/// KCV_ENCRYPT_0
		/// </java-name>
		[Register ("KCV_ENCRYPT_0")]
		public static global::Com.Jalrera.Dal.Entity.EAesCheckMode KcvEncrypt0 {
			get {
				// A JNI field ID stays valid while the class is loaded, so one lookup serves every
				// later read.
				if (KCV_ENCRYPT_0_jfieldId == IntPtr.Zero)
					KCV_ENCRYPT_0_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "KCV_ENCRYPT_0", "Lcom/jalrera/dal/entity/EAesCheckMode;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, KCV_ENCRYPT_0_jfieldId);
				// TransferLocalRef lets GetObject release the field's local reference once the
				// wrapper is found or made; the ! only silences the nullable warning and adds no
				// check.
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EAesCheckMode> (__ret, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		static IntPtr KCV_ENCRYPT_FIX_DATA_jfieldId;

		/// <summary>
		/// <para>enctypt fixed data</para>
		/// </summary>
		/// <java-name>
		/// KCV_ENCRYPT_FIX_DATA
		/// </java-name>
		[Register ("KCV_ENCRYPT_FIX_DATA")]
		public static global::Com.Jalrera.Dal.Entity.EAesCheckMode KcvEncryptFixData {
			get {
				// Same lookup-once pattern as KcvEncrypt0, for the fixed-data constant.
				if (KCV_ENCRYPT_FIX_DATA_jfieldId == IntPtr.Zero)
					KCV_ENCRYPT_FIX_DATA_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "KCV_ENCRYPT_FIX_DATA", "Lcom/jalrera/dal/entity/EAesCheckMode;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, KCV_ENCRYPT_FIX_DATA_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EAesCheckMode> (__ret, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		static IntPtr KCV_MAC_INPUT_DATA_jfieldId;

		/// <summary>
		/// <para>mac input data</para>
		/// </summary>
		/// <java-name>
		/// KCV_MAC_INPUT_DATA
		/// </java-name>
		[Register ("KCV_MAC_INPUT_DATA")]
		public static global::Com.Jalrera.Dal.Entity.EAesCheckMode KcvMacInputData {
			get {
				// Same lookup-once pattern, for the MAC input data constant.
				if (KCV_MAC_INPUT_DATA_jfieldId == IntPtr.Zero)
					KCV_MAC_INPUT_DATA_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "KCV_MAC_INPUT_DATA", "Lcom/jalrera/dal/entity/EAesCheckMode;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, KCV_MAC_INPUT_DATA_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EAesCheckMode> (__ret, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		static IntPtr KCV_NONE_jfieldId;

		/// <summary>
		/// <para>none</para>
		/// </summary>
		/// <java-name>
		/// KCV_NONE
		/// </java-name>
		[Register ("KCV_NONE")]
		public static global::Com.Jalrera.Dal.Entity.EAesCheckMode KcvNone {
			get {
				// Same lookup-once pattern, for the no-check constant.
				if (KCV_NONE_jfieldId == IntPtr.Zero)
					KCV_NONE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "KCV_NONE", "Lcom/jalrera/dal/entity/EAesCheckMode;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, KCV_NONE_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EAesCheckMode> (__ret, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		/// <summary>
		/// Lookup table for the Java enum class; class_ref and the threshold members read the class
		/// handle from it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/jalrera/dal/entity/EAesCheckMode", typeof (EAesCheckMode));

		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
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
		/// Internal, so code outside this assembly gets instances from the static properties,
		/// ValueOf or Values rather than by construction.
		/// </summary>
		internal EAesCheckMode (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_getCheckMode;
		/// <summary>
		/// <para>get check mode</para>
		/// </summary>
		/// <returns>
		/// <para>the value of constant type</para>
		/// </returns>
		/// <java-name>
		/// getCheckMode
		/// </java-name>
		public unsafe sbyte CheckMode {
			[Register ("getCheckMode", "()B", "")]
			get {
				// Instance method called on this constant's Handle, so the value belongs to that
				// constant alone.
				if (id_getCheckMode == IntPtr.Zero)
					id_getCheckMode = JNIEnv.GetMethodID (class_ref, "getCheckMode", "()B");
				// Java byte is signed: a stored bit pattern 0xFF reads back as -1, so mask with
				// 0xFF where an unsigned value is wanted.
				return JNIEnv.CallByteMethod (Handle, id_getCheckMode);
			}
		}

		static IntPtr id_valueOf_Ljava_lang_String_;
		/// <java-name>
		/// valueOf
		/// </java-name>
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/jalrera/dal/entity/EAesCheckMode;", "")]
		public static unsafe global::Com.Jalrera.Dal.Entity.EAesCheckMode? ValueOf (string? name)
		{
			if (id_valueOf_Ljava_lang_String_ == IntPtr.Zero)
				id_valueOf_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "valueOf", "(Ljava/lang/String;)Lcom/jalrera/dal/entity/EAesCheckMode;");
			// The name goes to Java as a new string local reference, freed in finally whether or
			// not valueOf throws.
			IntPtr native_name = JNIEnv.NewString (name);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_name);
				// Java enum valueOf matches the Java constant name exactly and case-sensitively,
				// for example "KCV_NONE", not the managed property name "KcvNone".
				var __rm = JNIEnv.CallStaticObjectMethod  (class_ref, id_valueOf_Ljava_lang_String_, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EAesCheckMode> (__rm, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_name);
			}
		}

		static IntPtr id_values;
		/// <java-name>
		/// values
		/// </java-name>
		[Register ("values", "()[Lcom/jalrera/dal/entity/EAesCheckMode;", "")]
		public static unsafe global::Com.Jalrera.Dal.Entity.EAesCheckMode[] Values ()
		{
			if (id_values == IntPtr.Zero)
				id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lcom/jalrera/dal/entity/EAesCheckMode;");
			try {
				// Each call crosses JNI and copies the Java constants into a new managed array of
				// peers, so callers that loop over it often may keep the result.
				return (global::Com.Jalrera.Dal.Entity.EAesCheckMode[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (global::Com.Jalrera.Dal.Entity.EAesCheckMode));
			} finally {
			}
		}

	}
}
