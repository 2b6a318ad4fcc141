/*
 * Exposes a Java enum of extended-code font type constants to C#. It is a distinct type from
 * EFontTypeAscii even though some names, such as FONT_16_16, appear in both. Static properties
 * fetch each Java static field through JNI and wrap it. ValueOf and Values call the Java enum's
 * static methods, and FontTypeExtCode reads a constant's byte code. Every lookup resolves through
 * the shared static _members table, keyed by this class's Java path.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Com.Jalrera.Dal.Entity;
namespace Com.Jalrera.Dal.Entity {
	[global::Android.Runtime.Register ("com/jalrera/dal/entity/EFontTypeExtCode", DoNotGenerateAcw=true)]
	public sealed partial class EFontTypeExtCode : global::Java.Lang.Enum {
		/// <summary>
		/// Shares its Java name with EFontTypeAscii.Font1616, but the JNI type in the key differs.
		/// The two values belong to different Java classes and can't be used in place of each
		/// other.
		/// </summary>
		[global::Android.Runtime.Register ("FONT_16_16")]
		public static EFontTypeExtCode Font1616 {
			get {
				// TransferLocalRef gives the wrapper the JNI local reference from GetObjectValue
				// so that it gets released. The field is read again on every access.
				return global::Java.Lang.Object.GetObject<EFontTypeExtCode>(_members.StaticFields.GetObjectValue ("FONT_16_16.Lcom/jalrera/dal/entity/EFontTypeExtCode;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("FONT_16_32")]
		public static EFontTypeExtCode Font1632 {
			get {
				return global::Java.Lang.Object.GetObject<EFontTypeExtCode>(_members.StaticFields.GetObjectValue ("FONT_16_32.Lcom/jalrera/dal/entity/EFontTypeExtCode;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("FONT_24_24")]
		public static EFontTypeExtCode Font2424 {
			get {
				return global::Java.Lang.Object.GetObject<EFontTypeExtCode>(_members.StaticFields.GetObjectValue ("FONT_24_24.Lcom/jalrera/dal/entity/EFontTypeExtCode;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("FONT_24_48")]
		public static EFontTypeExtCode Font2448 {
			get {
				return global::Java.Lang.Object.GetObject<EFontTypeExtCode>(_members.StaticFields.GetObjectValue ("FONT_24_48.Lcom/jalrera/dal/entity/EFontTypeExtCode;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// FONT_32_16 and FONT_48_24 appear only in this type. Calling
		/// EFontTypeAscii.ValueOf("FONT_32_16") would throw, and so would this type's ValueOf with
		/// "FONT_12_24".
		/// </summary>
		[global::Android.Runtime.Register ("FONT_32_16")]
		public static EFontTypeExtCode Font3216 {
			get {
				return global::Java.Lang.Object.GetObject<EFontTypeExtCode>(_members.StaticFields.GetObjectValue ("FONT_32_16.Lcom/jalrera/dal/entity/EFontTypeExtCode;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("FONT_32_32")]
		public static EFontTypeExtCode Font3232 {
			get {
				return global::Java.Lang.Object.GetObject<EFontTypeExtCode>(_members.StaticFields.GetObjectValue ("FONT_32_32.Lcom/jalrera/dal/entity/EFontTypeExtCode;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("FONT_48_24")]
		public static EFontTypeExtCode Font4824 {
			get {
				return global::Java.Lang.Object.GetObject<EFontTypeExtCode>(_members.StaticFields.GetObjectValue ("FONT_48_24.Lcom/jalrera/dal/entity/EFontTypeExtCode;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("FONT_48_48")]
		public static EFontTypeExtCode Font4848 {
			get {
				return global::Java.Lang.Object.GetObject<EFontTypeExtCode>(_members.StaticFields.GetObjectValue ("FONT_48_48.Lcom/jalrera/dal/entity/EFontTypeExtCode;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		internal static new IntPtr class_ref {
			get {
				// Hides the base class_ref and returns this enum's Java class handle from
				// _members.
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:Members annotated with 'RequiresUnreferencedCodeAttribute' require dynamic access otherwise can break functionality when trimming application code", Justification = "XA2006. See https://github.com/dotnet/android/wiki/Debugger-Data-Hiding-And-Their-Implications#rules")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Exposing _members makes inherited Java.Lang.Object calls resolve against
			// EFontTypeExtCode's Java class.
			get { return _members; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:Members annotated with 'RequiresUnreferencedCodeAttribute' require dynamic access otherwise can break functionality when trimming application code", Justification = "XA2006. See https://github.com/dotnet/android/wiki/Debugger-Data-Hiding-And-Their-Implications#rules")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			// Read from _members, as ThresholdType is, so the reported Java class and managed type
			// stay consistent.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:Members annotated with 'RequiresUnreferencedCodeAttribute' require dynamic access otherwise can break functionality when trimming application code", Justification = "XA2006. See https://github.com/dotnet/android/wiki/Debugger-Data-Hiding-And-Their-Implications#rules")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Internal wrapper constructor: it adopts javaReference as transfer directs, so instances
		/// come only from Java constants.
		/// </summary>
		internal EFontTypeExtCode (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		public unsafe sbyte FontTypeExtCode {
			[global::Android.Runtime.Register ("getFontTypeExtCode", "()B", "")]
			get {
				// Invokes the Java getter with signature ()B and returns its signed byte: a Java
				// value of 0xA0 (160) becomes 160 - 256 = -96, and & 0xFF restores 160.
				return _members.InstanceMethods.InvokeAbstractSByteMethod ("getFontTypeExtCode.()B", this, null);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EFontTypeExtCode']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lcom/jalrera/dal/entity/EFontTypeExtCode;", "")]
		public unsafe static new global::Com.Jalrera.Dal.Entity.EFontTypeExtCode ValueOf (string? name)
		{
			// Creates a Java string local reference from name, which is released in the finally
			// block.
			IntPtr native_name = global::Android.Runtime.JNIEnv.NewString (name);
			try {
				// One stack slot for the one String parameter, with no managed heap allocation.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_name);
				// The lookup is exact: "FONT_48_48" succeeds, and any other spelling, including
				// the C# name "Font4848", makes Java throw IllegalArgumentException.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/jalrera/dal/entity/EFontTypeExtCode;", __args);
				return global::Java.Lang.Object.GetObject<Com.Jalrera.Dal.Entity.EFontTypeExtCode> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				// Always runs, so the Java string is freed even when valueOf throws.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_name);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EFontTypeExtCode']/method[@name='values' and count(parameter)=0]"
		[global::Android.Runtime.Register ("values", "()[Lcom/jalrera/dal/entity/EFontTypeExtCode;", "")]
		public unsafe static new global::Com.Jalrera.Dal.Entity.EFontTypeExtCode?[] Values ()
		{
			const string __id = "values.()[Lcom/jalrera/dal/entity/EFontTypeExtCode;";
			// values() has no parameters, so no argument buffer is passed.
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
			// Returns a new managed array of wrappers in Java declaration order and releases the
			// Java array reference. Callers can change it without affecting anything else.
			return (global::Com.Jalrera.Dal.Entity.EFontTypeExtCode?[]?) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Jalrera.Dal.Entity.EFontTypeExtCode));
		}

		/// <summary>
		/// The shared lookup table for this type. Its class path must match the Java enum exactly
		/// for any member here to resolve.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/jalrera/dal/entity/EFontTypeExtCode", typeof (EFontTypeExtCode));
	}
}
