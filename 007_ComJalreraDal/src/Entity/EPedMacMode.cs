/*
 * Wraps the Java enum com/jalrera/dal/entity/EPedMacMode so C# code can select one of its mode
 * constants through JNI. The static properties read enum fields by their Java names, PedMacMode
 * asks a constant for its byte, and ValueOf and Values call the enum's static lookups. All of them
 * go through the one static _members table bound to the class path, and every instance is a
 * wrapper around an object Java returned.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Jalrera.Dal.Entity {

	/// <java-name>com/jalrera/dal/entity/EPedMacMode</java-name>
	[global::Android.Runtime.Register ("com/jalrera/dal/entity/EPedMacMode", DoNotGenerateAcw=true)]
	public sealed class EPedMacMode : global::Java.Lang.Enum {


		/// <java-name>MODE_00</java-name>
		[global::Android.Runtime.Register ("MODE_00")]
		public static global::Com.Jalrera.Dal.Entity.EPedMacMode Mode00 {
			// Each getter looks the field up through JNI on every access, with no caching. The
			// returned local reference passes to GetObject, which releases it.
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EPedMacMode> (_members.StaticFields.GetObjectValue ("MODE_00.Lcom/jalrera/dal/entity/EPedMacMode;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <java-name>MODE_01</java-name>
		[global::Android.Runtime.Register ("MODE_01")]
		public static global::Com.Jalrera.Dal.Entity.EPedMacMode Mode01 {
			// MODE_01 surfaces as Mode01; digits and leading zeros in the Java name are kept.
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EPedMacMode> (_members.StaticFields.GetObjectValue ("MODE_01.Lcom/jalrera/dal/entity/EPedMacMode;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <java-name>MODE_02</java-name>
		[global::Android.Runtime.Register ("MODE_02")]
		public static global::Com.Jalrera.Dal.Entity.EPedMacMode Mode02 {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EPedMacMode> (_members.StaticFields.GetObjectValue ("MODE_02.Lcom/jalrera/dal/entity/EPedMacMode;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <java-name>MODE_03</java-name>
		[global::Android.Runtime.Register ("MODE_03")]
		public static global::Com.Jalrera.Dal.Entity.EPedMacMode Mode03 {
			// The digits in a constant's name are part of its name only; the byte a constant
			// carries comes from the Java getter behind PedMacMode, so read it there rather than
			// parsing the name.
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EPedMacMode> (_members.StaticFields.GetObjectValue ("MODE_03.Lcom/jalrera/dal/entity/EPedMacMode;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <java-name>MODE_05</java-name>
		[global::Android.Runtime.Register ("MODE_05")]
		public static global::Com.Jalrera.Dal.Entity.EPedMacMode Mode05 {
			// Mode05 reads the MODE_05 field; ValueOf("MODE_05") returns the same constant.
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EPedMacMode> (_members.StaticFields.GetObjectValue ("MODE_05.Lcom/jalrera/dal/entity/EPedMacMode;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <java-name>MODE_06</java-name>
		[global::Android.Runtime.Register ("MODE_06")]
		public static global::Com.Jalrera.Dal.Entity.EPedMacMode Mode06 {
			// Same pattern as the getters above; only the Java field name changes.
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EPedMacMode> (_members.StaticFields.GetObjectValue ("MODE_06.Lcom/jalrera/dal/entity/EPedMacMode;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Created once at type initialization; a wrong class path here would make every field and
		/// method lookup in this type fail.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/jalrera/dal/entity/EPedMacMode", typeof (EPedMacMode));

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// ThresholdClass and ThresholdType give the Java.Lang.Object base this class and
			// managed type so its JNI calls bind to EPedMacMode.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Only GetObject creates instances, by passing a Java handle and its ownership mode here.
		/// </summary>
		internal EPedMacMode (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <java-name>getPedMacMode</java-name>
		public unsafe sbyte PedMacMode {
			[global::Android.Runtime.Register ("getPedMacMode", "()B", "")]
			get {
				// A Java byte is signed and arrives in sbyte, so values stay within -128 to 127; a
				// Java value of 0x90 reads as -112.
				return _members.InstanceMethods.InvokeAbstractSByteMethod ("getPedMacMode.()B", this, null);
			}
		}

		/// <java-name>valueOf</java-name>
		[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lcom/jalrera/dal/entity/EPedMacMode;", "")]
		public static unsafe global::Com.Jalrera.Dal.Entity.EPedMacMode ValueOf (string name)
		{
			// Java's valueOf matches only the Java spelling: ValueOf("MODE_00") works, while
			// ValueOf("Mode00") is refused by Java with an exception.
			IntPtr native_name = JNIEnv.NewString (name);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_name);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/jalrera/dal/entity/EPedMacMode;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EPedMacMode> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Runs on success and on a thrown Java exception alike, so the string's local
				// reference is always deleted.
				JNIEnv.DeleteLocalRef (native_name);
			}
		}

		/// <java-name>values</java-name>
		[global::Android.Runtime.Register ("values", "()[Lcom/jalrera/dal/entity/EPedMacMode;", "")]
		public static unsafe global::Com.Jalrera.Dal.Entity.EPedMacMode[] Values ()
		{
			// GetArray wraps each element of the Java array and releases the array's local
			// reference; element order comes from Java.
			return (global::Com.Jalrera.Dal.Entity.EPedMacMode[]) JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/jalrera/dal/entity/EPedMacMode;", null).Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Jalrera.Dal.Entity.EPedMacMode));
		}

	}
}
