/*
 * Connects .NET code to Java classes through JNI so each side can call the other. Calls from
 * managed code go through a static per-class _members table, keyed by "name.signature" strings,
 * which resolves and invokes the Java method or field. Calls from Java reach a managed override
 * through a handler getter named in each Register attribute: it builds a delegate over a static n_
 * method once, caches it in a cb_ field, and the n_ method wraps the raw handles before calling
 * the managed member. __TypeRegistrations maps Java class names under com/jalrera/dal to managed
 * types on demand, and the Invoker classes forward abstract or interface members back to a Java
 * object.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace System.Runtime.Versioning {
	/// <summary>
	/// Because of Conditional("NEVER"), the compiler drops every use of this attribute unless a
	/// NEVER symbol is defined, so marking members with it adds nothing to the built assembly.
	/// </summary>
	[global::System.AttributeUsageAttribute (global::System.AttributeTargets.Assembly | global::System.AttributeTargets.Class | global::System.AttributeTargets.Constructor | global::System.AttributeTargets.Enum | global::System.AttributeTargets.Event | global::System.AttributeTargets.Field | global::System.AttributeTargets.Interface | global::System.AttributeTargets.Method | global::System.AttributeTargets.Module | global::System.AttributeTargets.Property | global::System.AttributeTargets.Struct, AllowMultiple = true, Inherited = false)]
	[global::System.Diagnostics.ConditionalAttribute ("NEVER")]
	sealed class SupportedOSPlatformAttribute : global::System.Attribute {
		/// <summary>
		/// The platform name is accepted and discarded; no instance state exists.
		/// </summary>
		public SupportedOSPlatformAttribute (string platformName)
		{
		}
	}
}

namespace Java.Interop {
	/// <summary>
	/// Registers a lazy resolver for one Java package, so its two Java nested types resolve to
	/// managed types only when first requested.
	/// </summary>
	class __TypeRegistrations {
		/// <summary>
		/// Each entry is "javaName:managedName". The array stays null until the first lookup.
		/// </summary>
		static string[] package_com_jalrera_dal_mappings;
		/// <summary>
		/// The two arrays are parallel: the package prefix at index 0 is served by the converter at
		/// index 0.
		/// </summary>
		public static void RegisterPackages ()
		{
			// This registers a lookup so Java types under com/jalrera/dal that are listed below can be
			// mapped to their managed types on demand.
			TypeManager.RegisterPackages (
					new string[]{
						"com/jalrera/dal",
					},
					new global::System.Converter<string, global::System.Type>[]{
				lookup_com_jalrera_dal_package,
					}
			);
		}

		/// <summary>
		/// Returns null when the Java name has no entry. Otherwise it returns whatever Type.GetType
		/// resolves for the managed name, which can also be null if that type cannot be loaded.
		/// </summary>
		private static global::System.Type Lookup (string[] mappings, string javaType)
		{
			// For example, "com/jalrera/dal/IComm$EConnectStatus" matches the first entry and
			// yields "Com.Jalrera.Dal.CommEConnectStatus", which is then passed to Type.GetType.
			var type = TypeManager.LookupTypeMapping (mappings, javaType);
			if (type == null)
				return null;
			return global::System.Type.GetType (type);
		}

		static global::System.Type lookup_com_jalrera_dal_package (string klass)
		{
			// The lazy fill is not locked. Two threads racing here each build an array with the
			// same contents, and either assignment leaves identical data.
			if (package_com_jalrera_dal_mappings == null) {
				package_com_jalrera_dal_mappings = new string[] {
					"com/jalrera/dal/IComm$EConnectStatus:Com.Jalrera.Dal.CommEConnectStatus",
					"com/jalrera/dal/IDeviceInfo$ESupported:Com.Jalrera.Dal.DeviceInfoESupported",
				};
			}
			return Lookup (package_com_jalrera_dal_mappings, klass);
		}

	}
}

namespace Com.Jalrera.Neptunelite.Api
{
	/// <java-name>
	///   com/jalrera/neptunelite/api/NeptuneLiteUser
	/// </java-name>
	[global::Android.Runtime.Register ("com/jalrera/neptunelite/api/NeptuneLiteUser", DoNotGenerateAcw=true)]
	public class NeptuneLiteUser : global::Java.Lang.Object {
		/// <summary>
		/// Cached marshaling delegates, built on the first request from the runtime and reused for
		/// every later Java call into an override.
		/// </summary>
		static global::System.Delegate cb_getDal_Landroid_content_Context_;
		static global::System.Delegate cb_getDalWithProcessSafe_Landroid_content_Context_;
		/// <summary>
		/// Handle of the Java class that _members resolved, so it is shared by every instance.
		/// </summary>
		internal static new nint class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Handing back _members makes the Java.Lang.Object base resolve fields and methods against
		/// com/jalrera/neptunelite/api/NeptuneLiteUser.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// The binding runtime compares the instance's type with ThresholdClass and ThresholdType
		/// to decide whether a call can go straight to this Java class's implementation or must
		/// dispatch to an override.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override nint ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java reference. The transfer value decides whether this wrapper takes
		/// ownership of that reference or leaves it with the caller.
		/// </summary>
		protected NeptuneLiteUser (nint javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) { }

		/// <summary>
		/// Calls the static Java getInstance method each time the getter is read and wraps the
		/// result. TransferLocalRef hands the returned local reference to the wrapper, so the
		/// getter does not free it.
		/// </summary>
		public static unsafe global::Com.Jalrera.Neptunelite.Api.NeptuneLiteUser? Instance {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.neptunelite.api']/class[@name='NeptuneLiteUser']/method[@name='getInstance' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getInstance", "()Lcom/jalrera/neptunelite/api/NeptuneLiteUser;", "")]
			get {
				// Key format is Java method name, a dot, then its JNI signature. It must match the
				// Java method exactly, or the lookup fails at run time.
				const string __id = "getInstance.()Lcom/jalrera/neptunelite/api/NeptuneLiteUser;";
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Neptunelite.Api.NeptuneLiteUser>(__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// The runtime calls this getter, named in GetDal's Register attribute, when a managed
		/// subclass overrides GetDal and Java needs a native entry point for getDal.
		/// </summary>
		static Delegate GetGetDal_Landroid_content_Context_Handler ()
		{
			if (cb_getDal_Landroid_content_Context_ == null)
				cb_getDal_Landroid_content_Context_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetDal_Landroid_content_Context_);
			return cb_getDal_Landroid_content_Context_;
		}

		/// <summary>
		/// Entry point for Java calls to getDal on a managed subclass. Both handles stay owned by
		/// Java (DoNotTransfer), so the wrappers must not free them. The returned IDAL is turned
		/// into a fresh local reference for Java to consume.
		/// </summary>
		static nint n_GetDal_Landroid_content_Context_ (nint jnienv, nint native__this, nint native_context)
		{
			global::Com.Jalrera.Neptunelite.Api.NeptuneLiteUser __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Neptunelite.Api.NeptuneLiteUser> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			global::Android.Content.Context? context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle( __this.GetDal (context));
		}

		[global::Android.Runtime.Register ("getDal", "(Landroid/content/Context;)Lcom/jalrera/dal/IDAL;", "GetGetDal_Landroid_content_Context_Handler")]
		public virtual unsafe global::Com.Jalrera.Dal.IDAL GetDal (global::Android.Content.Context context)
		{
			try {
				 var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue ((context == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getDal.(Landroid/content/Context;)Lcom/jalrera/dal/IDAL;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IDAL> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
			} finally {
				// Keeps the managed context wrapper reachable until the Java call returns. If it
				// were collected earlier, the handle already placed in __args could be released
				// mid-call.
				global::System.GC.KeepAlive (context);
			}
		}

		/// <summary>
		/// Same lazy delegate caching as the getDal handler, but for getDalWithProcessSafe, with
		/// its own cb_ field.
		/// </summary>
		static Delegate GetGetDalWithProcessSafe_Landroid_content_Context_Handler ()
		{
			if (cb_getDalWithProcessSafe_Landroid_content_Context_ == null)
				cb_getDalWithProcessSafe_Landroid_content_Context_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetDalWithProcessSafe_Landroid_content_Context_);
			return cb_getDalWithProcessSafe_Landroid_content_Context_;
		}

		/// <summary>
		/// Mirrors n_GetDal_Landroid_content_Context_, except that it forwards to the managed
		/// GetDalWithProcessSafe.
		/// </summary>
		static nint n_GetDalWithProcessSafe_Landroid_content_Context_ (nint jnienv, nint native__this, nint native_context)
		{
			global::Com.Jalrera.Neptunelite.Api.NeptuneLiteUser __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Neptunelite.Api.NeptuneLiteUser> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			global::Android.Content.Context? context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle( __this.GetDalWithProcessSafe (context));
		}

		[global::Android.Runtime.Register ("getDalWithProcessSafe", "(Landroid/content/Context;)Lcom/jalrera/dal/IDAL;", "GetGetDalWithProcessSafe_Landroid_content_Context_Handler")]
		public virtual unsafe global::Com.Jalrera.Dal.IDAL GetDalWithProcessSafe (global::Android.Content.Context context)
		{
			try {
				 var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue ((context == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getDalWithProcessSafe.(Landroid/content/Context;)Lcom/jalrera/dal/IDAL;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IDAL> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
			} finally {
				global::System.GC.KeepAlive (context);
			}
		}

		/// <summary>
		/// Created once when the type initializes. It binds the Java class name to this managed
		/// type, and every member key in the class is resolved through it.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/jalrera/neptunelite/api/NeptuneLiteUser", typeof (NeptuneLiteUser));
	}
}

namespace Com.Jalrera.Nep.Security.Interceptor
{
	/// <java-name>
	///   com/jalrera/nep/security/interceptor/ADeviceInterceptor
	/// </java-name>
	[global::Android.Runtime.Register ("com/jalrera/nep/security/interceptor/ADeviceInterceptor", DoNotGenerateAcw=true)]
	public abstract class ADeviceInterceptor : global::Java.Lang.Object {
		/// <java-name>
		///   GRANTED
		/// </java-name>
		[global::Android.Runtime.Register ("GRANTED")]
		public const int Granted = 0;

		/// <summary>
		/// One cached delegate per Java-callable member. Each stays null until its handler getter
		/// first runs.
		/// </summary>
		static global::System.Delegate cb_getVersion;
		static global::System.Delegate cb_getDescription_I;
		static global::System.Delegate cb_onIccCommand_arrayB;
		static global::System.Delegate cb_onMagRead_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
		static global::System.Delegate cb_onPiccCommand_arrayB;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.nep.security.interceptor']/class[@name='ADeviceInterceptor']/method[@name='getDescription' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("getDescription", "(I)Ljava/lang/String;", "GetGetDescription_IHandler")]
		public abstract string? GetDescription (int p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.nep.security.interceptor']/class[@name='ADeviceInterceptor']/method[@name='onIccCommand' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[global::Android.Runtime.Register ("onIccCommand", "([B)I", "GetOnIccCommand_arrayBHandler")]
		public abstract int OnIccCommand (byte[]? p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.nep.security.interceptor']/class[@name='ADeviceInterceptor']/method[@name='onMagRead' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("onMagRead", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)I", "GetOnMagRead_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler")]
		public abstract int OnMagRead (string? p0, string? p1, string? p2);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.nep.security.interceptor']/class[@name='ADeviceInterceptor']/method[@name='onPiccCommand' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[global::Android.Runtime.Register ("onPiccCommand", "([B)I", "GetOnPiccCommand_arrayBHandler")]
		public abstract int OnPiccCommand (byte[]? p0);

		/// <summary>
		/// Reads and writes the Java instance field packageName directly rather than calling a
		/// method, so no Java-side logic runs on access.
		/// </summary>
		[global::Android.Runtime.Register ("packageName")]
		protected string? PackageName {
			get {
				const string __id = "packageName.Ljava/lang/String;";
				var __rm = _members.InstanceFields.GetObjectValue (__id, this);
				// TransferLocalRef lets GetString free the local reference once the text has been
				// copied into a managed string.
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "packageName.Ljava/lang/String;";
				// Creates a Java string as a local reference for the new value.
				nint native_value = global::Android.Runtime.JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new global::Java.Interop.JniObjectReference (native_value));
				} finally {
					// The Java field keeps its own reference to the string, so the local one is
					// freed at once. Local references would otherwise pile up until control
					// returns to Java.
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

	    /// <summary>
	    /// Class handle shared by every ADeviceInterceptor instance, taken from _members.
	    /// </summary>
	    internal static new nint class_ref {
	        get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override nint ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when a Java object already exists and needs a managed peer, for example when the
		/// runtime builds the invoker.
		/// </summary>
		protected ADeviceInterceptor (nint javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) { }

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.jalrera.nep.security.interceptor']/class[@name='ADeviceInterceptor']/constructor[@name='ADeviceInterceptor' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[global::Android.Runtime.Register (".ctor", "(Landroid/content/Context;)V", "")]
		public unsafe ADeviceInterceptor (global::Android.Content.Context context)
			: base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle here means a Java object is already bound to this peer. Creating
			// another would leave two Java objects for one managed instance.
			if (Handle != global::System.IntPtr.Zero)
				return;

			try {
				var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue ((context == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				// GetType() picks the runtime subclass, so a managed subclass gets its own Java
				// class with its overrides registered, not the abstract base.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;)V", GetType (), __args);
				// The handle is bound before FinishCreateInstance runs the Java constructor, so
				// any callback made by that constructor finds this managed peer.
				SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (context);
			}
		}

		/// <summary>
		/// Lazily builds and caches the delegate Java uses for getVersion when a managed subclass
		/// overrides Version.
		/// </summary>
		static Delegate GetGetVersionHandler ()
		{
			if (cb_getVersion == null)
				cb_getVersion = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetVersion);
			return cb_getVersion;
		}

		/// <summary>
		/// Returns a new local Java string that the Java caller takes over.
		/// </summary>
		static nint n_GetVersion (nint jnienv, nint native__this)
		{
			global::Com.Jalrera.Nep.Security.Interceptor.ADeviceInterceptor __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Nep.Security.Interceptor.ADeviceInterceptor> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			return global::Android.Runtime.JNIEnv.NewString (__this.Version);
		}

		/// <summary>
		/// Virtual rather than abstract: without an override, it reads the value from the Java
		/// getVersion implementation.
		/// </summary>
		public virtual unsafe string? Version {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.nep.security.interceptor']/class[@name='ADeviceInterceptor']/method[@name='getVersion' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getVersion", "()Ljava/lang/String;", "GetGetVersionHandler")]
			get {
				const string __id = "getVersion.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetGetDescription_IHandler ()
		{
			if (cb_getDescription_I == null)
				cb_getDescription_I = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_L) n_GetDescription_I);
			return cb_getDescription_I;
		}

		/// <summary>
		/// The int argument arrives as a plain value and needs no conversion; only the returned
		/// string is turned into a new local Java string.
		/// </summary>
		static nint n_GetDescription_I (nint jnienv, nint native__this, int p0)
		{
			global::Com.Jalrera.Nep.Security.Interceptor.ADeviceInterceptor __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Nep.Security.Interceptor.ADeviceInterceptor> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			return global::Android.Runtime.JNIEnv.NewString (__this.GetDescription (p0));
		}

		static Delegate GetOnIccCommand_arrayBHandler ()
		{
			if (cb_onIccCommand_arrayB == null)
				cb_onIccCommand_arrayB = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_I) n_OnIccCommand_arrayB);
			return cb_onIccCommand_arrayB;
		}

		/// <summary>
		/// Copies the Java byte array into a managed array, runs the override, then writes the
		/// managed array back. Edits the override makes in place are thus visible to the Java
		/// caller.
		/// </summary>
		static int n_OnIccCommand_arrayB (nint jnienv, nint native__this, nint native_p0)
		{
			global::Com.Jalrera.Nep.Security.Interceptor.ADeviceInterceptor __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Nep.Security.Interceptor.ADeviceInterceptor> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			byte[]? p0 = (byte[]?) global::Android.Runtime.JNIEnv.GetArray (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer, typeof (byte));
			int __ret = __this.OnIccCommand (p0);
			// A null Java array arrives as null, and no write-back happens.
			if (p0 != null)
				global::Android.Runtime.JNIEnv.CopyArray (p0, native_p0);
			return __ret;
		}

		static Delegate GetOnMagRead_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_onMagRead_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_onMagRead_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_I) n_OnMagRead_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_);
			return cb_onMagRead_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Each of the three Java strings is copied into a managed string without taking ownership
		/// of its handle, then the override's int result goes back to Java unchanged.
		/// </summary>
		static int n_OnMagRead_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ (nint jnienv, nint native__this, nint native_p0, nint native_p1, nint native_p2)
		{
			global::Com.Jalrera.Nep.Security.Interceptor.ADeviceInterceptor __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Nep.Security.Interceptor.ADeviceInterceptor> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			string? p0 = global::Android.Runtime.JNIEnv.GetString (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			string? p1 = global::Android.Runtime.JNIEnv.GetString (native_p1, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			string? p2 = global::Android.Runtime.JNIEnv.GetString (native_p2, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return __this.OnMagRead (p0, p1, p2);
		}

		static Delegate GetOnPiccCommand_arrayBHandler ()
		{
			if (cb_onPiccCommand_arrayB == null)
				cb_onPiccCommand_arrayB = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_I) n_OnPiccCommand_arrayB);
			return cb_onPiccCommand_arrayB;
		}

		/// <summary>
		/// Same copy-in, call, copy-back pattern as the ICC handler. If the override grows or
		/// shrinks nothing, the Java caller sees every byte the override changed in place.
		/// </summary>
		static int n_OnPiccCommand_arrayB (nint jnienv, nint native__this, nint native_p0)
		{
			global::Com.Jalrera.Nep.Security.Interceptor.ADeviceInterceptor __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Nep.Security.Interceptor.ADeviceInterceptor> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			byte[]? p0 = (byte[]?) global::Android.Runtime.JNIEnv.GetArray (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer, typeof (byte));
			int __ret = __this.OnPiccCommand (p0);
			if (p0 != null)
				global::Android.Runtime.JNIEnv.CopyArray (p0, native_p0);
			return __ret;
		}

		/// <summary>
		/// Binds the Java class name to the abstract managed type, so subclasses resolve members
		/// through this table.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/jalrera/nep/security/interceptor/ADeviceInterceptor", typeof (ADeviceInterceptor));
	}

	[global::Android.Runtime.Register ("com/jalrera/nep/security/interceptor/ADeviceInterceptor", DoNotGenerateAcw=true)]
	internal class ADeviceInterceptorInvoker : global::Com.Jalrera.Nep.Security.Interceptor.ADeviceInterceptor {

		/// <summary>
		/// Wraps the given Java reference; the transfer value decides ownership as in the base
		/// constructor.
		/// </summary>
		public ADeviceInterceptorInvoker (nint handle, global::Android.Runtime.JniHandleOwnership transfer) : base (handle, transfer) {}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Returns the invoker's own table, so member lookups report ADeviceInterceptorInvoker
			// as the managed peer type.
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.nep.security.interceptor']/class[@name='ADeviceInterceptor']/method[@name='getDescription' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("getDescription", "(I)Ljava/lang/String;", "GetGetDescription_IHandler")]
		public override unsafe string? GetDescription (int p0)
		{
			// Abstract Java methods have no base body, so the call below always dispatches to the
			// Java object's own implementation.
			const string __id = "getDescription.(I)Ljava/lang/String;";

			var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			__args [0] = new global::Java.Interop.JniArgumentValue (p0);
			var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
			return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.nep.security.interceptor']/class[@name='ADeviceInterceptor']/method[@name='onIccCommand' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[global::Android.Runtime.Register ("onIccCommand", "([B)I", "GetOnIccCommand_arrayBHandler")]
		public override unsafe int OnIccCommand (byte[]? p0)
		{
			const string __id = "onIccCommand.([B)I";
			// Copies the managed bytes into a new Java array for the call.
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewArray (p0);
			try {
				var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
				var __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, __args);
				return __rm;
			} finally {
				// Copies back and frees the Java array only for a non-null input. This runs even
				// if the call throws, so Java-side edits still reach the managed array. For
				// example, if Java sets byte 0 of a 4-byte array, p0[0] holds that value
				// afterward.
				if (p0 != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_p0, p0);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				}
				// Keeps the managed array reachable until the copy-back finishes.
				global::System.GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.nep.security.interceptor']/class[@name='ADeviceInterceptor']/method[@name='onMagRead' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("onMagRead", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)I", "GetOnMagRead_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler")]
		public override unsafe int OnMagRead (string? p0, string? p1, string? p2)
		{
			// Each argument becomes its own local Java string, created before the call and
			// released in the finally block even if the call throws.
			const string __id = "onMagRead.(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)I";
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			IntPtr native_p1 = global::Android.Runtime.JNIEnv.NewString (p1);
			IntPtr native_p2 = global::Android.Runtime.JNIEnv.NewString (p2);
			try {
				var __args = stackalloc global::Java.Interop.JniArgumentValue [3];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_p1);
				__args [2] = new global::Java.Interop.JniArgumentValue (native_p2);
				var __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, __args);
				return __rm;
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p2);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.nep.security.interceptor']/class[@name='ADeviceInterceptor']/method[@name='onPiccCommand' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[global::Android.Runtime.Register ("onPiccCommand", "([B)I", "GetOnPiccCommand_arrayBHandler")]
		public override unsafe int OnPiccCommand (byte[]? p0)
		{
			// Same array round trip as OnIccCommand, but against onPiccCommand.
			const string __id = "onPiccCommand.([B)I";
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewArray (p0);
			try {
				var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
				var __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, __args);
				return __rm;
			} finally {
				if (p0 != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_p0, p0);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				}
				global::System.GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Shares the Java class name with the abstract type but registers the invoker type, so
		/// objects resolved through it are built as invokers.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/jalrera/nep/security/interceptor/ADeviceInterceptor", typeof (ADeviceInterceptorInvoker));
	}
}

namespace Com.Jalrera.Dal
{
	/// <java-name>
	///   com/jalrera/dal/IBase
	/// </java-name>
	[global::Android.Runtime.Register ("com/jalrera/dal/IBase", DoNotGenerateAcw=true)]
	internal partial class IBaseInvoker : global::Java.Lang.Object, global::Com.Jalrera.Dal.IBase {

		/// <summary>
		/// Describes the IBase Java interface for this invoker. Method calls go through the
		/// per-instance class_ref, not through this table's class.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/jalrera/dal/IBase", typeof (IBaseInvoker));

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			// Returns the per-instance class of the wrapped object rather than the interface, so
			// lookups run against the concrete Java class.
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a raw handle as IBase. Ownership of the handle follows the transfer value.
		/// </summary>
		public static IBase GetObject (nint handle, global::Android.Runtime.JniHandleOwnership transfer)
			=> global::Java.Lang.Object.GetObject<IBase> (handle, transfer)!;

		/// <summary>
		/// Frees the global class reference at most once; zeroing it makes a second Dispose skip
		/// the delete. The base dispose then releases the object handle.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				global::Android.Runtime.JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IBaseInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The class is taken from the actual instance, not from com/jalrera/dal/IBase. Method IDs
			// looked up on it therefore resolve to the concrete implementation.
			IntPtr local_ref = global::Android.Runtime.JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			// Promotes the class to a global reference so it outlives this constructor. The local
			// one is freed right after, since it is only valid during the current JNI call.
			this.class_ref = global::Android.Runtime.JNIEnv.NewGlobalRef (local_ref);
			global::Android.Runtime.JNIEnv.DeleteLocalRef (local_ref);
		}
#pragma warning disable 0169
		/// <summary>
		/// Lazily builds and caches the delegate Java uses to reach a managed BaseExInfo getter.
		/// </summary>
		static Delegate GetGetBaseExInfoHandler ()
		{
			if (cb_getBaseExInfo == null)
				cb_getBaseExInfo = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetBaseExInfo);
			return cb_getBaseExInfo;
		}

		/// <summary>
		/// Wraps the Java this without taking ownership and returns BaseExInfo as a new local
		/// reference for the caller.
		/// </summary>
		static IntPtr n_GetBaseExInfo (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalrera.Dal.IBase __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IBase> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.BaseExInfo);
		}
#pragma warning restore 0169
#pragma warning disable 0169
		/// <summary>
		/// Caches the delegate that routes Java baseReboot calls to the managed implementation.
		/// </summary>
		static Delegate GetBaseRebootHandler ()
		{
			if (cb_baseReboot == null)
				cb_baseReboot = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_BaseReboot);
			return cb_baseReboot;
		}

		/// <summary>
		/// BaseReboot returns nothing, so only the receiver is converted and no result is marshaled
		/// back.
		/// </summary>
		static void n_BaseReboot (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalrera.Dal.IBase __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IBase> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			__this.BaseReboot ();
		}
#pragma warning restore 0169

		IntPtr id_baseReboot;
#pragma warning disable 0169
		/// <summary>
		/// Caches the delegate that routes Java updateBaseFirmware calls to the managed
		/// implementation.
		/// </summary>
		static Delegate GetUpdateBaseFirmware_Ljava_lang_String_Handler ()
		{
			if (cb_updateBaseFirmware_Ljava_lang_String_ == null)
				cb_updateBaseFirmware_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_UpdateBaseFirmware_Ljava_lang_String_);
			return cb_updateBaseFirmware_Ljava_lang_String_;
		}

		/// <summary>
		/// Copies the Java string argument into a managed string, leaving the handle owned by Java,
		/// then forwards it to UpdateBaseFirmware.
		/// </summary>
		static void n_UpdateBaseFirmware_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Jalrera.Dal.IBase __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IBase> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			string? p0 = global::Android.Runtime.JNIEnv.GetString (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.UpdateBaseFirmware (p0);
		}
#pragma warning restore 0169

		IntPtr id_updateBaseFirmware_Ljava_lang_String_;

	}
}
