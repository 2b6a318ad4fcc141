/*
 * Binds a Java enum with three constants, each carrying an int read through Policy, and exposes
 * valueOf and values. Static members resolve against the class handle in the shared _members
 * instance, and Policy calls an instance method on this object's Java handle. Every JNI ID is
 * cached in a static IntPtr after its first lookup.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Jalrera.Dal.Entity {
	[global::Android.Runtime.Register ("com/jalrera/dal/entity/EWifiSleepPolicy", DoNotGenerateAcw=true)]
	public sealed partial class EWifiSleepPolicy : global::Java.Lang.Enum {
		/// <summary>
		/// JNI class name that every static and instance lookup in this type resolves against.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/jalrera/dal/entity/EWifiSleepPolicy", typeof (EWifiSleepPolicy));

		internal static IntPtr class_ref {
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
		/// Wraps Java references for the constants returned by the getters, ValueOf and Values.
		/// </summary>
		internal EWifiSleepPolicy (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Instance method ID, looked up with GetMethodID and shared by all three constants once
		/// cached.
		/// </summary>
		static IntPtr id_getPolicy;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EWifiSleepPolicy']/method[@name='getPolicy' and count(parameter)=0]"
		public unsafe int Policy {
			[Register ("getPolicy", "()I", "")]
			get {
				if (id_getPolicy == IntPtr.Zero)
					id_getPolicy = JNIEnv.GetMethodID (class_ref, "getPolicy", "()I");
				// Returns whatever int the Java getPolicy yields for this constant. Nothing maps
				// it here, and ValueOf takes a name, so finding a constant by number means
				// scanning Values and comparing Policy.
				return JNIEnv.CallIntMethod (Handle, id_getPolicy);
			}
		}

		static IntPtr id_valueOf_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EWifiSleepPolicy']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/jalrera/dal/entity/EWifiSleepPolicy;", "")]
		public static unsafe global::Com.Jalrera.Dal.Entity.EWifiSleepPolicy ValueOf (string name)
		{
			if (id_valueOf_Ljava_lang_String_ == IntPtr.Zero)
				id_valueOf_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "valueOf", "(Ljava/lang/String;)Lcom/jalrera/dal/entity/EWifiSleepPolicy;");
			// Java copy of name, freed in finally whether valueOf returns or throws.
			IntPtr native_name = JNIEnv.NewString (name);
			try {
				global::Com.Jalrera.Dal.Entity.EWifiSleepPolicy __ret;
				// Expects Java names such as "KEEP_ON_ALWAYS". The managed spelling "KeepOnAlways"
				// matches no Java constant, so Java's enum valueOf throws
				// IllegalArgumentException.
				__ret = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EWifiSleepPolicy> (JNIEnv.CallStaticObjectMethod  (class_ref, id_valueOf_Ljava_lang_String_, new JValue (native_name)), JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
				JNIEnv.DeleteLocalRef (native_name);
			}
		}

		static IntPtr id_values;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EWifiSleepPolicy']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lcom/jalrera/dal/entity/EWifiSleepPolicy;", "")]
		public static unsafe global::Com.Jalrera.Dal.Entity.EWifiSleepPolicy[] Values ()
		{
			if (id_values == IntPtr.Zero)
				id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lcom/jalrera/dal/entity/EWifiSleepPolicy;");
			// Builds a new managed array from the Java array on each call and releases the array
			// reference.
			return (global::Com.Jalrera.Dal.Entity.EWifiSleepPolicy[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (global::Com.Jalrera.Dal.Entity.EWifiSleepPolicy));
		}

		/// <summary>
		/// Field IDs for the constants stay zero until each property is first read.
		/// </summary>
		static IntPtr id_KeepOnAlways;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EWifiSleepPolicy']/field[@name='KEEP_ON_ALWAYS']"
		[Register ("KEEP_ON_ALWAYS")]
		public static unsafe global::Com.Jalrera.Dal.Entity.EWifiSleepPolicy KeepOnAlways {
			get {
				if (id_KeepOnAlways == IntPtr.Zero)
					id_KeepOnAlways = JNIEnv.GetStaticFieldID (class_ref, "KEEP_ON_ALWAYS", "Lcom/jalrera/dal/entity/EWifiSleepPolicy;");
				// Each read fetches the Java static field and hands the local reference to
				// GetObject.
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EWifiSleepPolicy> (JNIEnv.GetStaticObjectField (class_ref, id_KeepOnAlways), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Never is a constant of this type, unrelated to the Never values named in the
		/// DebuggerBrowsable and EditorBrowsable attributes above.
		/// </summary>
		static IntPtr id_Never;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EWifiSleepPolicy']/field[@name='NEVER']"
		[Register ("NEVER")]
		public static unsafe global::Com.Jalrera.Dal.Entity.EWifiSleepPolicy Never {
			get {
				if (id_Never == IntPtr.Zero)
					id_Never = JNIEnv.GetStaticFieldID (class_ref, "NEVER", "Lcom/jalrera/dal/entity/EWifiSleepPolicy;");
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EWifiSleepPolicy> (JNIEnv.GetStaticObjectField (class_ref, id_Never), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Registered as "ONLY_PLUGGED_IN"; ValueOf with that name reaches the same Java constant.
		/// </summary>
		static IntPtr id_OnlyPluggedIn;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EWifiSleepPolicy']/field[@name='ONLY_PLUGGED_IN']"
		[Register ("ONLY_PLUGGED_IN")]
		public static unsafe global::Com.Jalrera.Dal.Entity.EWifiSleepPolicy OnlyPluggedIn {
			get {
				if (id_OnlyPluggedIn == IntPtr.Zero)
					id_OnlyPluggedIn = JNIEnv.GetStaticFieldID (class_ref, "ONLY_PLUGGED_IN", "Lcom/jalrera/dal/entity/EWifiSleepPolicy;");
				// A Java constant without a property here is still reachable through Values or
				// ValueOf.
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EWifiSleepPolicy> (JNIEnv.GetStaticObjectField (class_ref, id_OnlyPluggedIn), JniHandleOwnership.TransferLocalRef);
			}
		}
	}
}
