/*
 * Exposes a Java enum of MAC mode constants to C# through JNI. Each static property reads one Java
 * static field on every access and wraps the reference it gets back. ValueOf and Values call the
 * enum's own static Java methods, and DUKPTMacMode asks one constant for its byte code. All of
 * these lookups go through the single static _members table, which ties the Java class name to
 * this managed type. The properties keep nothing between calls, because the Java side owns the
 * constants and the C# objects only wrap references to them.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Com.Jalrera.Dal.Entity;
namespace Com.Jalrera.Dal.Entity {
	[global::Android.Runtime.Register ("com/jalrera/dal/entity/EDUKPTMacMode", DoNotGenerateAcw=true)]
	public sealed partial class EDUKPTMacMode : global::Java.Lang.Enum {
		/// <summary>
		/// The Register name must equal the Java constant name. The lookup key joins that name, a
		/// dot and the JNI type signature, so renaming either side alone makes the field lookup
		/// fail at run time.
		/// </summary>
		[global::Android.Runtime.Register ("MODE_00")]
		public static EDUKPTMacMode Mode00 {
			get {
				// GetObjectValue yields a JNI local reference, and TransferLocalRef hands it to
				// the wrapper so it is released rather than piling up in the local reference
				// table. Each read is a fresh JNI call, so a loop can keep the result in a
				// variable.
				return global::Java.Lang.Object.GetObject<EDUKPTMacMode>(_members.StaticFields.GetObjectValue ("MODE_00.Lcom/jalrera/dal/entity/EDUKPTMacMode;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("MODE_01")]
		public static EDUKPTMacMode Mode01 {
			get {
				return global::Java.Lang.Object.GetObject<EDUKPTMacMode>(_members.StaticFields.GetObjectValue ("MODE_01.Lcom/jalrera/dal/entity/EDUKPTMacMode;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("MODE_02")]
		public static EDUKPTMacMode Mode02 {
			get {
				return global::Java.Lang.Object.GetObject<EDUKPTMacMode>(_members.StaticFields.GetObjectValue ("MODE_02.Lcom/jalrera/dal/entity/EDUKPTMacMode;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("MODE_05")]
		public static EDUKPTMacMode Mode05 {
			get {
				// The names jump from MODE_02 to MODE_05 and later from 25 to 40, so a constant
				// name can't be built by counting upward from a neighbour.
				return global::Java.Lang.Object.GetObject<EDUKPTMacMode>(_members.StaticFields.GetObjectValue ("MODE_05.Lcom/jalrera/dal/entity/EDUKPTMacMode;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("MODE_20")]
		public static EDUKPTMacMode Mode20 {
			get {
				return global::Java.Lang.Object.GetObject<EDUKPTMacMode>(_members.StaticFields.GetObjectValue ("MODE_20.Lcom/jalrera/dal/entity/EDUKPTMacMode;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("MODE_21")]
		public static EDUKPTMacMode Mode21 {
			get {
				return global::Java.Lang.Object.GetObject<EDUKPTMacMode>(_members.StaticFields.GetObjectValue ("MODE_21.Lcom/jalrera/dal/entity/EDUKPTMacMode;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("MODE_22")]
		public static EDUKPTMacMode Mode22 {
			get {
				return global::Java.Lang.Object.GetObject<EDUKPTMacMode>(_members.StaticFields.GetObjectValue ("MODE_22.Lcom/jalrera/dal/entity/EDUKPTMacMode;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("MODE_25")]
		public static EDUKPTMacMode Mode25 {
			get {
				return global::Java.Lang.Object.GetObject<EDUKPTMacMode>(_members.StaticFields.GetObjectValue ("MODE_25.Lcom/jalrera/dal/entity/EDUKPTMacMode;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("MODE_40")]
		public static EDUKPTMacMode Mode40 {
			get {
				return global::Java.Lang.Object.GetObject<EDUKPTMacMode>(_members.StaticFields.GetObjectValue ("MODE_40.Lcom/jalrera/dal/entity/EDUKPTMacMode;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("MODE_41")]
		public static EDUKPTMacMode Mode41 {
			get {
				return global::Java.Lang.Object.GetObject<EDUKPTMacMode>(_members.StaticFields.GetObjectValue ("MODE_41.Lcom/jalrera/dal/entity/EDUKPTMacMode;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("MODE_42")]
		public static EDUKPTMacMode Mode42 {
			get {
				return global::Java.Lang.Object.GetObject<EDUKPTMacMode>(_members.StaticFields.GetObjectValue ("MODE_42.Lcom/jalrera/dal/entity/EDUKPTMacMode;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("MODE_45")]
		public static EDUKPTMacMode Mode45 {
			get {
				return global::Java.Lang.Object.GetObject<EDUKPTMacMode>(_members.StaticFields.GetObjectValue ("MODE_45.Lcom/jalrera/dal/entity/EDUKPTMacMode;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		internal static new IntPtr class_ref {
			get {
				// Hides the inherited class_ref with new and returns the class handle held by
				// _members, so callers get this enum's Java class rather than the base Enum class.
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:Members annotated with 'RequiresUnreferencedCodeAttribute' require dynamic access otherwise can break functionality when trimming application code", Justification = "XA2006. See https://github.com/dotnet/android/wiki/Debugger-Data-Hiding-And-Their-Implications#rules")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Returning _members makes the inherited Java.Lang.Object helpers resolve fields and
			// methods against this class instead of the base class.
			get { return _members; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:Members annotated with 'RequiresUnreferencedCodeAttribute' require dynamic access otherwise can break functionality when trimming application code", Justification = "XA2006. See https://github.com/dotnet/android/wiki/Debugger-Data-Hiding-And-Their-Implications#rules")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			// ThresholdClass and ThresholdType are both read from _members, so the Java class and
			// the managed type they report always describe the same pair.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:Members annotated with 'RequiresUnreferencedCodeAttribute' require dynamic access otherwise can break functionality when trimming application code", Justification = "XA2006. See https://github.com/dotnet/android/wiki/Debugger-Data-Hiding-And-Their-Implications#rules")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists: javaReference is its JNI handle, and transfer
		/// says whether the wrapper takes over that reference. Because the constructor is internal,
		/// outside code cannot create new constants and must obtain them from the properties,
		/// ValueOf or Values.
		/// </summary>
		internal EDUKPTMacMode (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		public unsafe sbyte DUKPTMacMode {
			// The JNI signature ()B means the getter takes no parameters and returns a Java byte.
			[global::Android.Runtime.Register ("getDUKPTMacMode", "()B", "")]
			get {
				// A Java byte is signed, which is why the property returns sbyte. A code of 0xC8
				// (200) on the Java side arrives here as 200 - 256 = -56, so apply & 0xFF to get
				// back 0..255. The abstract invoke dispatches virtually on the Java object.
				return _members.InstanceMethods.InvokeAbstractSByteMethod ("getDUKPTMacMode.()B", this, null);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EDUKPTMacMode']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lcom/jalrera/dal/entity/EDUKPTMacMode;", "")]
		public unsafe static new global::Com.Jalrera.Dal.Entity.EDUKPTMacMode ValueOf (string? name)
		{
			// Creates a Java string holding a local reference, which must be freed; the finally
			// block below does that.
			IntPtr native_name = global::Android.Runtime.JNIEnv.NewString (name);
			try {
				// A one-slot argument buffer on the stack matches the single String parameter and
				// avoids a managed heap allocation.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_name);
				// Java's valueOf matches the exact constant name. "MODE_00" succeeds, but the C#
				// spelling "Mode00" throws IllegalArgumentException, which reaches C# as a Java
				// exception.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/jalrera/dal/entity/EDUKPTMacMode;", __args);
				return global::Java.Lang.Object.GetObject<Com.Jalrera.Dal.Entity.EDUKPTMacMode> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				// Runs whether valueOf returned or threw, so the Java string reference never
				// outlives this call.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_name);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EDUKPTMacMode']/method[@name='values' and count(parameter)=0]"
		[global::Android.Runtime.Register ("values", "()[Lcom/jalrera/dal/entity/EDUKPTMacMode;", "")]
		public unsafe static new global::Com.Jalrera.Dal.Entity.EDUKPTMacMode?[] Values ()
		{
			const string __id = "values.()[Lcom/jalrera/dal/entity/EDUKPTMacMode;";
			// values() takes no arguments, so no argument buffer is passed.
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
			// Copies the Java array into a new managed array of wrappers, and the Java array
			// reference is released through TransferLocalRef. Java's values() builds a fresh array
			// in declaration order on each call, so changing the returned array affects no other
			// caller.
			return (global::Com.Jalrera.Dal.Entity.EDUKPTMacMode?[]?) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Jalrera.Dal.Entity.EDUKPTMacMode));
		}

		/// <summary>
		/// The one lookup table shared by every member above. Its class path must match the Java
		/// class exactly, or no field or method of this type can be found.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/jalrera/dal/entity/EDUKPTMacMode", typeof (EDUKPTMacMode));
	}
}
