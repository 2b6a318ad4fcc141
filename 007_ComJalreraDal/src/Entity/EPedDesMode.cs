/*
 * Wraps the Java enum com/jalrera/dal/entity/EPedDesMode so C# callers can hold and pass its
 * DECRYPT and ENCRYPT constants across JNI. Every member resolves through the one static _members
 * table tied to that class path. The static properties read enum fields, PedDesMode calls an
 * instance getter, and ValueOf and Values call the enum's static methods. Instances are never
 * built in C#; they come from Java and are wrapped through the internal handle constructor.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Jalrera.Dal.Entity {

	/// <java-name>com/jalrera/dal/entity/EPedDesMode</java-name>
	[global::Android.Runtime.Register ("com/jalrera/dal/entity/EPedDesMode", DoNotGenerateAcw=true)]
	public sealed class EPedDesMode : global::Java.Lang.Enum {


		/// <java-name>DECRYPT</java-name>
		[global::Android.Runtime.Register ("DECRYPT")]
		public static global::Com.Jalrera.Dal.Entity.EPedDesMode Decrypt {
			// Each access does a fresh JNI field lookup with no caching, and the text after the
			// dot is the field's type descriptor. TransferLocalRef hands the returned local
			// reference to GetObject, which releases it, so the caller must not delete it.
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EPedDesMode> (_members.StaticFields.GetObjectValue ("DECRYPT.Lcom/jalrera/dal/entity/EPedDesMode;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <java-name>ENCRYPT</java-name>
		[global::Android.Runtime.Register ("ENCRYPT")]
		public static global::Com.Jalrera.Dal.Entity.EPedDesMode Encrypt {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EPedDesMode> (_members.StaticFields.GetObjectValue ("ENCRYPT.Lcom/jalrera/dal/entity/EPedDesMode;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Created once at type initialization; every field, method and class lookup in this type
		/// resolves against this class path, so a wrong path breaks all of them together.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/jalrera/dal/entity/EPedDesMode", typeof (EPedDesMode));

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
		/// GetObject calls this with a raw Java handle and its ownership mode.
		/// </summary>
		internal EPedDesMode (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <java-name>getPedDesMode</java-name>
		public unsafe sbyte PedDesMode {
			[global::Android.Runtime.Register ("getPedDesMode", "()B", "")]
			get {
				// A Java byte is signed and lands in sbyte, so the result stays within -128 to
				// 127; a Java value of 0x80 arrives here as -128.
				return _members.InstanceMethods.InvokeAbstractSByteMethod ("getPedDesMode.()B", this, null);
			}
		}

		/// <java-name>valueOf</java-name>
		[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lcom/jalrera/dal/entity/EPedDesMode;", "")]
		public static unsafe global::Com.Jalrera.Dal.Entity.EPedDesMode ValueOf (string name)
		{
			// Java's valueOf needs the exact Java constant name: ValueOf("DECRYPT") gives the same
			// constant as Decrypt, while ValueOf("Decrypt") is rejected on the Java side with an
			// exception.
			IntPtr native_name = JNIEnv.NewString (name);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_name);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/jalrera/dal/entity/EPedDesMode;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EPedDesMode> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Runs whether or not the Java call throws, so the string's local reference is
				// always released.
				JNIEnv.DeleteLocalRef (native_name);
			}
		}

		/// <java-name>values</java-name>
		[global::Android.Runtime.Register ("values", "()[Lcom/jalrera/dal/entity/EPedDesMode;", "")]
		public static unsafe global::Com.Jalrera.Dal.Entity.EPedDesMode[] Values ()
		{
			// GetArray wraps each element of the returned Java array and releases the array's
			// local reference.
			return (global::Com.Jalrera.Dal.Entity.EPedDesMode[]) JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/jalrera/dal/entity/EPedDesMode;", null).Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Jalrera.Dal.Entity.EPedDesMode));
		}

	}
}
