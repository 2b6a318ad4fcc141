/*
 * Exposes the eight constants of a Java enum of algorithm types, covering TDEA, AES and HMAC
 * variants, as static properties. Each property looks up its Java field ID once, keeps it in a
 * static field, then reads the static field on every access and wraps the Java constant as a
 * managed peer. ValueOf and Values forward to the Java enum's own lookup methods through IDs
 * cached the same way. Unlike the check-mode and beep-mode enums, this one exposes no numeric
 * getter, so the constants carry only their identity and name.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Jalrera.Dal.Entity {

	/// <summary>
	/// <para>enumeration for algorithm type</para>
	/// </summary>
	/// <remarks>
	/// <para>Encrypt, AES, and Hmac Algorithem type</para>
	/// </remarks>
	/// <java-name>
	/// com/jalrera/dal/entity/EAlgorithmType
	/// </java-name>
	[global::Android.Runtime.Register ("com/jalrera/dal/entity/EAlgorithmType", DoNotGenerateAcw=true)]
	public sealed partial class EAlgorithmType : global::Java.Lang.Enum {

		/// <summary>
		/// Field ID for the Java constant _2TDEA_; zero until _2tdea is first read.
		/// </summary>
		static IntPtr _2TDEA__jfieldId;

		/// <summary>
		/// <para><c>2tdea</c> cipher type with 64-bits data block</para>
		/// </summary>
		/// <java-name>
		/// _2TDEA_
		/// </java-name>
		[Register ("_2TDEA_")]
		public static global::Com.Jalrera.Dal.Entity.EAlgorithmType _2tdea {
			get {
				// The Java name keeps its leading and trailing underscores, so the lookup string
				// must be "_2TDEA_" exactly.
				if (_2TDEA__jfieldId == IntPtr.Zero)
					_2TDEA__jfieldId = JNIEnv.GetStaticFieldID (class_ref, "_2TDEA_", "Lcom/jalrera/dal/entity/EAlgorithmType;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, _2TDEA__jfieldId);
				// TransferLocalRef releases the static-field local reference after wrapping; the !
				// only silences the nullable warning.
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EAlgorithmType> (__ret, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		/// <summary>
		/// Field ID for _3TDEA_, filled on the first read of _3tdea.
		/// </summary>
		static IntPtr _3TDEA__jfieldId;

		/// <summary>
		/// <para>3tdea cipher type with 64-bits data block</para>
		/// </summary>
		/// <java-name>
		/// _3TDEA_
		/// </java-name>
		[Register ("_3TDEA_")]
		public static global::Com.Jalrera.Dal.Entity.EAlgorithmType _3tdea {
			get {
				// Same lookup-once pattern as _2tdea; the Java constant is "_3TDEA_" with both
				// underscores.
				if (_3TDEA__jfieldId == IntPtr.Zero)
					_3TDEA__jfieldId = JNIEnv.GetStaticFieldID (class_ref, "_3TDEA_", "Lcom/jalrera/dal/entity/EAlgorithmType;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, _3TDEA__jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EAlgorithmType> (__ret, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		/// <summary>
		/// Field ID for _AES128_; the managed property drops the underscores, but the Java name
		/// keeps them.
		/// </summary>
		static IntPtr _AES128__jfieldId;

		/// <summary>
		/// <para>Aes cipher type with 128-bits key</para>
		/// </summary>
		/// <java-name>
		/// _AES128_
		/// </java-name>
		[Register ("_AES128_")]
		public static global::Com.Jalrera.Dal.Entity.EAlgorithmType Aes128 {
			get {
				// Looked up once; later reads of Aes128 only fetch the field value.
				if (_AES128__jfieldId == IntPtr.Zero)
					_AES128__jfieldId = JNIEnv.GetStaticFieldID (class_ref, "_AES128_", "Lcom/jalrera/dal/entity/EAlgorithmType;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, _AES128__jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EAlgorithmType> (__ret, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		/// <summary>
		/// Field ID for _AES192_, filled on the first read of Aes192.
		/// </summary>
		static IntPtr _AES192__jfieldId;

		/// <summary>
		/// <para>Aes cipher type with 192-bits key</para>
		/// </summary>
		/// <java-name>
		/// _AES192_
		/// </java-name>
		[Register ("_AES192_")]
		public static global::Com.Jalrera.Dal.Entity.EAlgorithmType Aes192 {
			get {
				// Same lookup-once pattern as Aes128.
				if (_AES192__jfieldId == IntPtr.Zero)
					_AES192__jfieldId = JNIEnv.GetStaticFieldID (class_ref, "_AES192_", "Lcom/jalrera/dal/entity/EAlgorithmType;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, _AES192__jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EAlgorithmType> (__ret, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		/// <summary>
		/// Field ID for _AES256_, filled on the first read of Aes256.
		/// </summary>
		static IntPtr _AES256__jfieldId;

		/// <summary>
		/// <para>Aes cipher type with 256-bits key</para>
		/// </summary>
		/// <java-name>
		/// _AES256_
		/// </java-name>
		[Register ("_AES256_")]
		public static global::Com.Jalrera.Dal.Entity.EAlgorithmType Aes256 {
			get {
				// Same lookup-once pattern as Aes128.
				if (_AES256__jfieldId == IntPtr.Zero)
					_AES256__jfieldId = JNIEnv.GetStaticFieldID (class_ref, "_AES256_", "Lcom/jalrera/dal/entity/EAlgorithmType;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, _AES256__jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EAlgorithmType> (__ret, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		/// <summary>
		/// Field ID for _HMAC128_, filled on the first read of Hmac128.
		/// </summary>
		static IntPtr _HMAC128__jfieldId;

		/// <summary>
		/// <para>Hmac operation type with 128-bits</para>
		/// </summary>
		/// <java-name>
		/// _HMAC128_
		/// </java-name>
		[Register ("_HMAC128_")]
		public static global::Com.Jalrera.Dal.Entity.EAlgorithmType Hmac128 {
			get {
				// Same lookup-once pattern; the Java constant is "_HMAC128_" with both
				// underscores.
				if (_HMAC128__jfieldId == IntPtr.Zero)
					_HMAC128__jfieldId = JNIEnv.GetStaticFieldID (class_ref, "_HMAC128_", "Lcom/jalrera/dal/entity/EAlgorithmType;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, _HMAC128__jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EAlgorithmType> (__ret, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		/// <summary>
		/// Field ID for _HMAC192_, filled on the first read of Hmac192.
		/// </summary>
		static IntPtr _HMAC192__jfieldId;

		/// <summary>
		/// <para>Hmac operation type with 192-bits</para>
		/// </summary>
		/// <java-name>
		/// _HMAC192_
		/// </java-name>
		[Register ("_HMAC192_")]
		public static global::Com.Jalrera.Dal.Entity.EAlgorithmType Hmac192 {
			get {
				if (_HMAC192__jfieldId == IntPtr.Zero)
					_HMAC192__jfieldId = JNIEnv.GetStaticFieldID (class_ref, "_HMAC192_", "Lcom/jalrera/dal/entity/EAlgorithmType;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, _HMAC192__jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EAlgorithmType> (__ret, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		/// <summary>
		/// Field ID for _HMAC256_, filled on the first read of Hmac256.
		/// </summary>
		static IntPtr _HMAC256__jfieldId;

		/// <summary>
		/// <para>Hmac operation type with 256-bits</para>
		/// </summary>
		/// <java-name>
		/// _HMAC256_
		/// </java-name>
		[Register ("_HMAC256_")]
		public static global::Com.Jalrera.Dal.Entity.EAlgorithmType Hmac256 {
			get {
				if (_HMAC256__jfieldId == IntPtr.Zero)
					_HMAC256__jfieldId = JNIEnv.GetStaticFieldID (class_ref, "_HMAC256_", "Lcom/jalrera/dal/entity/EAlgorithmType;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, _HMAC256__jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EAlgorithmType> (__ret, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		/// <summary>
		/// Lookup table for the Java enum class; class_ref and the threshold members read the class
		/// handle from it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/jalrera/dal/entity/EAlgorithmType", typeof (EAlgorithmType));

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
		/// Internal, so code outside this assembly gets instances through the static properties,
		/// ValueOf or Values.
		/// </summary>
		internal EAlgorithmType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_valueOf_Ljava_lang_String_;
		/// <java-name>
		/// valueOf
		/// </java-name>
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/jalrera/dal/entity/EAlgorithmType;", "")]
		public static unsafe global::Com.Jalrera.Dal.Entity.EAlgorithmType? ValueOf (string? name)
		{
			// Static method ID looked up once and reused for every ValueOf call.
			if (id_valueOf_Ljava_lang_String_ == IntPtr.Zero)
				id_valueOf_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "valueOf", "(Ljava/lang/String;)Lcom/jalrera/dal/entity/EAlgorithmType;");
			// The name becomes a Java string local reference, freed in finally even if valueOf
			// throws.
			IntPtr native_name = JNIEnv.NewString (name);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_name);
				// Java matches the exact constant name, so "_AES128_" finds a constant while
				// "Aes128" or "AES128" do not.
				var __rm = JNIEnv.CallStaticObjectMethod  (class_ref, id_valueOf_Ljava_lang_String_, __args);
				// TransferLocalRef releases the returned local reference once the managed peer is
				// obtained.
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EAlgorithmType> (__rm, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_name);
			}
		}

		static IntPtr id_values;
		/// <java-name>
		/// values
		/// </java-name>
		[Register ("values", "()[Lcom/jalrera/dal/entity/EAlgorithmType;", "")]
		public static unsafe global::Com.Jalrera.Dal.Entity.EAlgorithmType[] Values ()
		{
			// Static method ID for values, looked up once.
			if (id_values == IntPtr.Zero)
				id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lcom/jalrera/dal/entity/EAlgorithmType;");
			try {
				// Copies the Java constants array into a new managed array of peers on every call.
				return (global::Com.Jalrera.Dal.Entity.EAlgorithmType[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (global::Com.Jalrera.Dal.Entity.EAlgorithmType));
			} finally {
			}
		}
	}
}
