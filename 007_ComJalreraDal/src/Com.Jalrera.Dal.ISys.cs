/*
 * Bridges the Java interface ISys and managed code in both directions over JNI. Going from managed
 * code to Java, each public method looks up its Java method ID on first use and caches it in a
 * static field. It then turns its arguments into JValue slots, calls through JNIEnv on this
 * object's Handle, and converts any result back to a managed value. Going from Java to managed
 * code, each static n_ method takes the JNI environment and the Java this pointer and finds the
 * managed ISys for it. It unwraps the arguments and calls the matching interface method. Each
 * Get...Handler method builds that n_ callback's delegate once and caches it in a static field.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Com.Jalrera.Dal {

	internal partial class ISysInvoker : global::Java.Lang.Object, global::Com.Jalrera.Dal.ISys {
#pragma warning disable 0169
		/// <summary>
		/// Java-to-managed entry for readTUSN: resolves the managed ISys behind the Java object,
		/// calls ReadTUSN, and hands the string back to Java as a new JNI string reference.
		/// </summary>
		static IntPtr n_ReadTUSN (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer leaves the incoming handle owned by the JNI caller's frame, so the
			// wrapper lookup never deletes a reference that Java still controls.
			global::Com.Jalrera.Dal.ISys __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ISys> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// NewString makes a Java string from the managed result, and that reference becomes
			// the return value seen by Java.
			return JNIEnv.NewString (__this.ReadTUSN ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='ISys']/method[@name='readTUSN' and count(parameter)=0]"
		public string ReadTUSN ()
		{
			const string __id = "readTUSN.()Ljava/lang/String;";
			// Method IDs stay valid for the class, so the lookup runs only on the first call while
			// the cached field is still IntPtr.Zero; every later call skips GetMethodID.
			if (id_readTUSN == IntPtr.Zero)
				id_readTUSN = JNIEnv.GetMethodID (class_ref, "readTUSN", "()Ljava/lang/String;");
			// TransferLocalRef lets GetString take ownership of the local reference returned by
			// CallObjectMethod and release it once the text is read, so repeated calls do not pile
			// up local references.
			return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_readTUSN), JniHandleOwnership.TransferLocalRef);
		}

#pragma warning disable 0169
		/// <summary>
		/// Supplies the delegate that Java's reboot callback is bound to; the same pattern repeats
		/// for every Get...Handler in this class.
		/// </summary>
		static Delegate GetRebootHandler ()
		{
			// The delegate is created once and kept in a static field, so every request returns
			// the same instance and that instance stays referenced, and so not collected, while
			// native code may still hold a pointer to it.
			if (cb_reboot == null)
				cb_reboot = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Reboot);
			return cb_reboot;
		}

		/// <summary>
		/// Runs when Java calls reboot on an object whose implementation is managed; it only looks
		/// up the wrapper and forwards the call.
		/// </summary>
		static void n_Reboot (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalrera.Dal.ISys __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ISys> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Reboot ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='ISys']/method[@name='reboot' and count(parameter)=0]"
		public void Reboot ()
		{
			const string __id = "reboot.()V";
			if (id_reboot == IntPtr.Zero)
				id_reboot = JNIEnv.GetMethodID (class_ref, "reboot", "()V");
			// With no parameters to marshal, the overload without a JValue array is used, so no
			// stack buffer is needed.
			JNIEnv.CallVoidMethod  (Handle, id_reboot);
		}

#pragma warning disable 0169
		/// <summary>
		/// Uses the _JniMarshal_PPL_V shape: the environment and this pointers, one object
		/// reference, and no return value, matching n_RemoveRecentTasks_Ljava_util_List_.
		/// </summary>
		static Delegate GetRemoveRecentTasks_Ljava_util_List_Handler ()
		{
			if (cb_removeRecentTasks_Ljava_util_List_ == null)
				cb_removeRecentTasks_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_RemoveRecentTasks_Ljava_util_List_);
			return cb_removeRecentTasks_Ljava_util_List_;
		}

		static void n_RemoveRecentTasks_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Jalrera.Dal.ISys __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ISys> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Java list is wrapped as a JavaList<string> without taking ownership, so the
			// handle stays under the caller's control; changes the managed side makes through the
			// wrapper act on the Java list.
			var p0 = global::Android.Runtime.JavaList<string>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.RemoveRecentTasks (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='ISys']/method[@name='removeRecentTasks' and count(parameter)=1 and parameter[1][@type='java.util.List&lt;java.lang.String&gt;']]"
		public unsafe void RemoveRecentTasks (global::System.Collections.Generic.IList<string> p0)
		{
			const string __id = "removeRecentTasks.(Ljava/util/List;)V";
			if (id_removeRecentTasks_Ljava_util_List_ == IntPtr.Zero)
				id_removeRecentTasks_Ljava_util_List_ = JNIEnv.GetMethodID (class_ref, "removeRecentTasks", "(Ljava/util/List;)V");
			// The managed list is turned into a Java list held as a local reference, which must
			// outlive the call and is released right after it.
			IntPtr native_p0 = JavaList<string>.ToLocalJniHandle (p0);
			// stackalloc places the argument slot on the stack, so it lives only for this method;
			// one slot matches the one parameter in the signature "(Ljava/util/List;)V".
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			JNIEnv.CallVoidMethod  (Handle, id_removeRecentTasks_Ljava_util_List_, __args);
			// Deleting the local reference right after the call keeps the JNI local reference
			// table from filling up when this method is called many times in one native frame.
			JNIEnv.DeleteLocalRef (native_p0);
		}

#pragma warning disable 0169
		/// <summary>
		/// Same caching pattern for resetNetworkSettings, whose signature "()V" takes nothing and
		/// returns nothing.
		/// </summary>
		static Delegate GetResetNetworkSettingsHandler ()
		{
			if (cb_resetNetworkSettings == null)
				cb_resetNetworkSettings = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_ResetNetworkSettings);
			return cb_resetNetworkSettings;
		}

		static void n_ResetNetworkSettings (IntPtr jnienv, IntPtr native__this)
		{
			// Forwards to the managed implementation with no arguments to convert.
			global::Com.Jalrera.Dal.ISys __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ISys> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ResetNetworkSettings ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='ISys']/method[@name='resetNetworkSettings' and count(parameter)=0]"
		public void ResetNetworkSettings ()
		{
			const string __id = "resetNetworkSettings.()V";
			if (id_resetNetworkSettings == IntPtr.Zero)
				id_resetNetworkSettings = JNIEnv.GetMethodID (class_ref, "resetNetworkSettings", "()V");
			// Runs the Java method on the object behind Handle, using the ID cached above.
			JNIEnv.CallVoidMethod  (Handle, id_resetNetworkSettings);
		}

#pragma warning disable 0169
		/// <summary>
		/// The Obsolete attribute marks this callback path as deprecated, so managed code that
		/// calls this member directly gets a compiler warning; it does not change how the delegate
		/// is built or cached.
		/// </summary>
		[global::System.Obsolete (@"deprecated")]
		static Delegate GetResetStatusBarHandler ()
		{
			if (cb_resetStatusBar == null)
				cb_resetStatusBar = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_ResetStatusBar);
			return cb_resetStatusBar;
		}

		[global::System.Obsolete ("deprecated")]
		static void n_ResetStatusBar (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalrera.Dal.ISys __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ISys> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ResetStatusBar ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='ISys']/method[@name='resetStatusBar' and count(parameter)=0]"
		public void ResetStatusBar ()
		{
			const string __id = "resetStatusBar.()V";
			// Same lazy ID lookup as the other parameterless void methods, keyed by name
			// "resetStatusBar" and signature "()V".
			if (id_resetStatusBar == IntPtr.Zero)
				id_resetStatusBar = JNIEnv.GetMethodID (class_ref, "resetStatusBar", "()V");
			JNIEnv.CallVoidMethod  (Handle, id_resetStatusBar);
		}

#pragma warning disable 0169
		/// <summary>
		/// The PPZ_Z delegate shape matches n_Set24Hour_Z: environment pointer, this pointer, a
		/// bool argument and a bool return.
		/// </summary>
		static Delegate GetSet24Hour_ZHandler ()
		{
			if (cb_set24Hour_Z == null)
				cb_set24Hour_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_Z) n_Set24Hour_Z);
			return cb_set24Hour_Z;
		}

		/// <summary>
		/// The Java boolean arrives already converted to a managed bool, so only the this pointer
		/// needs a lookup before forwarding.
		/// </summary>
		static bool n_Set24Hour_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Jalrera.Dal.ISys __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ISys> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed bool result goes straight back to Java as the method's boolean return
			// value.
			return __this.Set24Hour (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='ISys']/method[@name='set24Hour' and count(parameter)=1 and parameter[1][@type='boolean']]"
		public unsafe bool Set24Hour (bool p0)
		{
			const string __id = "set24Hour.(Z)Z";
			// The signature "(Z)Z" means one boolean parameter and a boolean result, so the method
			// ID must be looked up with exactly that text or GetMethodID fails to find it.
			if (id_set24Hour_Z == IntPtr.Zero)
				id_set24Hour_Z = JNIEnv.GetMethodID (class_ref, "set24Hour", "(Z)Z");
			JValue* __args = stackalloc JValue [1];
			// A bool fits directly into a JValue, so no JNI reference is created and nothing needs
			// deleting afterwards.
			__args [0] = new JValue (p0);
			// CallBooleanMethod is used because the Java return type is boolean; calling it with
			// the void variant would drop the result.
			bool __rm = JNIEnv.CallBooleanMethod  (Handle, id_set24Hour_Z, __args);
			return __rm;
		}

#pragma warning disable 0169
		/// <summary>
		/// The PPZL_V shape matches n_SetAppSwitchListener_...: a bool and one object reference
		/// after the two pointers, with no return value.
		/// </summary>
		static Delegate GetSetAppSwitchListener_ZLcom_jalrera_dal_entity_IAppSwitchListener_Handler ()
		{
			if (cb_setAppSwitchListener_ZLcom_jalrera_dal_entity_IAppSwitchListener_ == null)
				cb_setAppSwitchListener_ZLcom_jalrera_dal_entity_IAppSwitchListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZL_V) n_SetAppSwitchListener_ZLcom_jalrera_dal_entity_IAppSwitchListener_);
			return cb_setAppSwitchListener_ZLcom_jalrera_dal_entity_IAppSwitchListener_;
		}

		static void n_SetAppSwitchListener_ZLcom_jalrera_dal_entity_IAppSwitchListener_ (IntPtr jnienv, IntPtr native__this, bool p0, IntPtr native_p1)
		{
			global::Com.Jalrera.Dal.ISys __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ISys> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The listener handle is resolved to its managed IAppSwitchListener wrapper without
			// taking ownership, so Java keeps control of that reference.
			global::Com.Jalrera.Dal.Entity.IAppSwitchListener p1 = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.IAppSwitchListener> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.SetAppSwitchListener (p0, p1);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='ISys']/method[@name='setAppSwitchListener' and count(parameter)=2 and parameter[1][@type='boolean'] and parameter[2][@type='com.jalrera.dal.entity.IAppSwitchListener']]"
		public unsafe void SetAppSwitchListener (bool p0, global::Com.Jalrera.Dal.Entity.IAppSwitchListener p1)
		{
			const string __id = "setAppSwitchListener.(ZLcom/jalrera/dal/entity/IAppSwitchListener;)V";
			// The signature "(ZLcom/jalrera/dal/entity/IAppSwitchListener;)V" lists a boolean
			// followed by a listener object and a void return, matching the two JValue slots
			// below.
			if (id_setAppSwitchListener_ZLcom_jalrera_dal_entity_IAppSwitchListener_ == IntPtr.Zero)
				id_setAppSwitchListener_ZLcom_jalrera_dal_entity_IAppSwitchListener_ = JNIEnv.GetMethodID (class_ref, "setAppSwitchListener", "(ZLcom/jalrera/dal/entity/IAppSwitchListener;)V");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			// A null listener is passed as IntPtr.Zero, which Java receives as null; otherwise the
			// listener's own Handle is passed, and no extra local reference is made.
			__args [1] = new JValue (p1 == null ? IntPtr.Zero : p1.Handle);
			// Slot order must follow the signature: the flag goes in slot 0 and the listener in
			// slot 1.
			JNIEnv.CallVoidMethod  (Handle, id_setAppSwitchListener_ZLcom_jalrera_dal_entity_IAppSwitchListener_, __args);
		}

#pragma warning disable 0169
		/// <summary>
		/// The PPLLL_V shape carries three object references (two byte arrays and the caller
		/// object) after the two pointers, with no return value.
		/// </summary>
		static Delegate GetSetAppsWhitelist_arrayBarrayBLcom_jalrera_dal_entity_ASCaller_Handler ()
		{
			if (cb_setAppsWhitelist_arrayBarrayBLcom_jalrera_dal_entity_ASCaller_ == null)
				cb_setAppsWhitelist_arrayBarrayBLcom_jalrera_dal_entity_ASCaller_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_SetAppsWhitelist_arrayBarrayBLcom_jalrera_dal_entity_ASCaller_);
			return cb_setAppsWhitelist_arrayBarrayBLcom_jalrera_dal_entity_ASCaller_;
		}

		static void n_SetAppsWhitelist_arrayBarrayBLcom_jalrera_dal_entity_ASCaller_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			global::Com.Jalrera.Dal.ISys __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ISys> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// GetArray reads the Java byte array into a new managed byte[], so the managed
			// implementation works on a copy rather than on Java's storage.
			byte[] p0 = (byte[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
			byte[] p1 = (byte[]) JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (byte));
			// The ASCaller handle is resolved to its managed wrapper without taking ownership.
			global::Com.Jalrera.Dal.Entity.ASCaller p2 = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.ASCaller> (native_p2, JniHandleOwnership.DoNotTransfer);
			__this.SetAppsWhitelist (p0, p1, p2);
			// After the managed call, each non-null array is copied back into its Java array, so
			// changes the implementation made to the bytes reach the Java caller; a null array has
			// no Java array to write into.
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
			if (p1 != null)
				JNIEnv.CopyArray (p1, native_p1);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='ISys']/method[@name='setAppsWhitelist' and count(parameter)=3 and parameter[1][@type='byte[]'] and parameter[2][@type='byte[]'] and parameter[3][@type='com.jalrera.dal.entity.ASCaller']]"
		public unsafe void SetAppsWhitelist (byte[] p0, byte[] p1, global::Com.Jalrera.Dal.Entity.ASCaller p2)
		{
			// The signature "([B[BLcom/jalrera/dal/entity/ASCaller;)V" takes two byte arrays and
			// an ASCaller object and returns nothing.
			const string __id = "setAppsWhitelist.([B[BLcom/jalrera/dal/entity/ASCaller;)V";
			if (id_setAppsWhitelist_arrayBarrayBLcom_jalrera_dal_entity_ASCaller_ == IntPtr.Zero)
				id_setAppsWhitelist_arrayBarrayBLcom_jalrera_dal_entity_ASCaller_ = JNIEnv.GetMethodID (class_ref, "setAppsWhitelist", "([B[BLcom/jalrera/dal/entity/ASCaller;)V");
			// NewArray builds a Java byte array from each managed array, and each becomes a local
			// reference that is copied back and freed after the call.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			IntPtr native_p1 = JNIEnv.NewArray (p1);
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (native_p1);
			// The cast to Java.Lang.Object exposes the Handle of the ASCaller argument; a null
			// argument becomes IntPtr.Zero, so Java gets null.
			__args [2] = new JValue (p2 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
			JNIEnv.CallVoidMethod  (Handle, id_setAppsWhitelist_arrayBarrayBLcom_jalrera_dal_entity_ASCaller_, __args);
			// The Java side may have written into the arrays, so their contents are copied back
			// into the managed arrays before the local references are deleted; with p0 = {1, 2},
			// if Java sets index 0 to 9, p0 is {9, 2} on return.
			if (p0 != null) {
				JNIEnv.CopyArray (native_p0, p0);
				JNIEnv.DeleteLocalRef (native_p0);
			}
			if (p1 != null) {
				JNIEnv.CopyArray (native_p1, p1);
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Same PPZ_Z shape as set24Hour: a bool in and a bool back.
		/// </summary>
		static Delegate GetSetAutomaticRotation_ZHandler ()
		{
			if (cb_setAutomaticRotation_Z == null)
				cb_setAutomaticRotation_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_Z) n_SetAutomaticRotation_Z);
			return cb_setAutomaticRotation_Z;
		}

		static bool n_SetAutomaticRotation_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Jalrera.Dal.ISys __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ISys> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the managed implementation's bool unchanged as Java's boolean result.
			return __this.SetAutomaticRotation (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='ISys']/method[@name='setAutomaticRotation' and count(parameter)=1 and parameter[1][@type='boolean']]"
		public unsafe bool SetAutomaticRotation (bool p0)
		{
			const string __id = "setAutomaticRotation.(Z)Z";
			// The signature "(Z)Z" is looked up once and reused for every later call.
			if (id_setAutomaticRotation_Z == IntPtr.Zero)
				id_setAutomaticRotation_Z = JNIEnv.GetMethodID (class_ref, "setAutomaticRotation", "(Z)Z");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			bool __rm = JNIEnv.CallBooleanMethod  (Handle, id_setAutomaticRotation_Z, __args);
			return __rm;
		}

#pragma warning disable 0169
		/// <summary>
		/// The PPL_V shape carries one object reference, here a Java string, and returns nothing.
		/// </summary>
		static Delegate GetSetBootAnimation_Ljava_lang_String_Handler ()
		{
			if (cb_setBootAnimation_Ljava_lang_String_ == null)
				cb_setBootAnimation_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetBootAnimation_Ljava_lang_String_);
			return cb_setBootAnimation_Ljava_lang_String_;
		}

		static void n_SetBootAnimation_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Jalrera.Dal.ISys __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ISys> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// GetString reads the Java string into a managed string without freeing the caller's
			// reference.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetBootAnimation (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='ISys']/method[@name='setBootAnimation' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		public unsafe void SetBootAnimation (string p0)
		{
			const string __id = "setBootAnimation.(Ljava/lang/String;)V";
			// The signature "(Ljava/lang/String;)V" takes a single String and returns nothing.
			if (id_setBootAnimation_Ljava_lang_String_ == IntPtr.Zero)
				id_setBootAnimation_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setBootAnimation", "(Ljava/lang/String;)V");
			// The managed string is copied into a new Java string held as a local reference for
			// the duration of the call.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			JNIEnv.CallVoidMethod  (Handle, id_setBootAnimation_Ljava_lang_String_, __args);
			// The local string reference is released once Java has returned, since nothing on the
			// managed side keeps it.
			JNIEnv.DeleteLocalRef (native_p0);
		}

#pragma warning disable 0169
		/// <summary>
		/// Same single-string callback pattern as setBootAnimation, bound to setBootLogo.
		/// </summary>
		static Delegate GetSetBootLogo_Ljava_lang_String_Handler ()
		{
			if (cb_setBootLogo_Ljava_lang_String_ == null)
				cb_setBootLogo_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetBootLogo_Ljava_lang_String_);
			return cb_setBootLogo_Ljava_lang_String_;
		}

		static void n_SetBootLogo_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Jalrera.Dal.ISys __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ISys> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The string is unwrapped without taking ownership before being forwarded.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetBootLogo (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='ISys']/method[@name='setBootLogo' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		public unsafe void SetBootLogo (string p0)
		{
			const string __id = "setBootLogo.(Ljava/lang/String;)V";
			if (id_setBootLogo_Ljava_lang_String_ == IntPtr.Zero)
				id_setBootLogo_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setBootLogo", "(Ljava/lang/String;)V");
			// Creates the Java string that is passed in the single argument slot and deleted after
			// the call.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			JNIEnv.CallVoidMethod  (Handle, id_setBootLogo_Ljava_lang_String_, __args);
			// Deleting here keeps one local reference per call from building up in the current JNI
			// frame.
			JNIEnv.DeleteLocalRef (native_p0);
		}

#pragma warning disable 0169
		/// <summary>
		/// Uses PPZ_V rather than PPZ_Z because setBrightnessMode returns void; the delegate shape
		/// must match n_SetBrightnessMode_Z exactly.
		/// </summary>
		static Delegate GetSetBrightnessMode_ZHandler ()
		{
			if (cb_setBrightnessMode_Z == null)
				cb_setBrightnessMode_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetBrightnessMode_Z);
			return cb_setBrightnessMode_Z;
		}

		static void n_SetBrightnessMode_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Jalrera.Dal.ISys __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ISys> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetBrightnessMode (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='ISys']/method[@name='setBrightnessMode' and count(parameter)=1 and parameter[1][@type='boolean']]"
		public unsafe void SetBrightnessMode (bool p0)
		{
			const string __id = "setBrightnessMode.(Z)V";
			// The signature "(Z)V" takes a boolean and returns nothing, so CallVoidMethod is used
			// below.
			if (id_setBrightnessMode_Z == IntPtr.Zero)
				id_setBrightnessMode_Z = JNIEnv.GetMethodID (class_ref, "setBrightnessMode", "(Z)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod  (Handle, id_setBrightnessMode_Z, __args);
		}

#pragma warning disable 0169
		/// <summary>
		/// Same boolean-in, void-out callback shape as setBrightnessMode.
		/// </summary>
		static Delegate GetSetChargeLimit_ZHandler ()
		{
			if (cb_setChargeLimit_Z == null)
				cb_setChargeLimit_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetChargeLimit_Z);
			return cb_setChargeLimit_Z;
		}

		static void n_SetChargeLimit_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Jalrera.Dal.ISys __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ISys> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetChargeLimit (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='ISys']/method[@name='setChargeLimit' and count(parameter)=1 and parameter[1][@type='boolean']]"
		public unsafe void SetChargeLimit (bool p0)
		{
			const string __id = "setChargeLimit.(Z)V";
			// Looks up "setChargeLimit" with signature "(Z)V" on first use only.
			if (id_setChargeLimit_Z == IntPtr.Zero)
				id_setChargeLimit_Z = JNIEnv.GetMethodID (class_ref, "setChargeLimit", "(Z)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// The boolean is passed in the single slot and nothing is returned.
			JNIEnv.CallVoidMethod  (Handle, id_setChargeLimit_Z, __args);
		}

#pragma warning disable 0169
		/// <summary>
		/// Boolean-in, void-out shape again, bound to setDefaultLauncher.
		/// </summary>
		static Delegate GetSetDefaultLauncher_ZHandler ()
		{
			if (cb_setDefaultLauncher_Z == null)
				cb_setDefaultLauncher_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetDefaultLauncher_Z);
			return cb_setDefaultLauncher_Z;
		}

		static void n_SetDefaultLauncher_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Jalrera.Dal.ISys __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ISys> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetDefaultLauncher (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='ISys']/method[@name='setDefaultLauncher' and count(parameter)=1 and parameter[1][@type='boolean']]"
		public unsafe void SetDefaultLauncher (bool p0)
		{
			const string __id = "setDefaultLauncher.(Z)V";
			// Same one-time ID lookup, keyed by the name and signature "(Z)V".
			if (id_setDefaultLauncher_Z == IntPtr.Zero)
				id_setDefaultLauncher_Z = JNIEnv.GetMethodID (class_ref, "setDefaultLauncher", "(Z)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod  (Handle, id_setDefaultLauncher_Z, __args);
		}

#pragma warning disable 0169
		/// <summary>
		/// The PPI_V shape takes an int after the two pointers and returns nothing, matching
		/// n_SetDisplaySize_I.
		/// </summary>
		static Delegate GetSetDisplaySize_IHandler ()
		{
			if (cb_setDisplaySize_I == null)
				cb_setDisplaySize_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetDisplaySize_I);
			return cb_setDisplaySize_I;
		}

		/// <summary>
		/// A Java int arrives as a managed int with no conversion, so the value is forwarded
		/// unchanged.
		/// </summary>
		static void n_SetDisplaySize_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Jalrera.Dal.ISys __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ISys> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetDisplaySize (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='ISys']/method[@name='setDisplaySize' and count(parameter)=1 and parameter[1][@type='int']]"
		public unsafe void SetDisplaySize (int p0)
		{
			const string __id = "setDisplaySize.(I)V";
			// The signature "(I)V" means one int parameter and a void return.
			if (id_setDisplaySize_I == IntPtr.Zero)
				id_setDisplaySize_I = JNIEnv.GetMethodID (class_ref, "setDisplaySize", "(I)V");
			JValue* __args = stackalloc JValue [1];
			// The int fits directly in the JValue, so, as with booleans, no JNI reference is
			// created or freed.
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod  (Handle, id_setDisplaySize_I, __args);
		}

#pragma warning disable 0169
		/// <summary>
		/// The PPLI_Z shape takes a string reference and an int and returns a bool, matching
		/// n_SetEcmStaticIP_Ljava_lang_String_I.
		/// </summary>
		static Delegate GetSetEcmStaticIP_Ljava_lang_String_IHandler ()
		{
			if (cb_setEcmStaticIP_Ljava_lang_String_I == null)
				cb_setEcmStaticIP_Ljava_lang_String_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_Z) n_SetEcmStaticIP_Ljava_lang_String_I);
			return cb_setEcmStaticIP_Ljava_lang_String_I;
		}

		static bool n_SetEcmStaticIP_Ljava_lang_String_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			global::Com.Jalrera.Dal.ISys __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ISys> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Only the string needs unwrapping; the int p1 is already a managed value.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			return __this.SetEcmStaticIP (p0, p1);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='ISys']/method[@name='setEcmStaticIP' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int']]"
		public unsafe bool SetEcmStaticIP (string p0, int p1)
		{
			const string __id = "setEcmStaticIP.(Ljava/lang/String;I)Z";
			// The signature "(Ljava/lang/String;I)Z" lists a String and an int and a boolean
			// result, which sets the slot order: string in slot 0, int in slot 1.
			if (id_setEcmStaticIP_Ljava_lang_String_I == IntPtr.Zero)
				id_setEcmStaticIP_Ljava_lang_String_I = JNIEnv.GetMethodID (class_ref, "setEcmStaticIP", "(Ljava/lang/String;I)Z");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (p1);
			// The result is stored before the cleanup below so the string reference can be deleted
			// without losing the return value.
			bool __rm = JNIEnv.CallBooleanMethod  (Handle, id_setEcmStaticIP_Ljava_lang_String_I, __args);
			// The Java string is freed before returning; only the bool result leaves the method.
			JNIEnv.DeleteLocalRef (native_p0);
			return __rm;
		}

#pragma warning disable 0169
		/// <summary>
		/// Int-in, void-out callback shape, bound to setFontScale.
		/// </summary>
		static Delegate GetSetFontScale_IHandler ()
		{
			if (cb_setFontScale_I == null)
				cb_setFontScale_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetFontScale_I);
			return cb_setFontScale_I;
		}

		static void n_SetFontScale_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Jalrera.Dal.ISys __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ISys> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetFontScale (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='ISys']/method[@name='setFontScale' and count(parameter)=1 and parameter[1][@type='int']]"
		public unsafe void SetFontScale (int p0)
		{
			const string __id = "setFontScale.(I)V";
			// Looks up "setFontScale" with signature "(I)V" on the first call only.
			if (id_setFontScale_I == IntPtr.Zero)
				id_setFontScale_I = JNIEnv.GetMethodID (class_ref, "setFontScale", "(I)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod  (Handle, id_setFontScale_I, __args);
		}

#pragma warning disable 0169
		/// <summary>
		/// Boolean-in, void-out callback shape, bound to setInfoCollect.
		/// </summary>
		static Delegate GetSetInfoCollect_ZHandler ()
		{
			if (cb_setInfoCollect_Z == null)
				cb_setInfoCollect_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetInfoCollect_Z);
			return cb_setInfoCollect_Z;
		}

		static void n_SetInfoCollect_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Jalrera.Dal.ISys __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ISys> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetInfoCollect (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='ISys']/method[@name='setInfoCollect' and count(parameter)=1 and parameter[1][@type='boolean']]"
		public unsafe void SetInfoCollect (bool p0)
		{
			const string __id = "setInfoCollect.(Z)V";
			// Cached lookup of "setInfoCollect" with signature "(Z)V".
			if (id_setInfoCollect_Z == IntPtr.Zero)
				id_setInfoCollect_Z = JNIEnv.GetMethodID (class_ref, "setInfoCollect", "(Z)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod  (Handle, id_setInfoCollect_Z, __args);
		}

#pragma warning disable 0169
		/// <summary>
		/// The PPLLZ_V shape carries two string references and a bool, with no return value.
		/// </summary>
		static Delegate GetSetLauncher_Ljava_lang_String_Ljava_lang_String_ZHandler ()
		{
			if (cb_setLauncher_Ljava_lang_String_Ljava_lang_String_Z == null)
				cb_setLauncher_Ljava_lang_String_Ljava_lang_String_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLZ_V) n_SetLauncher_Ljava_lang_String_Ljava_lang_String_Z);
			return cb_setLauncher_Ljava_lang_String_Ljava_lang_String_Z;
		}

		static void n_SetLauncher_Ljava_lang_String_Ljava_lang_String_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, bool p2)
		{
			global::Com.Jalrera.Dal.ISys __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ISys> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Both strings are read into managed strings without taking ownership, and then
			// forwarded in the same order with the flag.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.SetLauncher (p0, p1, p2);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='ISys']/method[@name='setLauncher' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='boolean']]"
		public unsafe void SetLauncher (string p0, string p1, bool p2)
		{
			const string __id = "setLauncher.(Ljava/lang/String;Ljava/lang/String;Z)V";
			// The signature "(Ljava/lang/String;Ljava/lang/String;Z)V" fixes the order: the first
			// string, then the second string, then the boolean.
			if (id_setLauncher_Ljava_lang_String_Ljava_lang_String_Z == IntPtr.Zero)
				id_setLauncher_Ljava_lang_String_Ljava_lang_String_Z = JNIEnv.GetMethodID (class_ref, "setLauncher", "(Ljava/lang/String;Ljava/lang/String;Z)V");
			// Each managed string gets its own Java string local reference, and both are deleted
			// after the call.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (native_p1);
			// The flag goes directly into the third slot; no reference is involved.
			__args [2] = new JValue (p2);
			JNIEnv.CallVoidMethod  (Handle, id_setLauncher_Ljava_lang_String_Ljava_lang_String_Z, __args);
			// Both local string references are released once Java returns, one for each NewString
			// above.
			JNIEnv.DeleteLocalRef (native_p0);
			JNIEnv.DeleteLocalRef (native_p1);
		}

#pragma warning disable 0169
		/// <summary>
		/// Boolean-in, void-out callback shape, bound to setLoadRecentTasks.
		/// </summary>
		static Delegate GetSetLoadRecentTasks_ZHandler ()
		{
			if (cb_setLoadRecentTasks_Z == null)
				cb_setLoadRecentTasks_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetLoadRecentTasks_Z);
			return cb_setLoadRecentTasks_Z;
		}

		static void n_SetLoadRecentTasks_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Jalrera.Dal.ISys __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ISys> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetLoadRecentTasks (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='ISys']/method[@name='setLoadRecentTasks' and count(parameter)=1 and parameter[1][@type='boolean']]"
		public unsafe void SetLoadRecentTasks (bool p0)
		{
			const string __id = "setLoadRecentTasks.(Z)V";
			// Cached lookup of "setLoadRecentTasks" with signature "(Z)V".
			if (id_setLoadRecentTasks_Z == IntPtr.Zero)
				id_setLoadRecentTasks_Z = JNIEnv.GetMethodID (class_ref, "setLoadRecentTasks", "(Z)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod  (Handle, id_setLoadRecentTasks_Z, __args);
		}

#pragma warning disable 0169
		/// <summary>
		/// The PPI_Z shape takes an int and returns a bool, matching n_SetLocationMode_I.
		/// </summary>
		static Delegate GetSetLocationMode_IHandler ()
		{
			if (cb_setLocationMode_I == null)
				cb_setLocationMode_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_Z) n_SetLocationMode_I);
			return cb_setLocationMode_I;
		}

		static bool n_SetLocationMode_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Jalrera.Dal.ISys __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ISys> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.SetLocationMode (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='ISys']/method[@name='setLocationMode' and count(parameter)=1 and parameter[1][@type='int']]"
		public unsafe bool SetLocationMode (int p0)
		{
			const string __id = "setLocationMode.(I)Z";
			// The signature "(I)Z" means an int argument and a boolean result, so
			// CallBooleanMethod is used.
			if (id_setLocationMode_I == IntPtr.Zero)
				id_setLocationMode_I = JNIEnv.GetMethodID (class_ref, "setLocationMode", "(I)Z");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// The Java boolean comes back as the managed return value with no further processing.
			bool __rm = JNIEnv.CallBooleanMethod  (Handle, id_setLocationMode_I, __args);
			return __rm;
		}

#pragma warning disable 0169
		/// <summary>
		/// The PPL_Z shape takes one object reference, an NtpServerParam, and returns a bool.
		/// </summary>
		static Delegate GetSetNTPServerParam_Lcom_jalrera_dal_entity_NtpServerParam_Handler ()
		{
			if (cb_setNTPServerParam_Lcom_jalrera_dal_entity_NtpServerParam_ == null)
				cb_setNTPServerParam_Lcom_jalrera_dal_entity_NtpServerParam_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_SetNTPServerParam_Lcom_jalrera_dal_entity_NtpServerParam_);
			return cb_setNTPServerParam_Lcom_jalrera_dal_entity_NtpServerParam_;
		}

		static bool n_SetNTPServerParam_Lcom_jalrera_dal_entity_NtpServerParam_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Jalrera.Dal.ISys __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ISys> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The NtpServerParam handle is resolved to its managed wrapper without taking
			// ownership, so the caller's reference is left alone.
			global::Com.Jalrera.Dal.Entity.NtpServerParam p0 = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.NtpServerParam> (native_p0, JniHandleOwnership.DoNotTransfer);
			return __this.SetNTPServerParam (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='ISys']/method[@name='setNTPServerParam' and count(parameter)=1 and parameter[1][@type='com.jalrera.dal.entity.NtpServerParam']]"
		public unsafe bool SetNTPServerParam (global::Com.Jalrera.Dal.Entity.NtpServerParam p0)
		{
			const string __id = "setNTPServerParam.(Lcom/jalrera/dal/entity/NtpServerParam;)Z";
			// The signature "(Lcom/jalrera/dal/entity/NtpServerParam;)Z" takes that object and
			// returns a boolean.
			if (id_setNTPServerParam_Lcom_jalrera_dal_entity_NtpServerParam_ == IntPtr.Zero)
				id_setNTPServerParam_Lcom_jalrera_dal_entity_NtpServerParam_ = JNIEnv.GetMethodID (class_ref, "setNTPServerParam", "(Lcom/jalrera/dal/entity/NtpServerParam;)Z");
			JValue* __args = stackalloc JValue [1];
			// The cast to Java.Lang.Object exposes the Handle, and a null argument becomes
			// IntPtr.Zero, which Java receives as null; the existing handle is passed directly, so
			// no local reference needs deleting afterwards.
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			bool __rm = JNIEnv.CallBooleanMethod  (Handle, id_setNTPServerParam_Lcom_jalrera_dal_entity_NtpServerParam_, __args);
			return __rm;
		}

	}
}
