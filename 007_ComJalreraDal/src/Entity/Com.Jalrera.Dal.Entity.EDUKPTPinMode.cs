/*
 * Exposes a Java enum of PIN mode constants to C#. Most of them come in pairs: a plain name and
 * the same name with _INC added. Each static property fetches its Java static field through JNI
 * when it is read and returns a wrapper. ValueOf and Values forward to the enum's static Java
 * methods, and DUKPTPinMode reads a constant's byte code from Java. Every member resolves through
 * the shared _members table, which binds the Java class path to this managed type, so that path
 * and each field name and signature string must match the Java side exactly.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Com.Jalrera.Dal.Entity;
namespace Com.Jalrera.Dal.Entity {
	[global::Android.Runtime.Register ("com/jalrera/dal/entity/EDUKPTPinMode", DoNotGenerateAcw=true)]
	public sealed partial class EDUKPTPinMode : global::Java.Lang.Enum {
		/// <summary>
		/// The key AS2805.Lcom/...; pairs the Java field name with its JNI type. A mismatch in
		/// either half is found only at run time, when the field lookup fails.
		/// </summary>
		[global::Android.Runtime.Register ("AS2805")]
		public static EDUKPTPinMode As2805 {
			get {
				// TransferLocalRef lets the wrapper take the local reference from GetObjectValue
				// and release it. Without this, repeated reads would exhaust the JNI local
				// reference table.
				return global::Java.Lang.Object.GetObject<EDUKPTPinMode>(_members.StaticFields.GetObjectValue ("AS2805.Lcom/jalrera/dal/entity/EDUKPTPinMode;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// The _INC variant is a separate Java constant with its own field, not a flag on As2805.
		/// Code that handles both must treat them as two values.
		/// </summary>
		[global::Android.Runtime.Register ("AS2805_INC")]
		public static EDUKPTPinMode As2805Inc {
			get {
				return global::Java.Lang.Object.GetObject<EDUKPTPinMode>(_members.StaticFields.GetObjectValue ("AS2805_INC.Lcom/jalrera/dal/entity/EDUKPTPinMode;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("HKEPS")]
		public static EDUKPTPinMode Hkeps {
			get {
				return global::Java.Lang.Object.GetObject<EDUKPTPinMode>(_members.StaticFields.GetObjectValue ("HKEPS.Lcom/jalrera/dal/entity/EDUKPTPinMode;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("HKEPS_INC")]
		public static EDUKPTPinMode HkepsInc {
			get {
				return global::Java.Lang.Object.GetObject<EDUKPTPinMode>(_members.StaticFields.GetObjectValue ("HKEPS_INC.Lcom/jalrera/dal/entity/EDUKPTPinMode;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// The C# name drops the underscore: Java ISO9564_0 becomes Iso95640. ValueOf needs the
		/// Java form "ISO9564_0", and "Iso95640" throws.
		/// </summary>
		[global::Android.Runtime.Register ("ISO9564_0")]
		public static EDUKPTPinMode Iso95640 {
			get {
				return global::Java.Lang.Object.GetObject<EDUKPTPinMode>(_members.StaticFields.GetObjectValue ("ISO9564_0.Lcom/jalrera/dal/entity/EDUKPTPinMode;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("ISO9564_0_INC")]
		public static EDUKPTPinMode Iso95640Inc {
			get {
				return global::Java.Lang.Object.GetObject<EDUKPTPinMode>(_members.StaticFields.GetObjectValue ("ISO9564_0_INC.Lcom/jalrera/dal/entity/EDUKPTPinMode;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("ISO9564_1")]
		public static EDUKPTPinMode Iso95641 {
			get {
				return global::Java.Lang.Object.GetObject<EDUKPTPinMode>(_members.StaticFields.GetObjectValue ("ISO9564_1.Lcom/jalrera/dal/entity/EDUKPTPinMode;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("ISO9564_1_INC")]
		public static EDUKPTPinMode Iso95641Inc {
			get {
				return global::Java.Lang.Object.GetObject<EDUKPTPinMode>(_members.StaticFields.GetObjectValue ("ISO9564_1_INC.Lcom/jalrera/dal/entity/EDUKPTPinMode;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("ISO9564_2")]
		public static EDUKPTPinMode Iso95642 {
			get {
				return global::Java.Lang.Object.GetObject<EDUKPTPinMode>(_members.StaticFields.GetObjectValue ("ISO9564_2.Lcom/jalrera/dal/entity/EDUKPTPinMode;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("ISO9564_2_INC")]
		public static EDUKPTPinMode Iso95642Inc {
			get {
				return global::Java.Lang.Object.GetObject<EDUKPTPinMode>(_members.StaticFields.GetObjectValue ("ISO9564_2_INC.Lcom/jalrera/dal/entity/EDUKPTPinMode;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		internal static new IntPtr class_ref {
			get {
				// The new modifier hides the base class_ref, so the handle returned is the Java
				// class of this enum, taken from _members.
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:Members annotated with 'RequiresUnreferencedCodeAttribute' require dynamic access otherwise can break functionality when trimming application code", Justification = "XA2006. See https://github.com/dotnet/android/wiki/Debugger-Data-Hiding-And-Their-Implications#rules")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Handing _members to the base class makes inherited JNI calls resolve against this
			// enum's class.
			get { return _members; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:Members annotated with 'RequiresUnreferencedCodeAttribute' require dynamic access otherwise can break functionality when trimming application code", Justification = "XA2006. See https://github.com/dotnet/android/wiki/Debugger-Data-Hiding-And-Their-Implications#rules")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			// Derived from _members, like ThresholdType below, so the class handle and managed
			// type given to the runtime stay paired.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:Members annotated with 'RequiresUnreferencedCodeAttribute' require dynamic access otherwise can break functionality when trimming application code", Justification = "XA2006. See https://github.com/dotnet/android/wiki/Debugger-Data-Hiding-And-Their-Implications#rules")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Only wraps an existing Java reference, and transfer decides who releases it. Being
		/// internal, it gives outside code no way to create constants that Java doesn't declare.
		/// </summary>
		internal EDUKPTPinMode (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		public unsafe sbyte DUKPTPinMode {
			[global::Android.Runtime.Register ("getDUKPTPinMode", "()B", "")]
			get {
				// Calls the Java getter with signature ()B, dispatched virtually. The Java byte is
				// signed: 0x90 (144) comes back as 144 - 256 = -112, and & 0xFF recovers 144.
				return _members.InstanceMethods.InvokeAbstractSByteMethod ("getDUKPTPinMode.()B", this, null);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EDUKPTPinMode']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lcom/jalrera/dal/entity/EDUKPTPinMode;", "")]
		public unsafe static new global::Com.Jalrera.Dal.Entity.EDUKPTPinMode ValueOf (string? name)
		{
			// A Java string local reference is made from name and released in the finally block,
			// whether valueOf returns or throws.
			IntPtr native_name = global::Android.Runtime.JNIEnv.NewString (name);
			try {
				// One stack slot holds the one String argument, so the call allocates nothing on
				// the managed heap.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_name);
				// Java valueOf is exact and case-sensitive: "HKEPS_INC" returns a constant, while
				// "HkepsInc" or an unknown name raises IllegalArgumentException from the Java
				// side.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/jalrera/dal/entity/EDUKPTPinMode;", __args);
				return global::Java.Lang.Object.GetObject<Com.Jalrera.Dal.Entity.EDUKPTPinMode> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				// Freeing the string here, and not after the return, covers the path where valueOf
				// throws.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_name);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EDUKPTPinMode']/method[@name='values' and count(parameter)=0]"
		[global::Android.Runtime.Register ("values", "()[Lcom/jalrera/dal/entity/EDUKPTPinMode;", "")]
		public unsafe static new global::Com.Jalrera.Dal.Entity.EDUKPTPinMode?[] Values ()
		{
			const string __id = "values.()[Lcom/jalrera/dal/entity/EDUKPTPinMode;";
			// values() has no parameters, hence the null argument pointer.
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
			// Converts the Java array to a new managed array of wrappers in Java declaration order
			// and releases the Java array reference. Java returns a fresh array on each call, so
			// callers may modify the result freely.
			return (global::Com.Jalrera.Dal.Entity.EDUKPTPinMode?[]?) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Jalrera.Dal.Entity.EDUKPTPinMode));
		}

		/// <summary>
		/// The single static table behind every property and method here, keyed by the Java class
		/// path.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/jalrera/dal/entity/EDUKPTPinMode", typeof (EDUKPTPinMode));
	}
}
