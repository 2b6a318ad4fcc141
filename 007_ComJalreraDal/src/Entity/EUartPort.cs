/*
 * Binds a Java enum whose instances report a signed byte through Channel. It exposes fourteen
 * constant properties and three static lookups: ValueOf by constant name, ValuesOf by int channel
 * and Values for the full list. All members resolve against the class handle from the shared
 * _members instance and cache each JNI method or field ID in a static IntPtr on first use. Two
 * constants carry Obsolete, so callers get a build-time warning, but the Java field is still read
 * as usual.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Jalrera.Dal.Entity {
	[global::Android.Runtime.Register ("com/jalrera/dal/entity/EUartPort", DoNotGenerateAcw=true)]
	public sealed partial class EUartPort : global::Java.Lang.Enum {
		/// <summary>
		/// Class name behind every lookup in this type; the static and instance IDs below all
		/// resolve against it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/jalrera/dal/entity/EUartPort", typeof (EUartPort));

		/// <summary>
		/// Read from _members on each access; every static call and ID lookup here passes it as the
		/// class.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Gives the interop runtime the shared peer members; hidden from the debugger and editor
		/// views.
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

		/// <summary>
		/// ThresholdType and ThresholdClass identify this binding's managed type and Java class to
		/// the runtime, both taken from _members.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java reference; GetObject and GetArray call it for constants returned from Java.
		/// </summary>
		internal EUartPort (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Instance method ID for getChannel, shared by all instances once looked up.
		/// </summary>
		static IntPtr id_getChannel;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EUartPort']/method[@name='getChannel' and count(parameter)=0]"
		public unsafe sbyte Channel {
			[Register ("getChannel", "()B", "")]
			get {
				if (id_getChannel == IntPtr.Zero)
					id_getChannel = JNIEnv.GetMethodID (class_ref, "getChannel", "()B");
				// A Java byte maps to C# sbyte, so Channel lies in -128 to 127; a Java byte of
				// 0xFF reads here as -1, not 255.
				return JNIEnv.CallSByteMethod (Handle, id_getChannel);
			}
		}

		static IntPtr id_valueOf_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EUartPort']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/jalrera/dal/entity/EUartPort;", "")]
		public static unsafe global::Com.Jalrera.Dal.Entity.EUartPort ValueOf (string name)
		{
			if (id_valueOf_Ljava_lang_String_ == IntPtr.Zero)
				id_valueOf_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "valueOf", "(Ljava/lang/String;)Lcom/jalrera/dal/entity/EUartPort;");
			// Local reference to the Java copy of name, deleted in finally on every exit.
			IntPtr native_name = JNIEnv.NewString (name);
			try {
				global::Com.Jalrera.Dal.Entity.EUartPort __ret;
				// Expects the Java constant name, such as "COM19". "Com19" is the managed property
				// name and does not match, so Java's enum valueOf throws IllegalArgumentException.
				__ret = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EUartPort> (JNIEnv.CallStaticObjectMethod  (class_ref, id_valueOf_Ljava_lang_String_, new JValue (native_name)), JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
				JNIEnv.DeleteLocalRef (native_name);
			}
		}

		static IntPtr id_values;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EUartPort']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lcom/jalrera/dal/entity/EUartPort;", "")]
		public static unsafe global::Com.Jalrera.Dal.Entity.EUartPort[] Values ()
		{
			if (id_values == IntPtr.Zero)
				id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lcom/jalrera/dal/entity/EUartPort;");
			// Copies the Java array into a new managed array. The order follows the Java
			// declaration, which need not match the alphabetical order of the properties below,
			// where Com19 sits between Com1 and Com2.
			return (global::Com.Jalrera.Dal.Entity.EUartPort[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (global::Com.Jalrera.Dal.Entity.EUartPort));
		}

		/// <summary>
		/// Cached ID for the Java valuesOf(int) lookup, separate from the valueOf ID despite the
		/// similar name.
		/// </summary>
		static IntPtr id_valuesOf_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EUartPort']/method[@name='valuesOf' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("valuesOf", "(I)Lcom/jalrera/dal/entity/EUartPort;", "")]
		public static unsafe global::Com.Jalrera.Dal.Entity.EUartPort ValuesOf (int channel)
		{
			// The first call pays for the GetStaticMethodID lookup; later calls reuse the ID.
			if (id_valuesOf_I == IntPtr.Zero)
				id_valuesOf_I = JNIEnv.GetStaticMethodID (class_ref, "valuesOf", "(I)Lcom/jalrera/dal/entity/EUartPort;");
			// Takes an int while Channel is sbyte, so passing a Channel widens with sign: a
			// channel of -1 arrives as int -1, not 255. What comes back for a channel with no
			// constant is decided by the Java method, and the result is passed to GetObject as is.
			return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EUartPort> (JNIEnv.CallStaticObjectMethod  (class_ref, id_valuesOf_I, new JValue (channel)), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Each constant has its own cached field ID, filled on the first read of that property.
		/// </summary>
		static IntPtr id_Com1;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EUartPort']/field[@name='COM1']"
		[Register ("COM1")]
		public static unsafe global::Com.Jalrera.Dal.Entity.EUartPort Com1 {
			get {
				if (id_Com1 == IntPtr.Zero)
					id_Com1 = JNIEnv.GetStaticFieldID (class_ref, "COM1", "Lcom/jalrera/dal/entity/EUartPort;");
				// Fetches the Java static field on every read and hands the local reference to
				// GetObject.
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EUartPort> (JNIEnv.GetStaticObjectField (class_ref, id_Com1), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Com19 and Com1 are different Java fields. The registered names must match exactly, so
		/// neither lookup finds the other.
		/// </summary>
		static IntPtr id_Com19;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EUartPort']/field[@name='COM19']"
		[Register ("COM19")]
		public static unsafe global::Com.Jalrera.Dal.Entity.EUartPort Com19 {
			get {
				if (id_Com19 == IntPtr.Zero)
					id_Com19 = JNIEnv.GetStaticFieldID (class_ref, "COM19", "Lcom/jalrera/dal/entity/EUartPort;");
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EUartPort> (JNIEnv.GetStaticObjectField (class_ref, id_Com19), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_Com2;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EUartPort']/field[@name='COM2']"
		[Register ("COM2")]
		public static unsafe global::Com.Jalrera.Dal.Entity.EUartPort Com2 {
			get {
				if (id_Com2 == IntPtr.Zero)
					id_Com2 = JNIEnv.GetStaticFieldID (class_ref, "COM2", "Lcom/jalrera/dal/entity/EUartPort;");
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EUartPort> (JNIEnv.GetStaticObjectField (class_ref, id_Com2), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_Ftdiusb;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EUartPort']/field[@name='FTDIUSB']"
		[Register ("FTDIUSB")]
		public static unsafe global::Com.Jalrera.Dal.Entity.EUartPort Ftdiusb {
			get {
				if (id_Ftdiusb == IntPtr.Zero)
					id_Ftdiusb = JNIEnv.GetStaticFieldID (class_ref, "FTDIUSB", "Lcom/jalrera/dal/entity/EUartPort;");
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EUartPort> (JNIEnv.GetStaticObjectField (class_ref, id_Ftdiusb), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_Modem;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EUartPort']/field[@name='MODEM']"
		[Register ("MODEM")]
		public static unsafe global::Com.Jalrera.Dal.Entity.EUartPort Modem {
			get {
				if (id_Modem == IntPtr.Zero)
					id_Modem = JNIEnv.GetStaticFieldID (class_ref, "MODEM", "Lcom/jalrera/dal/entity/EUartPort;");
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EUartPort> (JNIEnv.GetStaticObjectField (class_ref, id_Modem), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_Pinpad;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EUartPort']/field[@name='PINPAD']"
		[Register ("PINPAD")]
		public static unsafe global::Com.Jalrera.Dal.Entity.EUartPort Pinpad {
			get {
				if (id_Pinpad == IntPtr.Zero)
					id_Pinpad = JNIEnv.GetStaticFieldID (class_ref, "PINPAD", "Lcom/jalrera/dal/entity/EUartPort;");
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EUartPort> (JNIEnv.GetStaticObjectField (class_ref, id_Pinpad), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Usbccid and Usbhost below carry Obsolete, so callers get a build-time warning, but the
		/// getter still reads the Java field as usual.
		/// </summary>
		static IntPtr id_Usbccid;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EUartPort']/field[@name='USBCCID']"
		[Register ("USBCCID")]
		[global::System.Obsolete ("deprecated")]
		public static unsafe global::Com.Jalrera.Dal.Entity.EUartPort Usbccid {
			get {
				if (id_Usbccid == IntPtr.Zero)
					id_Usbccid = JNIEnv.GetStaticFieldID (class_ref, "USBCCID", "Lcom/jalrera/dal/entity/EUartPort;");
				// Obsolete changes nothing at run time: this read works exactly like the unmarked
				// constants.
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EUartPort> (JNIEnv.GetStaticObjectField (class_ref, id_Usbccid), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Registered as "USBCOM10"; ValueOf("USBCOM10") reaches the same Java constant as this
		/// property.
		/// </summary>
		static IntPtr id_Usbcom10;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EUartPort']/field[@name='USBCOM10']"
		[Register ("USBCOM10")]
		public static unsafe global::Com.Jalrera.Dal.Entity.EUartPort Usbcom10 {
			get {
				if (id_Usbcom10 == IntPtr.Zero)
					id_Usbcom10 = JNIEnv.GetStaticFieldID (class_ref, "USBCOM10", "Lcom/jalrera/dal/entity/EUartPort;");
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EUartPort> (JNIEnv.GetStaticObjectField (class_ref, id_Usbcom10), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_Usbcom30;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EUartPort']/field[@name='USBCOM30']"
		[Register ("USBCOM30")]
		public static unsafe global::Com.Jalrera.Dal.Entity.EUartPort Usbcom30 {
			get {
				if (id_Usbcom30 == IntPtr.Zero)
					id_Usbcom30 = JNIEnv.GetStaticFieldID (class_ref, "USBCOM30", "Lcom/jalrera/dal/entity/EUartPort;");
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EUartPort> (JNIEnv.GetStaticObjectField (class_ref, id_Usbcom30), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_Usbdev;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EUartPort']/field[@name='USBDEV']"
		[Register ("USBDEV")]
		public static unsafe global::Com.Jalrera.Dal.Entity.EUartPort Usbdev {
			get {
				if (id_Usbdev == IntPtr.Zero)
					id_Usbdev = JNIEnv.GetStaticFieldID (class_ref, "USBDEV", "Lcom/jalrera/dal/entity/EUartPort;");
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EUartPort> (JNIEnv.GetStaticObjectField (class_ref, id_Usbdev), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Usbdev and Usbdev50 are separate Java fields with separate cached IDs.
		/// </summary>
		static IntPtr id_Usbdev50;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EUartPort']/field[@name='USBDEV50']"
		[Register ("USBDEV50")]
		public static unsafe global::Com.Jalrera.Dal.Entity.EUartPort Usbdev50 {
			get {
				if (id_Usbdev50 == IntPtr.Zero)
					id_Usbdev50 = JNIEnv.GetStaticFieldID (class_ref, "USBDEV50", "Lcom/jalrera/dal/entity/EUartPort;");
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EUartPort> (JNIEnv.GetStaticObjectField (class_ref, id_Usbdev50), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_Usbhost;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EUartPort']/field[@name='USBHOST']"
		[Register ("USBHOST")]
		[global::System.Obsolete ("deprecated")]
		public static unsafe global::Com.Jalrera.Dal.Entity.EUartPort Usbhost {
			get {
				if (id_Usbhost == IntPtr.Zero)
					id_Usbhost = JNIEnv.GetStaticFieldID (class_ref, "USBHOST", "Lcom/jalrera/dal/entity/EUartPort;");
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EUartPort> (JNIEnv.GetStaticObjectField (class_ref, id_Usbhost), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// A field name missing from the Java class would make GetStaticFieldID throw on the first
		/// read. The ID would stay zero, so the next read retries the lookup.
		/// </summary>
		static IntPtr id_Wifi;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EUartPort']/field[@name='WIFI']"
		[Register ("WIFI")]
		public static unsafe global::Com.Jalrera.Dal.Entity.EUartPort Wifi {
			get {
				if (id_Wifi == IntPtr.Zero)
					id_Wifi = JNIEnv.GetStaticFieldID (class_ref, "WIFI", "Lcom/jalrera/dal/entity/EUartPort;");
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EUartPort> (JNIEnv.GetStaticObjectField (class_ref, id_Wifi), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_Wireless;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EUartPort']/field[@name='WIRELESS']"
		[Register ("WIRELESS")]
		public static unsafe global::Com.Jalrera.Dal.Entity.EUartPort Wireless {
			get {
				if (id_Wireless == IntPtr.Zero)
					id_Wireless = JNIEnv.GetStaticFieldID (class_ref, "WIRELESS", "Lcom/jalrera/dal/entity/EUartPort;");
				// Any Java constant without a property here is still reachable through Values or
				// ValueOf.
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EUartPort> (JNIEnv.GetStaticObjectField (class_ref, id_Wireless), JniHandleOwnership.TransferLocalRef);
			}
		}
	}
}
