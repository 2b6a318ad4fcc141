/*
 * Binds a Java interface that offers an info getter, a reboot call and a firmware update taking
 * one string. IBaseInvoker sends C# calls to the Java object through JNI. Each member looks up its
 * method ID against class_ref on first use, caches it, and then calls through Handle.
 * java_class_ref is found once for the type and is what Validate checks handles against.
 */
using System;
using Android.Runtime;
using Com.Jalrera.Dal;
using Com.Jalrera.Dal.Entity;
using Java.Interop;


namespace Com.Jalrera.Dal
{
	/// <summary>
	/// Binds the Java interface com/jalrera/dal/IBase. Java objects returned as IBase are wrapped in
	/// IBaseInvoker, which the third Register argument names.
	/// </summary>
	[Register ("com/jalrera/dal/IBase", "", "Com.Jalrera.Dal.IBaseInvoker")]
	public interface IBase : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable {
		global::Com.Jalrera.Dal.Entity.BaseExInfo BaseExInfo {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IBase']/method[@name='getBaseExInfo' and count(parameter)=0]"
			[Register ("getBaseExInfo", "()Lcom/jalrera/dal/entity/BaseExInfo;", "GetGetBaseExInfoHandler:Com.Jalrera.Dal.IBaseInvoker, ZenbeNia.Droid.JalreraBindings")]
			get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IBase']/method[@name='baseReboot' and count(parameter)=0]"
		[Register ("baseReboot", "()V", "GetBaseRebootHandler:Com.Jalrera.Dal.IBaseInvoker, ZenbeNia.Droid.JalreraBindings")]
		void BaseReboot ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IBase']/method[@name='updateBaseFirmware' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("updateBaseFirmware", "(Ljava/lang/String;)V", "GetUpdateBaseFirmware_Ljava_lang_String_Handler:Com.Jalrera.Dal.IBaseInvoker, ZenbeNia.Droid.JalreraBindings")]
		void UpdateBaseFirmware (string? p0);

	}

	internal partial class IBaseInvoker : global::Java.Lang.Object, IBase {

		/// <summary>
		/// Static, so the lookup runs once for the type, before any instance exists.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("com/jalrera/dal/IBase", typeof (IBaseInvoker));

		/// <summary>
		/// Method IDs in this class are resolved against this reference, not against
		/// java_class_ref.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Throws InvalidCastException, naming the object's actual Java class, when the handle does
		/// not implement the interface. Otherwise it returns the handle unchanged so it can sit
		/// inline in an argument list.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
				               JNIEnv.GetClassNameFromInstance (handle), "com.jalrera.dal.IBase"));
			return handle;
		}

		static Delegate? cb_getBaseExInfo;
#pragma warning disable 0169
#pragma warning restore 0169

		IntPtr id_getBaseExInfo;
		public BaseExInfo BaseExInfo {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IBase']/method[@name='getBaseExInfo' and count(parameter)=0]"
			[Register ("getBaseExInfo", "()Lcom/jalrera/dal/entity/BaseExInfo;", "GetGetBaseExInfoHandler:Com.Jalrera.Dal.IBaseInvoker, ZenbeNia.Droid.JalreraBindings")]
			get {
				// A zero ID means it has not been looked up yet; after the first get, this
				// instance reuses its cached ID.
				if (id_getBaseExInfo == IntPtr.Zero)
					id_getBaseExInfo = JNIEnv.GetMethodID (class_ref, "getBaseExInfo", "()Lcom/jalrera/dal/entity/BaseExInfo;");
				// TransferLocalRef lets the BaseExInfo wrapper take over, and later release, the
				// local reference from CallObjectMethod. The ! asserts a non-null result to the
				// compiler only.
				return global::Java.Lang.Object.GetObject<Com.Jalrera.Dal.Entity.BaseExInfo> (JNIEnv.CallObjectMethod (Handle, id_getBaseExInfo), JniHandleOwnership.TransferLocalRef)!;
			}
		}

		static Delegate? cb_baseReboot;
#pragma warning disable 0169
#pragma warning restore 0169
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IBase']/method[@name='baseReboot' and count(parameter)=0]"
		[Register ("baseReboot", "()V", "GetBaseRebootHandler:Com.Jalrera.Dal.IBaseInvoker, ZenbeNia.Droid.JalreraBindings")]
		public unsafe void BaseReboot ()
		{
			if (id_baseReboot == IntPtr.Zero)
				id_baseReboot = JNIEnv.GetMethodID (class_ref, "baseReboot", "()V");
			JNIEnv.CallVoidMethod (Handle, id_baseReboot);
		}

		static Delegate? cb_updateBaseFirmware_Ljava_lang_String_;
#pragma warning disable 0169
#pragma warning restore 0169
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IBase']/method[@name='updateBaseFirmware' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("updateBaseFirmware", "(Ljava/lang/String;)V", "GetUpdateBaseFirmware_Ljava_lang_String_Handler:Com.Jalrera.Dal.IBaseInvoker, ZenbeNia.Droid.JalreraBindings")]
		public unsafe void UpdateBaseFirmware (string? p0)
		{
			if (id_updateBaseFirmware_Ljava_lang_String_ == IntPtr.Zero)
				id_updateBaseFirmware_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "updateBaseFirmware", "(Ljava/lang/String;)V");
			// NewString makes a Java string local reference that must live through the call and is
			// deleted right after it. One stack-allocated JValue slot holds it because the Java
			// method takes a single argument.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			JNIEnv.CallVoidMethod (Handle, id_updateBaseFirmware_Ljava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
		}

	}
}
