/*
 * Wraps the Java enum com/jalrera/dal/entity/EPedKeySort so C# code can use its key-sort constants
 * through JNI. Besides the usual enum lookups (static constant properties, ValueOf, Values), it
 * exposes Id, which asks the Java object for its int, and two static ToKeyType overloads that ask
 * Java for a constant matching an int or a string. How ids and strings map to constants is decided
 * entirely in the Java methods; this class only forwards the arguments and wraps the results. All
 * calls go through the shared static _members table bound to the class path.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Jalrera.Dal.Entity {

	/// <java-name>com/jalrera/dal/entity/EPedKeySort</java-name>
	[global::Android.Runtime.Register ("com/jalrera/dal/entity/EPedKeySort", DoNotGenerateAcw=true)]
	public sealed class EPedKeySort : global::Java.Lang.Enum {


		/// <java-name>AES</java-name>
		[global::Android.Runtime.Register ("AES")]
		public static global::Com.Jalrera.Dal.Entity.EPedKeySort Aes {
			// Every constant property follows this pattern: a JNI static-field read by Java name
			// plus type descriptor, with no caching. The Java name is upper case while the C# name
			// is Pascal case, so the field AES surfaces as Aes.
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EPedKeySort> (_members.StaticFields.GetObjectValue ("AES.Lcom/jalrera/dal/entity/EPedKeySort;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <java-name>RSA</java-name>
		[global::Android.Runtime.Register ("RSA")]
		public static global::Com.Jalrera.Dal.Entity.EPedKeySort Rsa {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EPedKeySort> (_members.StaticFields.GetObjectValue ("RSA.Lcom/jalrera/dal/entity/EPedKeySort;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <java-name>SM2</java-name>
		[global::Android.Runtime.Register ("SM2")]
		public static global::Com.Jalrera.Dal.Entity.EPedKeySort Sm2 {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EPedKeySort> (_members.StaticFields.GetObjectValue ("SM2.Lcom/jalrera/dal/entity/EPedKeySort;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <java-name>TIK</java-name>
		[global::Android.Runtime.Register ("TIK")]
		public static global::Com.Jalrera.Dal.Entity.EPedKeySort Tik {
			// These Tik, Tlk and Tmk values belong to EPedKeySort; same-named constants in
			// EPedKeyType are a separate Java class, so one cannot be passed where the other is
			// expected.
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EPedKeySort> (_members.StaticFields.GetObjectValue ("TIK.Lcom/jalrera/dal/entity/EPedKeySort;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <java-name>TLK</java-name>
		[global::Android.Runtime.Register ("TLK")]
		public static global::Com.Jalrera.Dal.Entity.EPedKeySort Tlk {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EPedKeySort> (_members.StaticFields.GetObjectValue ("TLK.Lcom/jalrera/dal/entity/EPedKeySort;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <java-name>TMK</java-name>
		[global::Android.Runtime.Register ("TMK")]
		public static global::Com.Jalrera.Dal.Entity.EPedKeySort Tmk {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EPedKeySort> (_members.StaticFields.GetObjectValue ("TMK.Lcom/jalrera/dal/entity/EPedKeySort;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <java-name>TWK</java-name>
		[global::Android.Runtime.Register ("TWK")]
		public static global::Com.Jalrera.Dal.Entity.EPedKeySort Twk {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EPedKeySort> (_members.StaticFields.GetObjectValue ("TWK.Lcom/jalrera/dal/entity/EPedKeySort;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Built once at type initialization; the class path must match the Java class exactly or
		/// every lookup below fails.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/jalrera/dal/entity/EPedKeySort", typeof (EPedKeySort));

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType report this class to the Java.Lang.Object base so its
		/// JNI calls bind to EPedKeySort; since the class is sealed, no subclass changes them.
		/// </summary>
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
		/// Instances only arise here, when GetObject wraps a handle that came back from Java.
		/// </summary>
		internal EPedKeySort (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <java-name>getId</java-name>
		public unsafe int Id {
			[global::Android.Runtime.Register ("getId", "()I", "")]
			get {
				// Returns the Java int unchanged, so the full signed 32-bit range can appear.
				return _members.InstanceMethods.InvokeAbstractInt32Method ("getId.()I", this, null);
			}
		}

		/// <java-name>toKeyType</java-name>
		[global::Android.Runtime.Register ("toKeyType", "(I)Lcom/jalrera/dal/entity/EPedKeySort;", "")]
		public static unsafe global::Com.Jalrera.Dal.Entity.EPedKeySort ToKeyType (int id)
		{
			// The two ToKeyType overloads share a Java name and are told apart only by this JNI
			// signature: "(I)" here, "(Ljava/lang/String;)" below.
			const string __id = "toKeyType.(I)Lcom/jalrera/dal/entity/EPedKeySort;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// An int travels by value inside the argument slot, so no Java reference is created
			// and, unlike the string overload, nothing needs releasing.
			__args [0] = new JniArgumentValue (id);
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			// The result's local reference passes to GetObject, which owns and releases it.
			return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EPedKeySort> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <java-name>toKeyType</java-name>
		[global::Android.Runtime.Register ("toKeyType", "(Ljava/lang/String;)Lcom/jalrera/dal/entity/EPedKeySort;", "")]
		public static unsafe global::Com.Jalrera.Dal.Entity.EPedKeySort ToKeyType (string type)
		{
			// The string becomes a Java local reference that must be deleted; the finally block
			// does that even when toKeyType throws.
			IntPtr native_type = JNIEnv.NewString (type);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_type);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("toKeyType.(Ljava/lang/String;)Lcom/jalrera/dal/entity/EPedKeySort;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EPedKeySort> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_type);
			}
		}

		/// <java-name>valueOf</java-name>
		[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lcom/jalrera/dal/entity/EPedKeySort;", "")]
		public static unsafe global::Com.Jalrera.Dal.Entity.EPedKeySort ValueOf (string name)
		{
			// Java's valueOf matches the Java constant name only: ValueOf("TIK") matches the
			// constant behind Tik, while ValueOf("Tik") is refused by Java.
			IntPtr native_name = JNIEnv.NewString (name);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_name);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/jalrera/dal/entity/EPedKeySort;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EPedKeySort> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_name);
			}
		}

		/// <java-name>values</java-name>
		[global::Android.Runtime.Register ("values", "()[Lcom/jalrera/dal/entity/EPedKeySort;", "")]
		public static unsafe global::Com.Jalrera.Dal.Entity.EPedKeySort[] Values ()
		{
			// GetArray turns the returned Java array into a managed array of wrappers and releases
			// the array reference; the element order comes from Java and may differ from the order
			// of properties in this class.
			return (global::Com.Jalrera.Dal.Entity.EPedKeySort[]) JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/jalrera/dal/entity/EPedKeySort;", null).Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Jalrera.Dal.Entity.EPedKeySort));
		}

	}
}
