/*
 * Exposes a Java image utility class to C# through JNI. The singleton peer is read from a static
 * Java field. Each method turns its string arguments into JNI local references and packs them,
 * with any ints, into a stack-allocated argument array. It then calls the matching Java method
 * non-virtually by name and signature, and frees the local references in a finally block. One
 * static peer-members object is shared by every member and resolves those name-and-signature keys
 * against the Java class. Marshaling delegate types for native callback shapes and a callback
 * interface with one boolean method follow.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;



namespace Com.Htt.Image {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.htt.image']/class[@name='FreeImageUtil']"
	[global::Android.Runtime.Register ("com/htt/image/FreeImageUtil", DoNotGenerateAcw=true)]
	public sealed class FreeImageUtil : global::Java.Lang.Object {

		// Metadata.xml XPath field reference: path="/api/package[@name='com.htt.image']/class[@name='FreeImageUtil']/field[@name='INSTANCE']"
		[Register ("INSTANCE")]
		public static global::Com.Htt.Image.FreeImageUtil Instance {
			get {
				// The field is read anew on each access, and TransferLocalRef hands the returned
				// local reference over to the wrapper lookup rather than leaving it to the caller.
				return global::Java.Lang.Object.GetObject<global::Com.Htt.Image.FreeImageUtil> (_members.StaticFields.GetObjectValue ("INSTANCE.Lcom/htt/image/FreeImageUtil;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Yields the same JNI class handle as ThresholdClass, both taken from the shared peer
		/// members.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// ThresholdClass and ThresholdType tell the Java.Lang.Object base which Java class and
			// managed type this binding stands for.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java reference; transfer states whether the wrapper takes ownership of
		/// that reference.
		/// </summary>
		internal FreeImageUtil (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.htt.image']/class[@name='FreeImageUtil']/method[@name='getBitmapGetBpp' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("getBitmapGetBpp", "(Ljava/lang/String;)I", "")]
		public unsafe int GetBitmapGetBpp (string? sourcePath)
		{
			// The Java string is created before the try so that the finally can always delete it,
			// even when the Java call throws; local references left undeleted pile up in the
			// current JNI frame.
			IntPtr native_sourcePath = JNIEnv.NewString (sourcePath);
			try {
				// stackalloc keeps the argument array off the managed heap and valid only inside
				// this call, which is why the method is marked unsafe.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_sourcePath);
				return _members.InstanceMethods.InvokeNonvirtualInt32Method ("getBitmapGetBpp.(Ljava/lang/String;)I", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_sourcePath);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.htt.image']/class[@name='FreeImageUtil']/method[@name='getBitmapGetHeight' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("getBitmapGetHeight", "(Ljava/lang/String;)I", "")]
		public unsafe int GetBitmapGetHeight (string? sourcePath)
		{
			IntPtr native_sourcePath = JNIEnv.NewString (sourcePath);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_sourcePath);
				// Same pattern as GetBitmapGetBpp, differing only in the Java method key.
				return _members.InstanceMethods.InvokeNonvirtualInt32Method ("getBitmapGetHeight.(Ljava/lang/String;)I", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_sourcePath);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.htt.image']/class[@name='FreeImageUtil']/method[@name='getBitmapGetWith' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("getBitmapGetWith", "(Ljava/lang/String;)I", "")]
		public unsafe int GetBitmapGetWith (string? sourcePath)
		{
			IntPtr native_sourcePath = JNIEnv.NewString (sourcePath);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_sourcePath);
				// The Java name getBitmapGetWith is used as it stands, so the key must keep that
				// spelling to resolve.
				return _members.InstanceMethods.InvokeNonvirtualInt32Method ("getBitmapGetWith.(Ljava/lang/String;)I", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_sourcePath);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.htt.image']/class[@name='FreeImageUtil']/method[@name='imageToBmp' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='int'] and parameter[4][@type='int']]"
		[Register ("imageToBmp", "(Ljava/lang/String;Ljava/lang/String;II)Z", "")]
		public unsafe bool ImageToBmp (string? sourcePath, string? outPath, int width, int height)
		{
			IntPtr native_sourcePath = JNIEnv.NewString (sourcePath);
			IntPtr native_outPath = JNIEnv.NewString (outPath);
			try {
				// Slots must follow the signature order: source path, out path, width, height; a
				// mismatch would pass the wrong JNI types.
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native_sourcePath);
				__args [1] = new JniArgumentValue (native_outPath);
				__args [2] = new JniArgumentValue (width);
				__args [3] = new JniArgumentValue (height);
				// The trailing Z in the signature is the Java boolean result, returned here as
				// bool.
				return _members.InstanceMethods.InvokeNonvirtualBooleanMethod ("imageToBmp.(Ljava/lang/String;Ljava/lang/String;II)Z", this, __args);
			} finally {
				// Both strings were created before the try, so both are released here whatever the
				// call's outcome.
				JNIEnv.DeleteLocalRef (native_sourcePath);
				JNIEnv.DeleteLocalRef (native_outPath);
			}
		}

		/// <summary>
		/// Built once from the JNI class name, and used by every accessor and method above for
		/// field and method lookups.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/htt/image/FreeImageUtil", typeof (FreeImageUtil));
	}
}

delegate int _JniMarshal_PPF_I (IntPtr jnienv, IntPtr klass, float p0);
delegate IntPtr _JniMarshal_PPI_L (IntPtr jnienv, IntPtr klass, int p0);
delegate void _JniMarshal_PPI_V (IntPtr jnienv, IntPtr klass, int p0);
delegate IntPtr _JniMarshal_PPJLL_L (IntPtr jnienv, IntPtr klass, long p0, IntPtr p1, IntPtr p2);
delegate IntPtr _JniMarshal_PPJL_L (IntPtr jnienv, IntPtr klass, long p0, IntPtr p1);
delegate void _JniMarshal_PPLIZ_V (IntPtr jnienv, IntPtr klass, IntPtr p0, int p1, bool p2);
delegate IntPtr _JniMarshal_PPLI_L (IntPtr jnienv, IntPtr klass, IntPtr p0, int p1);
delegate void _JniMarshal_PPLI_V (IntPtr jnienv, IntPtr klass, IntPtr p0, int p1);
delegate IntPtr _JniMarshal_PPLL_L (IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1);
delegate void _JniMarshal_PPLL_V (IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1);
delegate int _JniMarshal_PPL_I (IntPtr jnienv, IntPtr klass, IntPtr p0);
delegate IntPtr _JniMarshal_PPL_L (IntPtr jnienv, IntPtr klass, IntPtr p0);
delegate void _JniMarshal_PPL_V (IntPtr jnienv, IntPtr klass, IntPtr p0);
delegate void _JniMarshal_PPZ_V (IntPtr jnienv, IntPtr klass, bool p0);
delegate long _JniMarshal_PP_J (IntPtr jnienv, IntPtr klass);
delegate IntPtr _JniMarshal_PP_L (IntPtr jnienv, IntPtr klass);
delegate void _JniMarshal_PP_V (IntPtr jnienv, IntPtr klass);
delegate bool _JniMarshal_PP_Z (IntPtr jnienv, IntPtr klass);

namespace Com.Imin.Image {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.imin.image']/interface[@name='ILcdCallback']"
	[Register ("com/imin/image/ILcdCallback", "", "Com.Imin.Image.ILcdCallbackInvoker")]
	public interface ILcdCallback : IJavaObject, IDisposable, IJavaPeerable {

		/// <summary>
		/// The connector string names the handler and the invoker type, in this assembly, used to
		/// route Java calls of onRunResult(Z)V to a C# implementation.
		/// </summary>
		[Register ("onRunResult", "(Z)V", "GetOnRunResult_ZHandler:Com.Imin.Image.ILcdCallbackInvoker, ZenbeNia.Droid.IminBindings")]
		void OnRunResult (bool show);

	}
}
