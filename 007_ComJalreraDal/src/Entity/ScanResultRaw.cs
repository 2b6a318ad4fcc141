/*
 * Wraps a Java scan result that pairs raw content bytes with a format string. The constructor
 * converts both arguments to JNI values and creates the Java object. Format and GetContent read
 * the values back by invoking the Java getters through the shared _members table. The static n_
 * callbacks and their cached delegates route Java calls to getFormat and getContent into managed
 * overrides.
 */
#pragma warning disable 1591

using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Jalrera.Dal.Entity
{
	/// <summary>
	/// <para>Scan result object </para>
	/// </summary>
	/// <java-name>
	/// com/jalrera/dal/entity/ScanResultRaw
	/// </java-name>
	[global::Android.Runtime.Register ("com/jalrera/dal/entity/ScanResultRaw", DoNotGenerateAcw=true)]
	public class ScanResultRaw : global::Java.Lang.Object {

		static Delegate? cb_getFormat;
#pragma warning disable 0169
		/// <summary>
		/// Creates the marshalling delegate for n_GetFormat once and caches it in cb_getFormat; the
		/// Register attribute on the Format getter names this method as its connector.
		/// </summary>
		static Delegate GetGetFormatHandler ()
		{
			if (cb_getFormat == null)
				cb_getFormat = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetFormat);
			return cb_getFormat;
		}

		/// <summary>
		/// Returns a new Java string built from the managed Format property, so an override in a
		/// managed subclass answers Java's getFormat call.
		/// </summary>
		static IntPtr n_GetFormat (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalrera.Dal.Entity.ScanResultRaw __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.ScanResultRaw> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.Format);
		}
#pragma warning restore 0169

		static Delegate? cb_getContent;
#pragma warning disable 0169
		static Delegate GetGetContentHandler ()
		{
			if (cb_getContent == null)
				cb_getContent = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetContent);
			return cb_getContent;
		}

		/// <summary>
		/// Same peer lookup as n_GetFormat, but the content is returned as a new Java byte array.
		/// </summary>
		static IntPtr n_GetContent (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalrera.Dal.Entity.ScanResultRaw __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.ScanResultRaw> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewArray (__this.GetContent ());
		}
#pragma warning restore 0169

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/jalrera/dal/entity/ScanResultRaw", typeof (ScanResultRaw));

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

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

		protected ScanResultRaw (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='ScanResultRaw']/constructor[@name='ScanResultRaw' and count(parameter)=2 and parameter[1][@type='byte[]'] and parameter[2][@type='java.lang.String']]"
		[Register (".ctor", "([BLjava/lang/String;)V", "")]
		public unsafe ScanResultRaw (byte[] content, string format) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// Both arguments become JNI local references before the call;
			// "([BLjava/lang/String;)V" means a byte array and a String, returning void.
			IntPtr native_content = JNIEnv.NewArray (content);
			IntPtr native_format = JNIEnv.NewString (format);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_content);
				__args [1] = new JniArgumentValue (native_format);
				// The start step yields the Java handle, which must be stored before the finish
				// step receives this and the same two arguments.
				var __r = _members.InstanceMethods.StartCreateInstance ("([BLjava/lang/String;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("([BLjava/lang/String;)V", this, __args);
			} finally {
				// Content is copied back from the Java array before its reference is freed, so
				// changes the Java constructor made reach the caller's array; a null content skips
				// both steps.
				if (content != null) {
					JNIEnv.CopyArray (native_content, content);
					JNIEnv.DeleteLocalRef (native_content);
				}
				// Unlike content, the format string is not copied back; only its local reference
				// is freed.
				JNIEnv.DeleteLocalRef (native_format);
				// Keeps content reachable until the native work on its copy is finished.
				global::System.GC.KeepAlive (content);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='ScanResultRaw']/method[@name='getFormat' and count(parameter)=0]"
		public virtual unsafe string? Format {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='ScanResultRaw']/method[@name='getFormat' and count(parameter)=0]"
			[Register ("getFormat", "()Ljava/lang/String;", "GetGetFormatHandler")]
			get {
				const string __id = "getFormat.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Converts the Java string to a managed one and releases the local reference; the
				// property is declared string?, and the ! adds no check.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='ScanResultRaw']/method[@name='getContent' and count(parameter)=0]"
		[Register ("getContent", "()[B", "GetGetContentHandler")]
		public virtual unsafe byte[] GetContent ()
		{
			// "()[B" selects the Java method that takes no arguments and returns a byte array; the
			// result is copied into a new managed byte[].
			const string __id = "getContent.()[B";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return JNIEnv.GetArray<byte> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		}

	}
}
