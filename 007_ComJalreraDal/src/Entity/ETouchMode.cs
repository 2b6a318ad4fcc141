/*
 * Binds a Java enum with two constants whose instances carry an int read through getTouchMode.
 * Static members use the class handle from the shared _members instance, while TouchMode calls an
 * instance method on this object's own Java handle. Method and field IDs are cached in static
 * IntPtr fields on first use.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Jalrera.Dal.Entity {
	[global::Android.Runtime.Register ("com/jalrera/dal/entity/ETouchMode", DoNotGenerateAcw=true)]
	public sealed partial class ETouchMode : global::Java.Lang.Enum {
		/// <summary>
		/// JNI class name that resolves the Java class for every static and instance lookup in this
		/// type.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/jalrera/dal/entity/ETouchMode", typeof (ETouchMode));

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
		/// Wraps Java references, including those returned by the Finger and Pen getters and by
		/// ValueOf.
		/// </summary>
		internal ETouchMode (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Cached instance method ID. Unlike the static IDs, it is looked up with GetMethodID and
		/// used against each object's Handle.
		/// </summary>
		static IntPtr id_getTouchMode;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='ETouchMode']/method[@name='getTouchMode' and count(parameter)=0]"
		public unsafe int TouchMode {
			[Register ("getTouchMode", "()I", "")]
			get {
				if (id_getTouchMode == IntPtr.Zero)
					id_getTouchMode = JNIEnv.GetMethodID (class_ref, "getTouchMode", "()I");
				// Returns the int held by the Java object behind this wrapper. Nothing maps it
				// here, and ValueOf takes a constant name rather than this number, so finding a
				// constant from a number means scanning Values and comparing TouchMode.
				return JNIEnv.CallIntMethod (Handle, id_getTouchMode);
			}
		}

		static IntPtr id_valueOf_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='ETouchMode']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/jalrera/dal/entity/ETouchMode;", "")]
		public static unsafe global::Com.Jalrera.Dal.Entity.ETouchMode ValueOf (string name)
		{
			if (id_valueOf_Ljava_lang_String_ == IntPtr.Zero)
				id_valueOf_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "valueOf", "(Ljava/lang/String;)Lcom/jalrera/dal/entity/ETouchMode;");
			IntPtr native_name = JNIEnv.NewString (name);
			try {
				global::Com.Jalrera.Dal.Entity.ETouchMode __ret;
				// "FINGER" and "PEN" resolve to Finger and Pen; a name with no matching Java
				// constant makes valueOf throw IllegalArgumentException.
				__ret = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.ETouchMode> (JNIEnv.CallStaticObjectMethod  (class_ref, id_valueOf_Ljava_lang_String_, new JValue (native_name)), JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
				// Frees the Java string on every exit path.
				JNIEnv.DeleteLocalRef (native_name);
			}
		}

		static IntPtr id_values;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='ETouchMode']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lcom/jalrera/dal/entity/ETouchMode;", "")]
		public static unsafe global::Com.Jalrera.Dal.Entity.ETouchMode[] Values ()
		{
			if (id_values == IntPtr.Zero)
				id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lcom/jalrera/dal/entity/ETouchMode;");
			// Returns a new managed array on each call, built from the Java array, and releases
			// the array reference.
			return (global::Com.Jalrera.Dal.Entity.ETouchMode[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (global::Com.Jalrera.Dal.Entity.ETouchMode));
		}

		static IntPtr id_Finger;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='ETouchMode']/field[@name='FINGER']"
		[Register ("FINGER")]
		public static unsafe global::Com.Jalrera.Dal.Entity.ETouchMode Finger {
			get {
				if (id_Finger == IntPtr.Zero)
					id_Finger = JNIEnv.GetStaticFieldID (class_ref, "FINGER", "Lcom/jalrera/dal/entity/ETouchMode;");
				// Reads the Java static field each time; the returned local reference is handed to
				// GetObject.
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.ETouchMode> (JNIEnv.GetStaticObjectField (class_ref, id_Finger), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_Pen;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='ETouchMode']/field[@name='PEN']"
		[Register ("PEN")]
		public static unsafe global::Com.Jalrera.Dal.Entity.ETouchMode Pen {
			get {
				if (id_Pen == IntPtr.Zero)
					id_Pen = JNIEnv.GetStaticFieldID (class_ref, "PEN", "Lcom/jalrera/dal/entity/ETouchMode;");
				// Pen follows the same lazy-ID pattern; its first read performs the
				// GetStaticFieldID lookup.
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.ETouchMode> (JNIEnv.GetStaticObjectField (class_ref, id_Pen), JniHandleOwnership.TransferLocalRef);
			}
		}
	}
}
