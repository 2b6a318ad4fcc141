/*
 * Exposes the six communication channels of a Java enum, Bluetooth, LAN, mobile, modem, USB host
 * and WIFI, as static managed properties. Each property looks up its Java field ID once, keeps it
 * in a static field, and on every access reads the Java constant and wraps it as a managed peer.
 * ValueOf and Values forward to the Java enum's own lookup methods through method IDs cached the
 * same way. Modem is marked obsolete, so managed code that reads it gets a compiler warning but
 * still receives the Java constant.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Jalrera.Dal.Entity {

	/// <summary>
	/// <para>slave machine communication way</para>
	/// </summary>
	/// <java-name>
	/// com/jalrera/dal/entity/EChannelType
	/// </java-name>
	[global::Android.Runtime.Register ("com/jalrera/dal/entity/EChannelType", DoNotGenerateAcw=true)]
	public sealed partial class EChannelType : global::Java.Lang.Enum {

		/// <summary>
		/// Field ID for BT; zero until Bt is first read, then reused.
		/// </summary>
		static IntPtr BT_jfieldId;

		/// <summary>
		/// <para>Bluetooth</para>
		/// </summary>
		/// <java-name>
		/// BT
		/// </java-name>
		[Register ("BT")]
		public static global::Com.Jalrera.Dal.Entity.EChannelType Bt {
			get {
				// A JNI field ID stays valid while the class is loaded, so one lookup serves later
				// reads.
				if (BT_jfieldId == IntPtr.Zero)
					BT_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "BT", "Lcom/jalrera/dal/entity/EChannelType;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, BT_jfieldId);
				// TransferLocalRef releases the static-field local reference after wrapping; the !
				// only silences the nullable warning.
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EChannelType> (__ret, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		/// <summary>
		/// Field ID for LAN, filled on the first read of Lan.
		/// </summary>
		static IntPtr LAN_jfieldId;

		/// <summary>
		/// <para>LAN</para>
		/// </summary>
		/// <java-name>
		/// LAN
		/// </java-name>
		[Register ("LAN")]
		public static global::Com.Jalrera.Dal.Entity.EChannelType Lan {
			get {
				if (LAN_jfieldId == IntPtr.Zero)
					LAN_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "LAN", "Lcom/jalrera/dal/entity/EChannelType;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, LAN_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EChannelType> (__ret, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		/// <summary>
		/// Field ID for MOBILE, filled on the first read of Mobile.
		/// </summary>
		static IntPtr MOBILE_jfieldId;

		/// <summary>
		/// <para>mobile</para>
		/// </summary>
		/// <java-name>
		/// MOBILE
		/// </java-name>
		[Register ("MOBILE")]
		public static global::Com.Jalrera.Dal.Entity.EChannelType Mobile {
			get {
				if (MOBILE_jfieldId == IntPtr.Zero)
					MOBILE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "MOBILE", "Lcom/jalrera/dal/entity/EChannelType;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, MOBILE_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EChannelType> (__ret, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		/// <summary>
		/// Field ID for MODEM, filled on the first read of Modem.
		/// </summary>
		static IntPtr MODEM_jfieldId;

		/// <summary>
		/// <para>deprecated </para>
		/// </summary>
		/// <java-name>
		/// MODEM
		/// </java-name>
		[Obsolete ("deprecated")]
		[Register ("MODEM")]
		public static global::Com.Jalrera.Dal.Entity.EChannelType Modem {
			// The Obsolete attribute only warns at compile time; this getter still reads and
			// returns the Java constant.
			get {
				if (MODEM_jfieldId == IntPtr.Zero)
					MODEM_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "MODEM", "Lcom/jalrera/dal/entity/EChannelType;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, MODEM_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EChannelType> (__ret, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		/// <summary>
		/// Field ID for USBHOST, filled on the first read of Usbhost.
		/// </summary>
		static IntPtr USBHOST_jfieldId;

		/// <summary>
		/// <para>USB HOST</para>
		/// </summary>
		/// <java-name>
		/// USBHOST
		/// </java-name>
		[Register ("USBHOST")]
		public static global::Com.Jalrera.Dal.Entity.EChannelType Usbhost {
			get {
				if (USBHOST_jfieldId == IntPtr.Zero)
					USBHOST_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "USBHOST", "Lcom/jalrera/dal/entity/EChannelType;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, USBHOST_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EChannelType> (__ret, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		/// <summary>
		/// Field ID for WIFI, filled on the first read of Wifi.
		/// </summary>
		static IntPtr WIFI_jfieldId;

		/// <summary>
		/// <para>WIFI</para>
		/// </summary>
		/// <java-name>
		/// WIFI
		/// </java-name>
		[Register ("WIFI")]
		public static global::Com.Jalrera.Dal.Entity.EChannelType Wifi {
			get {
				if (WIFI_jfieldId == IntPtr.Zero)
					WIFI_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "WIFI", "Lcom/jalrera/dal/entity/EChannelType;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, WIFI_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EChannelType> (__ret, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		/// <summary>
		/// Lookup table for the Java enum class; class_ref and the threshold members read the class
		/// handle from it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/jalrera/dal/entity/EChannelType", typeof (EChannelType));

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
		internal EChannelType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_valueOf_Ljava_lang_String_;
		/// <summary>
		/// <para>valueOf</para>
		/// </summary>
		/// <java-name>
		/// valueOf
		/// </java-name>
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/jalrera/dal/entity/EChannelType;", "")]
		public static unsafe global::Com.Jalrera.Dal.Entity.EChannelType? ValueOf (string? name)
		{
			if (id_valueOf_Ljava_lang_String_ == IntPtr.Zero)
				id_valueOf_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "valueOf", "(Ljava/lang/String;)Lcom/jalrera/dal/entity/EChannelType;");
			// The name becomes a Java string local reference, freed in finally even if valueOf
			// throws.
			IntPtr native_name = JNIEnv.NewString (name);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_name);
				// Java matches the exact constant name, so "USBHOST" finds a constant while
				// "Usbhost" does not.
				var __rm = JNIEnv.CallStaticObjectMethod  (class_ref, id_valueOf_Ljava_lang_String_, __args);
				// TransferLocalRef releases the returned local reference once the managed peer is
				// obtained.
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EChannelType> (__rm, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_name);
			}
		}

		static IntPtr id_values;
		/// <summary>
		/// <para>values</para>
		/// </summary>
		/// <java-name>
		/// values
		/// </java-name>
		[Register ("values", "()[Lcom/jalrera/dal/entity/EChannelType;", "")]
		public static unsafe global::Com.Jalrera.Dal.Entity.EChannelType[] Values ()
		{
			// Static method ID for values, looked up once and reused.
			if (id_values == IntPtr.Zero)
				id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lcom/jalrera/dal/entity/EChannelType;");
			try {
				// Copies the six Java constants, Modem included, into a new managed array of peers
				// on every call.
				return (global::Com.Jalrera.Dal.Entity.EChannelType[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (global::Com.Jalrera.Dal.Entity.EChannelType));
			} finally {
			}
		}
	}
}
