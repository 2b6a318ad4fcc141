/*
 * Binds five constants of a Java enum so managed code can read them, look one up by name with
 * ValueOf or list them with Values. Every member resolves against the class handle held by the
 * shared _members instance. Each JNI method or field ID is looked up on first use and kept in a
 * static IntPtr for later calls. References that Java returns are local references handed to
 * GetObject or GetArray with TransferLocalRef, so no member frees them itself.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Jalrera.Dal.Entity {
	[global::Android.Runtime.Register ("com/jalrera/dal/entity/EScannerType", DoNotGenerateAcw=true)]
	public sealed partial class EScannerType : global::Java.Lang.Enum {
		/// <summary>
		/// Single peer-members instance keyed by the JNI class name. class_ref, JniPeerMembers,
		/// ThresholdClass and ThresholdType all read from it, so the Java class must be loadable
		/// under exactly this name.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/jalrera/dal/entity/EScannerType", typeof (EScannerType));

		/// <summary>
		/// Class handle that every ID lookup and static call in this type passes to JNIEnv. It is
		/// read from _members on each access, not copied into a field.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Lets the interop runtime reach this Java class's members through the shared instance; it
		/// is hidden from the debugger and editor views.
		/// </summary>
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
		/// Wraps an existing Java reference, with transfer saying whether the wrapper takes over
		/// that reference. GetObject reaches it when a Java object of this class enters managed
		/// code.
		/// </summary>
		internal EScannerType (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Stays zero until the first ValueOf call. A JNI method ID remains valid while the class
		/// is loaded, so it is never refreshed.
		/// </summary>
		static IntPtr id_valueOf_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EScannerType']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/jalrera/dal/entity/EScannerType;", "")]
		public static unsafe global::Com.Jalrera.Dal.Entity.EScannerType ValueOf (string name)
		{
			if (id_valueOf_Ljava_lang_String_ == IntPtr.Zero)
				id_valueOf_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "valueOf", "(Ljava/lang/String;)Lcom/jalrera/dal/entity/EScannerType;");
			// Local reference to a Java copy of name; the finally block below deletes it whether
			// valueOf returns or throws.
			IntPtr native_name = JNIEnv.NewString (name);
			try {
				global::Com.Jalrera.Dal.Entity.EScannerType __ret;
				// A Java enum's valueOf matches the exact constant name, so "FRONT" yields Front
				// while "front" makes Java throw IllegalArgumentException. That exception reaches
				// the caller as a managed exception after the finally block runs.
				__ret = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EScannerType> (JNIEnv.CallStaticObjectMethod  (class_ref, id_valueOf_Ljava_lang_String_, new JValue (native_name)), JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
				JNIEnv.DeleteLocalRef (native_name);
			}
		}

		static IntPtr id_values;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EScannerType']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lcom/jalrera/dal/entity/EScannerType;", "")]
		public static unsafe global::Com.Jalrera.Dal.Entity.EScannerType[] Values ()
		{
			if (id_values == IntPtr.Zero)
				id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lcom/jalrera/dal/entity/EScannerType;");
			// GetArray copies the Java array into a new managed array of wrappers and releases the
			// array reference. Java lists constants in declaration order, which the property order
			// below need not follow.
			return (global::Com.Jalrera.Dal.Entity.EScannerType[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (global::Com.Jalrera.Dal.Entity.EScannerType));
		}

		/// <summary>
		/// One cached field ID per constant, filled on the first read of its property and reused
		/// after that.
		/// </summary>
		static IntPtr id_External;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EScannerType']/field[@name='EXTERNAL']"
		[Register ("EXTERNAL")]
		public static unsafe global::Com.Jalrera.Dal.Entity.EScannerType External {
			get {
				if (id_External == IntPtr.Zero)
					id_External = JNIEnv.GetStaticFieldID (class_ref, "EXTERNAL", "Lcom/jalrera/dal/entity/EScannerType;");
				// Every read fetches the static field through JNI and passes the local reference
				// to GetObject, so code that reads a constant in a tight loop can keep it in a
				// local.
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EScannerType> (JNIEnv.GetStaticObjectField (class_ref, id_External), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_Front;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EScannerType']/field[@name='FRONT']"
		[Register ("FRONT")]
		public static unsafe global::Com.Jalrera.Dal.Entity.EScannerType Front {
			get {
				if (id_Front == IntPtr.Zero)
					id_Front = JNIEnv.GetStaticFieldID (class_ref, "FRONT", "Lcom/jalrera/dal/entity/EScannerType;");
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EScannerType> (JNIEnv.GetStaticObjectField (class_ref, id_Front), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_Left;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EScannerType']/field[@name='LEFT']"
		[Register ("LEFT")]
		public static unsafe global::Com.Jalrera.Dal.Entity.EScannerType Left {
			get {
				if (id_Left == IntPtr.Zero)
					id_Left = JNIEnv.GetStaticFieldID (class_ref, "LEFT", "Lcom/jalrera/dal/entity/EScannerType;");
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EScannerType> (JNIEnv.GetStaticObjectField (class_ref, id_Left), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_Rear;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EScannerType']/field[@name='REAR']"
		[Register ("REAR")]
		public static unsafe global::Com.Jalrera.Dal.Entity.EScannerType Rear {
			get {
				if (id_Rear == IntPtr.Zero)
					id_Rear = JNIEnv.GetStaticFieldID (class_ref, "REAR", "Lcom/jalrera/dal/entity/EScannerType;");
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EScannerType> (JNIEnv.GetStaticObjectField (class_ref, id_Rear), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_Right;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EScannerType']/field[@name='RIGHT']"
		[Register ("RIGHT")]
		public static unsafe global::Com.Jalrera.Dal.Entity.EScannerType Right {
			get {
				if (id_Right == IntPtr.Zero)
					id_Right = JNIEnv.GetStaticFieldID (class_ref, "RIGHT", "Lcom/jalrera/dal/entity/EScannerType;");
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EScannerType> (JNIEnv.GetStaticObjectField (class_ref, id_Right), JniHandleOwnership.TransferLocalRef);
			}
		}
	}
}
