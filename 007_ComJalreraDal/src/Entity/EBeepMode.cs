/*
 * Exposes the seven beep levels of a Java enum, FREQUENCE_LEVEL_0 through FREQUENCE_LEVEL_6, as
 * static managed properties. Each property looks up its Java field ID once, keeps it in a static
 * field, and on every access reads the Java constant and wraps it as a managed peer. BeepMode
 * reads a signed byte from a constant through a cached method ID, while ValueOf and Values forward
 * to the Java enum's own lookups. Code outside this assembly cannot construct instances, so it
 * obtains them from these members.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Jalrera.Dal.Entity {

	/// <summary>
	/// <para>beep mode</para>
	/// </summary>
	/// <java-name>
	/// com/jalrera/dal/entity/EBeepMode
	/// </java-name>
	[global::Android.Runtime.Register ("com/jalrera/dal/entity/EBeepMode", DoNotGenerateAcw=true)]
	public sealed partial class EBeepMode : global::Java.Lang.Enum {

		/// <summary>
		/// Field ID for FREQUENCE_LEVEL_0; zero until FrequenceLevel0 is first read, then reused.
		/// </summary>
		static IntPtr FREQUENCE_LEVEL_0_jfieldId;

		/// <summary>
		/// <para>level 0</para>
		/// </summary>
		/// <java-name>
		/// FREQUENCE_LEVEL_0
		/// </java-name>
		[Register ("FREQUENCE_LEVEL_0")]
		public static global::Com.Jalrera.Dal.Entity.EBeepMode FrequenceLevel0 {
			get {
				// A JNI field ID stays valid while the class is loaded, so one lookup serves later
				// reads.
				if (FREQUENCE_LEVEL_0_jfieldId == IntPtr.Zero)
					FREQUENCE_LEVEL_0_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "FREQUENCE_LEVEL_0", "Lcom/jalrera/dal/entity/EBeepMode;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, FREQUENCE_LEVEL_0_jfieldId);
				// TransferLocalRef releases the static-field local reference after wrapping; the !
				// only silences the nullable warning.
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EBeepMode> (__ret, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		/// <summary>
		/// Field ID for FREQUENCE_LEVEL_1, filled on the first read of FrequenceLevel1.
		/// </summary>
		static IntPtr FREQUENCE_LEVEL_1_jfieldId;

		/// <summary>
		/// <para>level 1</para>
		/// </summary>
		/// <java-name>
		/// FREQUENCE_LEVEL_1
		/// </java-name>
		[Register ("FREQUENCE_LEVEL_1")]
		public static global::Com.Jalrera.Dal.Entity.EBeepMode FrequenceLevel1 {
			get {
				// Same lookup-once pattern as FrequenceLevel0.
				if (FREQUENCE_LEVEL_1_jfieldId == IntPtr.Zero)
					FREQUENCE_LEVEL_1_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "FREQUENCE_LEVEL_1", "Lcom/jalrera/dal/entity/EBeepMode;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, FREQUENCE_LEVEL_1_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EBeepMode> (__ret, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		/// <summary>
		/// Field ID for FREQUENCE_LEVEL_2, filled on the first read of FrequenceLevel2.
		/// </summary>
		static IntPtr FREQUENCE_LEVEL_2_jfieldId;

		/// <summary>
		/// <para>level 2</para>
		/// </summary>
		/// <java-name>
		/// FREQUENCE_LEVEL_2
		/// </java-name>
		[Register ("FREQUENCE_LEVEL_2")]
		public static global::Com.Jalrera.Dal.Entity.EBeepMode FrequenceLevel2 {
			get {
				if (FREQUENCE_LEVEL_2_jfieldId == IntPtr.Zero)
					FREQUENCE_LEVEL_2_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "FREQUENCE_LEVEL_2", "Lcom/jalrera/dal/entity/EBeepMode;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, FREQUENCE_LEVEL_2_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EBeepMode> (__ret, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		/// <summary>
		/// Field ID for FREQUENCE_LEVEL_3, filled on the first read of FrequenceLevel3.
		/// </summary>
		static IntPtr FREQUENCE_LEVEL_3_jfieldId;

		/// <summary>
		/// <para>level 3</para>
		/// </summary>
		/// <java-name>
		/// FREQUENCE_LEVEL_3
		/// </java-name>
		[Register ("FREQUENCE_LEVEL_3")]
		public static global::Com.Jalrera.Dal.Entity.EBeepMode FrequenceLevel3 {
			get {
				if (FREQUENCE_LEVEL_3_jfieldId == IntPtr.Zero)
					FREQUENCE_LEVEL_3_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "FREQUENCE_LEVEL_3", "Lcom/jalrera/dal/entity/EBeepMode;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, FREQUENCE_LEVEL_3_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EBeepMode> (__ret, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		/// <summary>
		/// Field ID for FREQUENCE_LEVEL_4, filled on the first read of FrequenceLevel4.
		/// </summary>
		static IntPtr FREQUENCE_LEVEL_4_jfieldId;

		/// <summary>
		/// <para>level 4</para>
		/// </summary>
		/// <java-name>
		/// FREQUENCE_LEVEL_4
		/// </java-name>
		[Register ("FREQUENCE_LEVEL_4")]
		public static global::Com.Jalrera.Dal.Entity.EBeepMode FrequenceLevel4 {
			get {
				if (FREQUENCE_LEVEL_4_jfieldId == IntPtr.Zero)
					FREQUENCE_LEVEL_4_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "FREQUENCE_LEVEL_4", "Lcom/jalrera/dal/entity/EBeepMode;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, FREQUENCE_LEVEL_4_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EBeepMode> (__ret, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		/// <summary>
		/// Field ID for FREQUENCE_LEVEL_5, filled on the first read of FrequenceLevel5.
		/// </summary>
		static IntPtr FREQUENCE_LEVEL_5_jfieldId;

		/// <summary>
		/// <para>level 5</para>
		/// </summary>
		/// <java-name>
		/// FREQUENCE_LEVEL_5
		/// </java-name>
		[Register ("FREQUENCE_LEVEL_5")]
		public static global::Com.Jalrera.Dal.Entity.EBeepMode FrequenceLevel5 {
			get {
				if (FREQUENCE_LEVEL_5_jfieldId == IntPtr.Zero)
					FREQUENCE_LEVEL_5_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "FREQUENCE_LEVEL_5", "Lcom/jalrera/dal/entity/EBeepMode;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, FREQUENCE_LEVEL_5_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EBeepMode> (__ret, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		/// <summary>
		/// Field ID for FREQUENCE_LEVEL_6, the last of the seven levels, filled on the first read
		/// of FrequenceLevel6.
		/// </summary>
		static IntPtr FREQUENCE_LEVEL_6_jfieldId;

		/// <summary>
		/// <para>level 6</para>
		/// </summary>
		/// <java-name>
		/// FREQUENCE_LEVEL_6
		/// </java-name>
		[Register ("FREQUENCE_LEVEL_6")]
		public static global::Com.Jalrera.Dal.Entity.EBeepMode FrequenceLevel6 {
			get {
				// Same lookup-once pattern; the Java name is spelled FREQUENCE, and lookups must
				// use that spelling.
				if (FREQUENCE_LEVEL_6_jfieldId == IntPtr.Zero)
					FREQUENCE_LEVEL_6_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "FREQUENCE_LEVEL_6", "Lcom/jalrera/dal/entity/EBeepMode;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, FREQUENCE_LEVEL_6_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EBeepMode> (__ret, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		/// <summary>
		/// Lookup table for the Java enum class; class_ref and the threshold members read the class
		/// handle from it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/jalrera/dal/entity/EBeepMode", typeof (EBeepMode));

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
		internal EBeepMode (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_getBeepMode;
		/// <summary>
		/// <para>get beep mode</para>
		/// </summary>
		/// <returns>
		/// <para>the value of constant type</para>
		/// </returns>
		/// <java-name>
		/// getBeepMode
		/// </java-name>
		public unsafe sbyte BeepMode {
			[Register ("getBeepMode", "()B", "")]
			get {
				// Instance method ID looked up once; the call below goes to this constant's
				// Handle.
				if (id_getBeepMode == IntPtr.Zero)
					id_getBeepMode = JNIEnv.GetMethodID (class_ref, "getBeepMode", "()B");
				// Java byte is signed, so a bit pattern 0xFF comes back as -1; mask with 0xFF
				// where an unsigned value is wanted.
				return JNIEnv.CallByteMethod (Handle, id_getBeepMode);
			}
		}

		static IntPtr id_valueOf_Ljava_lang_String_;
		/// <java-name>
		/// valueOf
		/// </java-name>
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/jalrera/dal/entity/EBeepMode;", "")]
		public static unsafe global::Com.Jalrera.Dal.Entity.EBeepMode? ValueOf (string? name)
		{
			if (id_valueOf_Ljava_lang_String_ == IntPtr.Zero)
				id_valueOf_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "valueOf", "(Ljava/lang/String;)Lcom/jalrera/dal/entity/EBeepMode;");
			// The name becomes a Java string local reference, freed in finally even if valueOf
			// throws.
			IntPtr native_name = JNIEnv.NewString (name);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_name);
				// Java matches the exact constant name, so "FREQUENCE_LEVEL_3" works while
				// "FrequenceLevel3" does not.
				var __rm = JNIEnv.CallStaticObjectMethod  (class_ref, id_valueOf_Ljava_lang_String_, __args);
				// TransferLocalRef releases the returned local reference once the managed peer is
				// obtained.
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EBeepMode> (__rm, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_name);
			}
		}

		static IntPtr id_values;
		/// <java-name>
		/// values
		/// </java-name>
		[Register ("values", "()[Lcom/jalrera/dal/entity/EBeepMode;", "")]
		public static unsafe global::Com.Jalrera.Dal.Entity.EBeepMode[] Values ()
		{
			// Static method ID for values, looked up once and reused.
			if (id_values == IntPtr.Zero)
				id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lcom/jalrera/dal/entity/EBeepMode;");
			try {
				// Copies the seven Java constants into a new managed array of peers on every call.
				return (global::Com.Jalrera.Dal.Entity.EBeepMode[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (global::Com.Jalrera.Dal.Entity.EBeepMode));
			} finally {
			}
		}
	}
}
