/*
 * Exposes a Java enum of ASCII font type constants to C#. A static property reads each Java static
 * field through JNI on every access and wraps the reference. ValueOf and Values reach the enum's
 * static Java methods, and FontTypeAscii reads a constant's byte code. Four constants carry
 * Obsolete, but all of them still exist in Java and are fully usable through the same paths. The
 * static _members table is the only shared state: it maps this managed type to its Java class path
 * and resolves every field and method named below.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Com.Jalrera.Dal.Entity;
namespace Com.Jalrera.Dal.Entity {
	[global::Android.Runtime.Register ("com/jalrera/dal/entity/EFontTypeAscii", DoNotGenerateAcw=true)]
	public sealed partial class EFontTypeAscii : global::Java.Lang.Enum {
		/// <summary>
		/// The Register name is the Java field name. Together with the JNI type in the key string
		/// it must match the Java enum exactly, or the field lookup fails at run time.
		/// </summary>
		[global::Android.Runtime.Register ("FONT_12_24")]
		public static EFontTypeAscii Font1224 {
			get {
				// The local reference returned by GetObjectValue passes to the wrapper through
				// TransferLocalRef, which releases it. Each read repeats the JNI call, so hot
				// paths can store the result once.
				return global::Java.Lang.Object.GetObject<EFontTypeAscii>(_members.StaticFields.GetObjectValue ("FONT_12_24.Lcom/jalrera/dal/entity/EFontTypeAscii;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("FONT_12_48")]
		public static EFontTypeAscii Font1248 {
			get {
				return global::Java.Lang.Object.GetObject<EFontTypeAscii>(_members.StaticFields.GetObjectValue ("FONT_12_48.Lcom/jalrera/dal/entity/EFontTypeAscii;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("FONT_16_16")]
		public static EFontTypeAscii Font1616 {
			get {
				return global::Java.Lang.Object.GetObject<EFontTypeAscii>(_members.StaticFields.GetObjectValue ("FONT_16_16.Lcom/jalrera/dal/entity/EFontTypeAscii;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Obsolete only makes the C# compiler warn where this property is used. The Java constant
		/// is unchanged, so ValueOf("FONT_16_24") still returns it without any warning, and Values
		/// still includes it.
		/// </summary>
		[global::Android.Runtime.Register ("FONT_16_24")]
		[global::System.Obsolete ("deprecated")]
		public static EFontTypeAscii Font1624 {
			get {
				return global::Java.Lang.Object.GetObject<EFontTypeAscii>(_members.StaticFields.GetObjectValue ("FONT_16_24.Lcom/jalrera/dal/entity/EFontTypeAscii;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("FONT_16_32")]
		public static EFontTypeAscii Font1632 {
			get {
				return global::Java.Lang.Object.GetObject<EFontTypeAscii>(_members.StaticFields.GetObjectValue ("FONT_16_32.Lcom/jalrera/dal/entity/EFontTypeAscii;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Same as Font1624: reading this property triggers the compiler warning, but the returned
		/// constant works like any other.
		/// </summary>
		[global::Android.Runtime.Register ("FONT_16_48")]
		[global::System.Obsolete ("deprecated")]
		public static EFontTypeAscii Font1648 {
			get {
				return global::Java.Lang.Object.GetObject<EFontTypeAscii>(_members.StaticFields.GetObjectValue ("FONT_16_48.Lcom/jalrera/dal/entity/EFontTypeAscii;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("FONT_24_24")]
		public static EFontTypeAscii Font2424 {
			get {
				return global::Java.Lang.Object.GetObject<EFontTypeAscii>(_members.StaticFields.GetObjectValue ("FONT_24_24.Lcom/jalrera/dal/entity/EFontTypeAscii;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("FONT_24_48")]
		public static EFontTypeAscii Font2448 {
			get {
				return global::Java.Lang.Object.GetObject<EFontTypeAscii>(_members.StaticFields.GetObjectValue ("FONT_24_48.Lcom/jalrera/dal/entity/EFontTypeAscii;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// FONT_32_24 and FONT_32_48 are both marked obsolete, so this type offers no non-obsolete
		/// constant whose name starts with FONT_32.
		/// </summary>
		[global::Android.Runtime.Register ("FONT_32_24")]
		[global::System.Obsolete ("deprecated")]
		public static EFontTypeAscii Font3224 {
			get {
				return global::Java.Lang.Object.GetObject<EFontTypeAscii>(_members.StaticFields.GetObjectValue ("FONT_32_24.Lcom/jalrera/dal/entity/EFontTypeAscii;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("FONT_32_48")]
		[global::System.Obsolete ("deprecated")]
		public static EFontTypeAscii Font3248 {
			get {
				return global::Java.Lang.Object.GetObject<EFontTypeAscii>(_members.StaticFields.GetObjectValue ("FONT_32_48.Lcom/jalrera/dal/entity/EFontTypeAscii;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Dropping the underscores maps FONT_8_16 to Font816. The C# name can't be split back into
		/// its parts, so ValueOf must be given the Java spelling.
		/// </summary>
		[global::Android.Runtime.Register ("FONT_8_16")]
		public static EFontTypeAscii Font816 {
			get {
				return global::Java.Lang.Object.GetObject<EFontTypeAscii>(_members.StaticFields.GetObjectValue ("FONT_8_16.Lcom/jalrera/dal/entity/EFontTypeAscii;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("FONT_8_32")]
		public static EFontTypeAscii Font832 {
			get {
				return global::Java.Lang.Object.GetObject<EFontTypeAscii>(_members.StaticFields.GetObjectValue ("FONT_8_32.Lcom/jalrera/dal/entity/EFontTypeAscii;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		internal static new IntPtr class_ref {
			get {
				// Hides the base class_ref and returns the Java class handle of EFontTypeAscii
				// from _members.
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:Members annotated with 'RequiresUnreferencedCodeAttribute' require dynamic access otherwise can break functionality when trimming application code", Justification = "XA2006. See https://github.com/dotnet/android/wiki/Debugger-Data-Hiding-And-Their-Implications#rules")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Returning _members makes members inherited from Java.Lang.Object resolve against
			// this Java class.
			get { return _members; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:Members annotated with 'RequiresUnreferencedCodeAttribute' require dynamic access otherwise can break functionality when trimming application code", Justification = "XA2006. See https://github.com/dotnet/android/wiki/Debugger-Data-Hiding-And-Their-Implications#rules")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			// Taken from _members, like ThresholdType, so the class handle and managed type passed
			// to the runtime always belong together.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:Members annotated with 'RequiresUnreferencedCodeAttribute' require dynamic access otherwise can break functionality when trimming application code", Justification = "XA2006. See https://github.com/dotnet/android/wiki/Debugger-Data-Hiding-And-Their-Implications#rules")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java constant. transfer states whether this wrapper takes ownership of
		/// javaReference. It is internal, so new instances come only from Java.
		/// </summary>
		internal EFontTypeAscii (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		public unsafe sbyte FontTypeAscii {
			// ()B is the JNI signature: no parameters, returning a Java byte.
			[global::Android.Runtime.Register ("getFontTypeAscii", "()B", "")]
			get {
				// Signed byte semantics apply: a Java value of 0xFF arrives as -1, and value &
				// 0xFF gives 255. The abstract invoke dispatches virtually on the Java object.
				return _members.InstanceMethods.InvokeAbstractSByteMethod ("getFontTypeAscii.()B", this, null);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EFontTypeAscii']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lcom/jalrera/dal/entity/EFontTypeAscii;", "")]
		public unsafe static new global::Com.Jalrera.Dal.Entity.EFontTypeAscii ValueOf (string? name)
		{
			// Builds a Java string local reference from name, which the finally block frees.
			IntPtr native_name = global::Android.Runtime.JNIEnv.NewString (name);
			try {
				// A stack buffer with one slot holds the single String argument that valueOf
				// expects.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_name);
				// Matching is exact against Java names: "FONT_24_24" returns a constant, while
				// "Font2424" throws IllegalArgumentException from Java.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/jalrera/dal/entity/EFontTypeAscii;", __args);
				return global::Java.Lang.Object.GetObject<Com.Jalrera.Dal.Entity.EFontTypeAscii> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				// Runs on both the return path and the exception path, so the Java string is
				// always released.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_name);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EFontTypeAscii']/method[@name='values' and count(parameter)=0]"
		[global::Android.Runtime.Register ("values", "()[Lcom/jalrera/dal/entity/EFontTypeAscii;", "")]
		public unsafe static new global::Com.Jalrera.Dal.Entity.EFontTypeAscii?[] Values ()
		{
			const string __id = "values.()[Lcom/jalrera/dal/entity/EFontTypeAscii;";
			// values() takes no arguments, so null is passed for the argument buffer.
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
			// Copies the Java array into a new managed array of wrappers in declaration order,
			// obsolete constants included, and releases the Java array reference. Each call yields
			// an independent array.
			return (global::Com.Jalrera.Dal.Entity.EFontTypeAscii?[]?) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Jalrera.Dal.Entity.EFontTypeAscii));
		}

		/// <summary>
		/// The shared static lookup table for this type. Its Java class path string must match the
		/// Java class exactly.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/jalrera/dal/entity/EFontTypeAscii", typeof (EFontTypeAscii));
	}
}
