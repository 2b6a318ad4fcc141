/*
 * Wraps the Java enum com/jalrera/dal/entity/EPedKeyType so C# code can choose among its key-type
 * constants through JNI. Each static property reads one enum field from Java on every access;
 * PedkeyType asks a constant for its byte; ValueOf and Values call the enum's static lookups. All
 * of them go through the one static _members table bound to the class path, and instances only
 * come from Java through the internal handle constructor.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Jalrera.Dal.Entity {

	/// <java-name>com/jalrera/dal/entity/EPedKeyType</java-name>
	[global::Android.Runtime.Register ("com/jalrera/dal/entity/EPedKeyType", DoNotGenerateAcw=true)]
	public sealed class EPedKeyType : global::Java.Lang.Enum {


		/// <java-name>AES_PPAD</java-name>
		[global::Android.Runtime.Register ("AES_PPAD")]
		public static global::Com.Jalrera.Dal.Entity.EPedKeyType AesPpad {
			// Every constant getter does a JNI static-field lookup each time it runs, with nothing
			// cached; in a loop, read the property once into a local instead of once per pass.
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EPedKeyType> (_members.StaticFields.GetObjectValue ("AES_PPAD.Lcom/jalrera/dal/entity/EPedKeyType;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <java-name>AES_TAK</java-name>
		[global::Android.Runtime.Register ("AES_TAK")]
		public static global::Com.Jalrera.Dal.Entity.EPedKeyType AesTak {
			// The string before the dot is the Java field name and the part after it is the
			// field's type descriptor; JNI needs both to match or the read fails.
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EPedKeyType> (_members.StaticFields.GetObjectValue ("AES_TAK.Lcom/jalrera/dal/entity/EPedKeyType;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <java-name>AES_TCHDK</java-name>
		[global::Android.Runtime.Register ("AES_TCHDK")]
		public static global::Com.Jalrera.Dal.Entity.EPedKeyType AesTchdk {
			// Java names become Pascal case by dropping underscores and capitalizing each part:
			// AES_TCHDK surfaces as AesTchdk.
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EPedKeyType> (_members.StaticFields.GetObjectValue ("AES_TCHDK.Lcom/jalrera/dal/entity/EPedKeyType;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <java-name>AES_TIK</java-name>
		[global::Android.Runtime.Register ("AES_TIK")]
		public static global::Com.Jalrera.Dal.Entity.EPedKeyType AesTik {
			// AesTik and the plain Tik below are separate constants of this enum, not aliases of
			// each other.
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EPedKeyType> (_members.StaticFields.GetObjectValue ("AES_TIK.Lcom/jalrera/dal/entity/EPedKeyType;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <java-name>AES_TMK</java-name>
		[global::Android.Runtime.Register ("AES_TMK")]
		public static global::Com.Jalrera.Dal.Entity.EPedKeyType AesTmk {
			// TransferLocalRef hands the field's local reference to GetObject, which releases it;
			// the caller must not delete the handle again.
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EPedKeyType> (_members.StaticFields.GetObjectValue ("AES_TMK.Lcom/jalrera/dal/entity/EPedKeyType;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <java-name>AES_TPK</java-name>
		[global::Android.Runtime.Register ("AES_TPK")]
		public static global::Com.Jalrera.Dal.Entity.EPedKeyType AesTpk {
			// Same pattern as the other constant getters; only the field name differs.
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EPedKeyType> (_members.StaticFields.GetObjectValue ("AES_TPK.Lcom/jalrera/dal/entity/EPedKeyType;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <java-name>FACE_TDK</java-name>
		[global::Android.Runtime.Register ("FACE_TDK")]
		public static global::Com.Jalrera.Dal.Entity.EPedKeyType FaceTdk {
			// FACE_TDK surfaces as FaceTdk; ValueOf needs the upper-case Java spelling, not this
			// C# one.
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EPedKeyType> (_members.StaticFields.GetObjectValue ("FACE_TDK.Lcom/jalrera/dal/entity/EPedKeyType;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <java-name>PED_TM1K</java-name>
		[global::Android.Runtime.Register ("PED_TM1K")]
		public static global::Com.Jalrera.Dal.Entity.EPedKeyType PedTm1k {
			// Digits inside a Java name are kept as they are: PED_TM1K becomes PedTm1k.
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EPedKeyType> (_members.StaticFields.GetObjectValue ("PED_TM1K.Lcom/jalrera/dal/entity/EPedKeyType;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <java-name>PPAD_TPK</java-name>
		[global::Android.Runtime.Register ("PPAD_TPK")]
		public static global::Com.Jalrera.Dal.Entity.EPedKeyType PpadTpk {
			// PPAD_TPK surfaces as PpadTpk; it is a different constant from AesPpad above.
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EPedKeyType> (_members.StaticFields.GetObjectValue ("PPAD_TPK.Lcom/jalrera/dal/entity/EPedKeyType;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <java-name>SECURE_DATA</java-name>
		[global::Android.Runtime.Register ("SECURE_DATA")]
		public static global::Com.Jalrera.Dal.Entity.EPedKeyType SecureData {
			// SECURE_DATA surfaces as SecureData, and ValueOf("SECURE_DATA") returns the same
			// constant.
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EPedKeyType> (_members.StaticFields.GetObjectValue ("SECURE_DATA.Lcom/jalrera/dal/entity/EPedKeyType;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <java-name>SM2_PUB_KEY</java-name>
		[global::Android.Runtime.Register ("SM2_PUB_KEY")]
		public static global::Com.Jalrera.Dal.Entity.EPedKeyType Sm2PubKey {
			// Sm2PubKey and Sm2PvtKey below are distinct constants, each read from its own Java
			// field.
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EPedKeyType> (_members.StaticFields.GetObjectValue ("SM2_PUB_KEY.Lcom/jalrera/dal/entity/EPedKeyType;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <java-name>SM2_PVT_KEY</java-name>
		[global::Android.Runtime.Register ("SM2_PVT_KEY")]
		public static global::Com.Jalrera.Dal.Entity.EPedKeyType Sm2PvtKey {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EPedKeyType> (_members.StaticFields.GetObjectValue ("SM2_PVT_KEY.Lcom/jalrera/dal/entity/EPedKeyType;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <java-name>SM4_FACE_TDK</java-name>
		[global::Android.Runtime.Register ("SM4_FACE_TDK")]
		public static global::Com.Jalrera.Dal.Entity.EPedKeyType Sm4FaceTdk {
			// A name with three parts, SM4_FACE_TDK, still maps part by part: Sm4FaceTdk.
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EPedKeyType> (_members.StaticFields.GetObjectValue ("SM4_FACE_TDK.Lcom/jalrera/dal/entity/EPedKeyType;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <java-name>SM4_TAK</java-name>
		[global::Android.Runtime.Register ("SM4_TAK")]
		public static global::Com.Jalrera.Dal.Entity.EPedKeyType Sm4Tak {
			// The SM4_ constants are separate entries from the AES_ and unprefixed ones with the
			// same suffix; Sm4Tak, AesTak and Tak are three different values.
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EPedKeyType> (_members.StaticFields.GetObjectValue ("SM4_TAK.Lcom/jalrera/dal/entity/EPedKeyType;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <java-name>SM4_TCHDK</java-name>
		[global::Android.Runtime.Register ("SM4_TCHDK")]
		public static global::Com.Jalrera.Dal.Entity.EPedKeyType Sm4Tchdk {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EPedKeyType> (_members.StaticFields.GetObjectValue ("SM4_TCHDK.Lcom/jalrera/dal/entity/EPedKeyType;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <java-name>SM4_TDK</java-name>
		[global::Android.Runtime.Register ("SM4_TDK")]
		public static global::Com.Jalrera.Dal.Entity.EPedKeyType Sm4Tdk {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EPedKeyType> (_members.StaticFields.GetObjectValue ("SM4_TDK.Lcom/jalrera/dal/entity/EPedKeyType;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <java-name>SM4_TMK</java-name>
		[global::Android.Runtime.Register ("SM4_TMK")]
		public static global::Com.Jalrera.Dal.Entity.EPedKeyType Sm4Tmk {
			// Tmk here is an EPedKeyType value and is not the same object or type as
			// EPedKeySort.Tmk, even though both read a field named TMK.
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EPedKeyType> (_members.StaticFields.GetObjectValue ("SM4_TMK.Lcom/jalrera/dal/entity/EPedKeyType;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <java-name>SM4_TPK</java-name>
		[global::Android.Runtime.Register ("SM4_TPK")]
		public static global::Com.Jalrera.Dal.Entity.EPedKeyType Sm4Tpk {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EPedKeyType> (_members.StaticFields.GetObjectValue ("SM4_TPK.Lcom/jalrera/dal/entity/EPedKeyType;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <java-name>TAESK</java-name>
		[global::Android.Runtime.Register ("TAESK")]
		public static global::Com.Jalrera.Dal.Entity.EPedKeyType Taesk {
			// TAESK has no underscore, so its C# form is just Taesk.
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EPedKeyType> (_members.StaticFields.GetObjectValue ("TAESK.Lcom/jalrera/dal/entity/EPedKeyType;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <java-name>TAK</java-name>
		[global::Android.Runtime.Register ("TAK")]
		public static global::Com.Jalrera.Dal.Entity.EPedKeyType Tak {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EPedKeyType> (_members.StaticFields.GetObjectValue ("TAK.Lcom/jalrera/dal/entity/EPedKeyType;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <java-name>TDK</java-name>
		[global::Android.Runtime.Register ("TDK")]
		public static global::Com.Jalrera.Dal.Entity.EPedKeyType Tdk {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EPedKeyType> (_members.StaticFields.GetObjectValue ("TDK.Lcom/jalrera/dal/entity/EPedKeyType;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <java-name>TIK</java-name>
		[global::Android.Runtime.Register ("TIK")]
		public static global::Com.Jalrera.Dal.Entity.EPedKeyType Tik {
			// Tik, Tlk and Tmk in this enum share names with EPedKeySort constants but live in
			// another Java class, so values cannot be swapped between the two types.
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EPedKeyType> (_members.StaticFields.GetObjectValue ("TIK.Lcom/jalrera/dal/entity/EPedKeyType;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <java-name>TLK</java-name>
		[global::Android.Runtime.Register ("TLK")]
		public static global::Com.Jalrera.Dal.Entity.EPedKeyType Tlk {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EPedKeyType> (_members.StaticFields.GetObjectValue ("TLK.Lcom/jalrera/dal/entity/EPedKeyType;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <java-name>TMK</java-name>
		[global::Android.Runtime.Register ("TMK")]
		public static global::Com.Jalrera.Dal.Entity.EPedKeyType Tmk {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EPedKeyType> (_members.StaticFields.GetObjectValue ("TMK.Lcom/jalrera/dal/entity/EPedKeyType;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <java-name>TPK</java-name>
		[global::Android.Runtime.Register ("TPK")]
		public static global::Com.Jalrera.Dal.Entity.EPedKeyType Tpk {
			get {
				// Last constant getter; as with the rest, the returned wrapper comes from Java and
				// may be null only if Java's field is null.
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EPedKeyType> (_members.StaticFields.GetObjectValue ("TPK.Lcom/jalrera/dal/entity/EPedKeyType;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Created once at type initialization; every field, method and class lookup in this type
		/// resolves against this class path.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/jalrera/dal/entity/EPedKeyType", typeof (EPedKeyType));

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// ThresholdClass and ThresholdType tell the Java.Lang.Object base which Java class and
			// managed type its JNI calls belong to; both name this sealed class.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// GetObject calls this to wrap a handle from Java, using the ownership mode it was given.
		/// </summary>
		internal EPedKeyType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <java-name>getPedkeyType</java-name>
		public unsafe sbyte PedkeyType {
			[global::Android.Runtime.Register ("getPedkeyType", "()B", "")]
			get {
				// The Java getter returns a signed byte, so values fall between -128 and 127 in
				// sbyte; a Java 0xFF reads as -1 here.
				return _members.InstanceMethods.InvokeAbstractSByteMethod ("getPedkeyType.()B", this, null);
			}
		}

		/// <java-name>valueOf</java-name>
		[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lcom/jalrera/dal/entity/EPedKeyType;", "")]
		public static unsafe global::Com.Jalrera.Dal.Entity.EPedKeyType ValueOf (string name)
		{
			// valueOf accepts only the upper-case Java name: ValueOf("SM4_TPK") matches Sm4Tpk,
			// but ValueOf("Sm4Tpk") is refused by Java with an exception.
			IntPtr native_name = JNIEnv.NewString (name);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_name);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/jalrera/dal/entity/EPedKeyType;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EPedKeyType> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Releases the Java string's local reference whether the lookup returns or throws.
				JNIEnv.DeleteLocalRef (native_name);
			}
		}

		/// <java-name>values</java-name>
		[global::Android.Runtime.Register ("values", "()[Lcom/jalrera/dal/entity/EPedKeyType;", "")]
		public static unsafe global::Com.Jalrera.Dal.Entity.EPedKeyType[] Values ()
		{
			// GetArray copies the returned Java array into a managed array of wrappers and
			// releases the array's local reference; the order is whatever Java returns, not the
			// order of properties above.
			return (global::Com.Jalrera.Dal.Entity.EPedKeyType[]) JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/jalrera/dal/entity/EPedKeyType;", null).Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Jalrera.Dal.Entity.EPedKeyType));
		}

	}
}
