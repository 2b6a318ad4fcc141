/*
 * Binds fourteen constants of a Java enum, plus its valueOf and values methods, so managed code
 * can pick a constant, look one up by its Java name or list them all. The shared _members instance
 * supplies the class handle that every lookup uses. Each method or field ID is resolved on first
 * use and cached in its own static IntPtr. No constant object is stored on the managed side: each
 * property read goes to the Java static field and wraps the result with GetObject, which takes
 * over the local reference.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Jalrera.Dal.Entity {
	[global::Android.Runtime.Register ("com/jalrera/dal/entity/ETermInfoKey", DoNotGenerateAcw=true)]
	public sealed partial class ETermInfoKey : global::Java.Lang.Enum {
		/// <summary>
		/// The JNI class name here must match the Java class exactly; every lookup below depends on
		/// it resolving.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/jalrera/dal/entity/ETermInfoKey", typeof (ETermInfoKey));

		/// <summary>
		/// Passed as the class argument to each GetStaticMethodID, GetStaticFieldID,
		/// CallStaticObjectMethod and GetStaticObjectField call in this type.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the shared peer members to the interop runtime; kept out of the debugger and
		/// editor views.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Java class handle that the runtime pairs with ThresholdType, read from the same _members
		/// instance as class_ref.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Managed type paired with ThresholdClass; both identify this binding to the runtime and
		/// come from _members, so they always agree.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Called by GetObject to wrap a Java reference. With TransferLocalRef, as used throughout
		/// this type, the wrapper takes over the local reference.
		/// </summary>
		internal ETermInfoKey (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Cached method ID for valueOf, zero until first use; the zero check below is the only
		/// thing that triggers the lookup.
		/// </summary>
		static IntPtr id_valueOf_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='ETermInfoKey']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/jalrera/dal/entity/ETermInfoKey;", "")]
		public static unsafe global::Com.Jalrera.Dal.Entity.ETermInfoKey ValueOf (string name)
		{
			if (id_valueOf_Ljava_lang_String_ == IntPtr.Zero)
				id_valueOf_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "valueOf", "(Ljava/lang/String;)Lcom/jalrera/dal/entity/ETermInfoKey;");
			// The Java string lives only for this call; deleting it in finally keeps repeated
			// lookups from building up local references.
			IntPtr native_name = JNIEnv.NewString (name);
			try {
				global::Com.Jalrera.Dal.Entity.ETermInfoKey __ret;
				// Names are the Java constant names from the Register attributes, such as
				// "MODEL_ORIG", not managed property names like "ModelOrig". A managed name makes
				// Java's enum valueOf throw IllegalArgumentException.
				__ret = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.ETermInfoKey> (JNIEnv.CallStaticObjectMethod  (class_ref, id_valueOf_Ljava_lang_String_, new JValue (native_name)), JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
				// Runs even when the call throws, so the string reference never outlives this
				// method.
				JNIEnv.DeleteLocalRef (native_name);
			}
		}

		/// <summary>
		/// Cached ID for the Java values method, filled on the first Values call.
		/// </summary>
		static IntPtr id_values;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='ETermInfoKey']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lcom/jalrera/dal/entity/ETermInfoKey;", "")]
		public static unsafe global::Com.Jalrera.Dal.Entity.ETermInfoKey[] Values ()
		{
			if (id_values == IntPtr.Zero)
				id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lcom/jalrera/dal/entity/ETermInfoKey;");
			// Each call asks Java for a fresh array and copies it into a managed array, so the
			// caller may change the result without touching the Java side. With fourteen bound
			// constants, the length is at least fourteen.
			return (global::Com.Jalrera.Dal.Entity.ETermInfoKey[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (global::Com.Jalrera.Dal.Entity.ETermInfoKey));
		}

		/// <summary>
		/// From here on every constant follows one pattern: a static ID field, a lazy
		/// GetStaticFieldID, then a JNI field read wrapped by GetObject.
		/// </summary>
		static IntPtr id_ApVer;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='ETermInfoKey']/field[@name='AP_VER']"
		[Register ("AP_VER")]
		public static unsafe global::Com.Jalrera.Dal.Entity.ETermInfoKey ApVer {
			get {
				if (id_ApVer == IntPtr.Zero)
					id_ApVer = JNIEnv.GetStaticFieldID (class_ref, "AP_VER", "Lcom/jalrera/dal/entity/ETermInfoKey;");
				// TransferLocalRef lets GetObject delete the local reference from
				// GetStaticObjectField once wrapped, so reading a constant leaves no local
				// reference behind.
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.ETermInfoKey> (JNIEnv.GetStaticObjectField (class_ref, id_ApVer), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_BiosVer;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='ETermInfoKey']/field[@name='BIOS_VER']"
		[Register ("BIOS_VER")]
		public static unsafe global::Com.Jalrera.Dal.Entity.ETermInfoKey BiosVer {
			get {
				if (id_BiosVer == IntPtr.Zero)
					id_BiosVer = JNIEnv.GetStaticFieldID (class_ref, "BIOS_VER", "Lcom/jalrera/dal/entity/ETermInfoKey;");
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.ETermInfoKey> (JNIEnv.GetStaticObjectField (class_ref, id_BiosVer), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Registered as "CSN"; ValueOf("CSN") reaches the same Java constant as this property.
		/// </summary>
		static IntPtr id_Csn;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='ETermInfoKey']/field[@name='CSN']"
		[Register ("CSN")]
		public static unsafe global::Com.Jalrera.Dal.Entity.ETermInfoKey Csn {
			get {
				if (id_Csn == IntPtr.Zero)
					id_Csn = JNIEnv.GetStaticFieldID (class_ref, "CSN", "Lcom/jalrera/dal/entity/ETermInfoKey;");
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.ETermInfoKey> (JNIEnv.GetStaticObjectField (class_ref, id_Csn), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_ExtbCfg;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='ETermInfoKey']/field[@name='EXTB_CFG']"
		[Register ("EXTB_CFG")]
		public static unsafe global::Com.Jalrera.Dal.Entity.ETermInfoKey ExtbCfg {
			get {
				if (id_ExtbCfg == IntPtr.Zero)
					id_ExtbCfg = JNIEnv.GetStaticFieldID (class_ref, "EXTB_CFG", "Lcom/jalrera/dal/entity/ETermInfoKey;");
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.ETermInfoKey> (JNIEnv.GetStaticObjectField (class_ref, id_ExtbCfg), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Like every constant getter here, this one has no setter: the Java field is only read.
		/// </summary>
		static IntPtr id_MagbCfg;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='ETermInfoKey']/field[@name='MAGB_CFG']"
		[Register ("MAGB_CFG")]
		public static unsafe global::Com.Jalrera.Dal.Entity.ETermInfoKey MagbCfg {
			get {
				if (id_MagbCfg == IntPtr.Zero)
					id_MagbCfg = JNIEnv.GetStaticFieldID (class_ref, "MAGB_CFG", "Lcom/jalrera/dal/entity/ETermInfoKey;");
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.ETermInfoKey> (JNIEnv.GetStaticObjectField (class_ref, id_MagbCfg), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// The signature string names the enum class itself, so GetStaticFieldID only finds a field
		/// declared with this exact type.
		/// </summary>
		static IntPtr id_MainbVer;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='ETermInfoKey']/field[@name='MAINB_VER']"
		[Register ("MAINB_VER")]
		public static unsafe global::Com.Jalrera.Dal.Entity.ETermInfoKey MainbVer {
			get {
				if (id_MainbVer == IntPtr.Zero)
					id_MainbVer = JNIEnv.GetStaticFieldID (class_ref, "MAINB_VER", "Lcom/jalrera/dal/entity/ETermInfoKey;");
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.ETermInfoKey> (JNIEnv.GetStaticObjectField (class_ref, id_MainbVer), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_Model;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='ETermInfoKey']/field[@name='MODEL']"
		[Register ("MODEL")]
		public static unsafe global::Com.Jalrera.Dal.Entity.ETermInfoKey Model {
			get {
				if (id_Model == IntPtr.Zero)
					id_Model = JNIEnv.GetStaticFieldID (class_ref, "MODEL", "Lcom/jalrera/dal/entity/ETermInfoKey;");
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.ETermInfoKey> (JNIEnv.GetStaticObjectField (class_ref, id_Model), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Model and ModelOrig are separate Java fields with separate cached IDs; reading one never
		/// fills the other's ID.
		/// </summary>
		static IntPtr id_ModelOrig;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='ETermInfoKey']/field[@name='MODEL_ORIG']"
		[Register ("MODEL_ORIG")]
		public static unsafe global::Com.Jalrera.Dal.Entity.ETermInfoKey ModelOrig {
			get {
				if (id_ModelOrig == IntPtr.Zero)
					id_ModelOrig = JNIEnv.GetStaticFieldID (class_ref, "MODEL_ORIG", "Lcom/jalrera/dal/entity/ETermInfoKey;");
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.ETermInfoKey> (JNIEnv.GetStaticObjectField (class_ref, id_ModelOrig), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_MonVer;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='ETermInfoKey']/field[@name='MON_VER']"
		[Register ("MON_VER")]
		public static unsafe global::Com.Jalrera.Dal.Entity.ETermInfoKey MonVer {
			get {
				if (id_MonVer == IntPtr.Zero)
					id_MonVer = JNIEnv.GetStaticFieldID (class_ref, "MON_VER", "Lcom/jalrera/dal/entity/ETermInfoKey;");
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.ETermInfoKey> (JNIEnv.GetStaticObjectField (class_ref, id_MonVer), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_PortbCfg;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='ETermInfoKey']/field[@name='PORTB_CFG']"
		[Register ("PORTB_CFG")]
		public static unsafe global::Com.Jalrera.Dal.Entity.ETermInfoKey PortbCfg {
			get {
				if (id_PortbCfg == IntPtr.Zero)
					id_PortbCfg = JNIEnv.GetStaticFieldID (class_ref, "PORTB_CFG", "Lcom/jalrera/dal/entity/ETermInfoKey;");
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.ETermInfoKey> (JNIEnv.GetStaticObjectField (class_ref, id_PortbCfg), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Each property's first read costs a field ID lookup; later reads cost only the field
		/// fetch and the wrap.
		/// </summary>
		static IntPtr id_RfType;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='ETermInfoKey']/field[@name='RF_TYPE']"
		[Register ("RF_TYPE")]
		public static unsafe global::Com.Jalrera.Dal.Entity.ETermInfoKey RfType {
			get {
				if (id_RfType == IntPtr.Zero)
					id_RfType = JNIEnv.GetStaticFieldID (class_ref, "RF_TYPE", "Lcom/jalrera/dal/entity/ETermInfoKey;");
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.ETermInfoKey> (JNIEnv.GetStaticObjectField (class_ref, id_RfType), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// If the field lookup throws, the assignment never happens and the ID stays zero, so the
		/// next read tries the lookup again.
		/// </summary>
		static IntPtr id_RpcVer;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='ETermInfoKey']/field[@name='RPC_VER']"
		[Register ("RPC_VER")]
		public static unsafe global::Com.Jalrera.Dal.Entity.ETermInfoKey RpcVer {
			get {
				if (id_RpcVer == IntPtr.Zero)
					id_RpcVer = JNIEnv.GetStaticFieldID (class_ref, "RPC_VER", "Lcom/jalrera/dal/entity/ETermInfoKey;");
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.ETermInfoKey> (JNIEnv.GetStaticObjectField (class_ref, id_RpcVer), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Registered as "SN", distinct from "CSN" above; the two share no ID field.
		/// </summary>
		static IntPtr id_Sn;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='ETermInfoKey']/field[@name='SN']"
		[Register ("SN")]
		public static unsafe global::Com.Jalrera.Dal.Entity.ETermInfoKey Sn {
			get {
				if (id_Sn == IntPtr.Zero)
					id_Sn = JNIEnv.GetStaticFieldID (class_ref, "SN", "Lcom/jalrera/dal/entity/ETermInfoKey;");
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.ETermInfoKey> (JNIEnv.GetStaticObjectField (class_ref, id_Sn), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_SpVer;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='ETermInfoKey']/field[@name='SP_VER']"
		[Register ("SP_VER")]
		public static unsafe global::Com.Jalrera.Dal.Entity.ETermInfoKey SpVer {
			get {
				if (id_SpVer == IntPtr.Zero)
					id_SpVer = JNIEnv.GetStaticFieldID (class_ref, "SP_VER", "Lcom/jalrera/dal/entity/ETermInfoKey;");
				// Any Java constant without a property in this type is still reachable through
				// Values or ValueOf.
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.ETermInfoKey> (JNIEnv.GetStaticObjectField (class_ref, id_SpVer), JniHandleOwnership.TransferLocalRef);
			}
		}
	}
}
