/*
 * Lets managed code call methods on a Java object through JNI, and lets Java call back into a
 * managed ISys implementation, with one pair of paths per method. Outbound, each public method
 * looks up its JNI method ID on first use and stores it in a per-instance field. It then packs its
 * arguments into a stack-allocated JValue array, turns strings and maps into local JNI references
 * that it deletes after the call, and invokes the method on Handle. Inbound, each n_ method
 * rebuilds managed values from raw JNI pointers without taking ownership and forwards to the ISys
 * method of the same name. Its Get…Handler wraps the n_ method in a delegate once and caches it in
 * a static field.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Jalrera.Dal {
	internal partial class ISysInvoker : global::Java.Lang.Object, global::Com.Jalrera.Dal.ISys {
		/// <summary>
		/// Takes no arguments, so no JValue array is built. The descriptor "()V" means no
		/// parameters and a void return.
		/// </summary>
		public void Beep ()
		{
			// IntPtr.Zero marks an ID not looked up yet, so the lookup against class_ref runs only
			// on the first call per instance. Later calls reuse the stored ID.
			if (id_beep == IntPtr.Zero)
				id_beep = JNIEnv.GetMethodID (class_ref, "beep", "()V");
			// Handle is the Java object this wrapper stands for. Every outbound call in this class
			// is made on it.
			JNIEnv.CallVoidMethod (Handle, id_beep);
		}

		/// <summary>
		/// Static, so one delegate is shared by every instance. It stays null until its Get…Handler
		/// first runs.
		/// </summary>
		static Delegate cb_beep_Lcom_jalrera_dal_entity_EBeepMode_I;
#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate on the first request and returns the cached one afterwards, so
		/// repeated requests do not create new wrappers.
		/// </summary>
		static Delegate GetBeep_Lcom_jalrera_dal_entity_EBeepMode_IHandler ()
		{
			if (cb_beep_Lcom_jalrera_dal_entity_EBeepMode_I == null)
				cb_beep_Lcom_jalrera_dal_entity_EBeepMode_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_Z) n_Beep_Lcom_jalrera_dal_entity_EBeepMode_I);
			return cb_beep_Lcom_jalrera_dal_entity_EBeepMode_I;
		}

		/// <summary>
		/// Entry point for calls arriving from Java. It receives raw JNI pointers, converts them,
		/// and returns the managed result as a JNI boolean.
		/// </summary>
		static bool n_Beep_Lcom_jalrera_dal_entity_EBeepMode_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			// DoNotTransfer means the caller keeps ownership of the incoming reference, so
			// wrapping it must not delete it. The ! only silences nullability analysis; no null
			// check happens here.
			global::Com.Jalrera.Dal.ISys __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ISys> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Stays nullable, because a null reference from Java yields a null p0 and is passed on
			// as is.
			global::Com.Jalrera.Dal.Entity.EBeepMode? p0 = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EBeepMode> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Forwards to whatever ISys implementation the Java object maps to. The result goes
			// back to Java unchanged.
			bool __ret = __this.Beep (p0, p1);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Kept separate from id_beep because the same Java name "beep" is bound three times with
		/// different descriptors. Each overload must cache its own ID.
		/// </summary>
		IntPtr id_beep_Lcom_jalrera_dal_entity_EBeepMode_I;
		public unsafe bool Beep (global::Com.Jalrera.Dal.Entity.EBeepMode? p0, int p1)
		{
			if (id_beep_Lcom_jalrera_dal_entity_EBeepMode_I == IntPtr.Zero)
				id_beep_Lcom_jalrera_dal_entity_EBeepMode_I = JNIEnv.GetMethodID (class_ref, "beep", "(Lcom/jalrera/dal/entity/EBeepMode;I)Z");
			// Two slots, one per Java parameter, in declaration order. The buffer lives only for
			// this call and needs no cleanup.
			JValue* __args = stackalloc JValue [2];
			// Passes the wrapper's existing Handle without creating a new reference, so there is
			// nothing to delete afterwards. A null p0 becomes IntPtr.Zero, which Java receives as
			// null.
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JValue (p1);
			// The boolean returned by Java becomes this method's result.
			var __rm = JNIEnv.CallBooleanMethod (Handle, id_beep_Lcom_jalrera_dal_entity_EBeepMode_I, __args);
			return __rm;
		}

		static Delegate cb_beep_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetBeep_Ljava_lang_String_Handler ()
		{
			if (cb_beep_Ljava_lang_String_ == null)
				cb_beep_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_I) n_Beep_Ljava_lang_String_);
			return cb_beep_Ljava_lang_String_;
		}

		/// <summary>
		/// Returns an int to Java, matching the "(Ljava/lang/String;)I" overload.
		/// </summary>
		static int n_Beep_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Jalrera.Dal.ISys __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ISys> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Copies the Java string into a managed string. The ! does not guarantee non-null; a
			// null Java string is not checked here.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
			int __ret = __this.Beep (p0);
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_beep_Ljava_lang_String_;
		public unsafe int Beep (string p0)
		{
			if (id_beep_Ljava_lang_String_ == IntPtr.Zero)
				id_beep_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "beep", "(Ljava/lang/String;)I");
			// NewString creates a Java copy of p0 held by a local reference. Unlike an object
			// wrapper, this reference is new and owned by this method.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			var __rm = JNIEnv.CallIntMethod (Handle, id_beep_Ljava_lang_String_, __args);
			// Deleted only after the call returns, because Java reads the string during the call.
			// Without the delete, repeated calls from one native frame would keep filling the
			// local reference table.
			JNIEnv.DeleteLocalRef (native_p0);
			return __rm;
		}

		static Delegate cb_checkPermission_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetCheckPermission_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_checkPermission_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_checkPermission_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_Z) n_CheckPermission_Ljava_lang_String_Ljava_lang_String_);
			return cb_checkPermission_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Two string arguments arrive as separate handles and are converted one by one, p0 then
		/// p1, in Java parameter order.
		/// </summary>
		static bool n_CheckPermission_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Jalrera.Dal.ISys __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ISys> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer)!;
			bool __ret = __this.CheckPermission (p0, p1);
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_checkPermission_Ljava_lang_String_Ljava_lang_String_;
		/// <summary>
		/// Same string handling as Beep(string), done twice. Both local references must outlive the
		/// call.
		/// </summary>
		public unsafe bool CheckPermission (string p0, string p1)
		{
			if (id_checkPermission_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_checkPermission_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "checkPermission", "(Ljava/lang/String;Ljava/lang/String;)Z");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (native_p1);
			var __rm = JNIEnv.CallBooleanMethod (Handle, id_checkPermission_Ljava_lang_String_Ljava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
			// Both local references are released, each from its own NewString call, so none
			// remains after the method returns.
			JNIEnv.DeleteLocalRef (native_p1);
			return __rm;
		}

		static Delegate cb_disableEmergency_Z;
#pragma warning disable 0169
		static Delegate GetDisableEmergency_ZHandler ()
		{
			if (cb_disableEmergency_Z == null)
				cb_disableEmergency_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_DisableEmergency_Z);
			return cb_disableEmergency_Z;
		}

		/// <summary>
		/// A JNI boolean maps straight to bool, so no conversion or ownership step is needed.
		/// </summary>
		static void n_DisableEmergency_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Jalrera.Dal.ISys __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ISys> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.DisableEmergency (p0);
		}
#pragma warning restore 0169

		IntPtr id_disableEmergency_Z;
		/// <summary>
		/// "(Z)V" takes one boolean and returns nothing. The bool goes by value in a single JValue
		/// slot.
		/// </summary>
		public unsafe void DisableEmergency (bool p0)
		{
			if (id_disableEmergency_Z == IntPtr.Zero)
				id_disableEmergency_Z = JNIEnv.GetMethodID (class_ref, "disableEmergency", "(Z)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (Handle, id_disableEmergency_Z, __args);
		}

		static Delegate cb_disableKeyEvent;
#pragma warning disable 0169
		static Delegate GetDisableKeyEventHandler ()
		{
			if (cb_disableKeyEvent == null)
				cb_disableKeyEvent = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_DisableKeyEvent);
			return cb_disableKeyEvent;
		}

		static bool n_DisableKeyEvent (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalrera.Dal.ISys __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ISys> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			bool __ret = __this.DisableKeyEvent ();
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_disableKeyEvent;
		/// <summary>
		/// Not marked unsafe because it takes no arguments and builds no pointer-based array.
		/// </summary>
		public bool DisableKeyEvent ()
		{
			if (id_disableKeyEvent == IntPtr.Zero)
				id_disableKeyEvent = JNIEnv.GetMethodID (class_ref, "disableKeyEvent", "()Z");
			// "()Z": no parameters, boolean result passed straight back.
			return JNIEnv.CallBooleanMethod (Handle, id_disableKeyEvent);
		}

		static Delegate cb_disablePosMenu_Ljava_util_Map_;
#pragma warning disable 0169
		static Delegate GetDisablePosMenu_Ljava_util_Map_Handler ()
		{
			if (cb_disablePosMenu_Ljava_util_Map_ == null)
				cb_disablePosMenu_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_DisablePosMenu_Ljava_util_Map_);
			return cb_disablePosMenu_Ljava_util_Map_;
		}

		/// <summary>
		/// Receives a Java Map as a raw handle and exposes it to the ISys implementation as a
		/// dictionary.
		/// </summary>
		static void n_DisablePosMenu_Ljava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Jalrera.Dal.ISys __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ISys> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// FromJniHandle views the Java Map as an IDictionary keyed by PosMenu with
			// Java.Lang.Boolean values. DoNotTransfer leaves the incoming handle owned by the
			// caller, and the result may be null.
			global::System.Collections.Generic.IDictionary<global::Com.Jalrera.Dal.Entity.PosMenu?, global::Java.Lang.Boolean?>? p0 = global::Android.Runtime.JavaDictionary<Com.Jalrera.Dal.Entity.PosMenu, Java.Lang.Boolean>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.DisablePosMenu (p0);
		}
#pragma warning restore 0169

		IntPtr id_disablePosMenu_Ljava_util_Map_;
		public unsafe void DisablePosMenu (global::System.Collections.Generic.IDictionary<global::Com.Jalrera.Dal.Entity.PosMenu?, global::Java.Lang.Boolean?>? p0)
		{
			if (id_disablePosMenu_Ljava_util_Map_ == IntPtr.Zero)
				id_disablePosMenu_Ljava_util_Map_ = JNIEnv.GetMethodID (class_ref, "disablePosMenu", "(Ljava/util/Map;)V");
			// ToLocalJniHandle turns the managed dictionary into a local JNI reference to a Java
			// Map. Like NewString, the reference belongs to this method.
			IntPtr native_p0 = global::Android.Runtime.JavaDictionary<Com.Jalrera.Dal.Entity.PosMenu, Java.Lang.Boolean>.ToLocalJniHandle (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			JNIEnv.CallVoidMethod (Handle, id_disablePosMenu_Ljava_util_Map_, __args);
			// Freed after the call, for the same reason as the string references: Java reads the
			// map during the call.
			JNIEnv.DeleteLocalRef (native_p0);
		}

		static Delegate cb_disableScreenshot_Z;
#pragma warning disable 0169
		static Delegate GetDisableScreenshot_ZHandler ()
		{
			if (cb_disableScreenshot_Z == null)
				cb_disableScreenshot_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_DisableScreenshot_Z);
			return cb_disableScreenshot_Z;
		}

		static void n_DisableScreenshot_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Jalrera.Dal.ISys __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ISys> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.DisableScreenshot (p0);
		}
#pragma warning restore 0169

		IntPtr id_disableScreenshot_Z;
		/// <summary>
		/// Its own Java method, "disableScreenshot", with a cached ID apart from enableScreenshot.
		/// One does not call the other.
		/// </summary>
		public unsafe void DisableScreenshot (bool p0)
		{
			if (id_disableScreenshot_Z == IntPtr.Zero)
				id_disableScreenshot_Z = JNIEnv.GetMethodID (class_ref, "disableScreenshot", "(Z)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (Handle, id_disableScreenshot_Z, __args);
		}

		static Delegate cb_enableADBAndMTP_Z;
#pragma warning disable 0169
		static Delegate GetEnableADBAndMTP_ZHandler ()
		{
			if (cb_enableADBAndMTP_Z == null)
				cb_enableADBAndMTP_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_Z) n_EnableADBAndMTP_Z);
			return cb_enableADBAndMTP_Z;
		}

		/// <summary>
		/// Unlike most toggles in this class, it returns a value, so its delegate type ends in a
		/// boolean result.
		/// </summary>
		static bool n_EnableADBAndMTP_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Jalrera.Dal.ISys __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ISys> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			bool __ret = __this.EnableADBAndMTP (p0);
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_enableADBAndMTP_Z;
		/// <summary>
		/// "(Z)Z" takes a boolean and returns a boolean. The Java result is returned as is.
		/// </summary>
		public unsafe bool EnableADBAndMTP (bool p0)
		{
			if (id_enableADBAndMTP_Z == IntPtr.Zero)
				id_enableADBAndMTP_Z = JNIEnv.GetMethodID (class_ref, "enableADBAndMTP", "(Z)Z");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			var __rm = JNIEnv.CallBooleanMethod (Handle, id_enableADBAndMTP_Z, __args);
			return __rm;
		}

		static Delegate cb_enableApplication_Ljava_lang_String_Z;
#pragma warning disable 0169
		static Delegate GetEnableApplication_Ljava_lang_String_ZHandler ()
		{
			if (cb_enableApplication_Ljava_lang_String_Z == null)
				cb_enableApplication_Ljava_lang_String_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLZ_V) n_EnableApplication_Ljava_lang_String_Z);
			return cb_enableApplication_Ljava_lang_String_Z;
		}

		/// <summary>
		/// A string and a bool arrive together. Only the string needs conversion; p1 is passed
		/// through.
		/// </summary>
		static void n_EnableApplication_Ljava_lang_String_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, bool p1)
		{
			global::Com.Jalrera.Dal.ISys __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ISys> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.EnableApplication (p0, p1);
		}
#pragma warning restore 0169

		IntPtr id_enableApplication_Ljava_lang_String_Z;
		/// <summary>
		/// "(Ljava/lang/String;Z)V": the string slot comes first and the bool second, matching the
		/// JValue indexes.
		/// </summary>
		public unsafe void EnableApplication (string p0, bool p1)
		{
			if (id_enableApplication_Ljava_lang_String_Z == IntPtr.Zero)
				id_enableApplication_Ljava_lang_String_Z = JNIEnv.GetMethodID (class_ref, "enableApplication", "(Ljava/lang/String;Z)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (p1);
			JNIEnv.CallVoidMethod (Handle, id_enableApplication_Ljava_lang_String_Z, __args);
			// Only the string needed a local reference, so only it is deleted. The bool slot holds
			// a plain value.
			JNIEnv.DeleteLocalRef (native_p0);
		}

		static Delegate cb_enableAuthDownload_Z;
#pragma warning disable 0169
		static Delegate GetEnableAuthDownload_ZHandler ()
		{
			if (cb_enableAuthDownload_Z == null)
				cb_enableAuthDownload_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_EnableAuthDownload_Z);
			return cb_enableAuthDownload_Z;
		}

		static void n_EnableAuthDownload_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Jalrera.Dal.ISys __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ISys> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.EnableAuthDownload (p0);
		}
#pragma warning restore 0169

		IntPtr id_enableAuthDownload_Z;
		/// <summary>
		/// One of several "(Z)V" toggles that share the same outbound steps: cached ID, one bool
		/// JValue, void call.
		/// </summary>
		public unsafe void EnableAuthDownload (bool p0)
		{
			if (id_enableAuthDownload_Z == IntPtr.Zero)
				id_enableAuthDownload_Z = JNIEnv.GetMethodID (class_ref, "enableAuthDownload", "(Z)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (Handle, id_enableAuthDownload_Z, __args);
		}

		static Delegate cb_enableAutoTime_Z;
#pragma warning disable 0169
		static Delegate GetEnableAutoTime_ZHandler ()
		{
			if (cb_enableAutoTime_Z == null)
				cb_enableAutoTime_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_EnableAutoTime_Z);
			return cb_enableAutoTime_Z;
		}

		static void n_EnableAutoTime_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Jalrera.Dal.ISys __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ISys> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.EnableAutoTime (p0);
		}
#pragma warning restore 0169

		IntPtr id_enableAutoTime_Z;
		/// <summary>
		/// The same single-boolean pattern, bound to "enableAutoTime". Its ID field is separate
		/// from enableAutoTimeZone's.
		/// </summary>
		public unsafe void EnableAutoTime (bool p0)
		{
			if (id_enableAutoTime_Z == IntPtr.Zero)
				id_enableAutoTime_Z = JNIEnv.GetMethodID (class_ref, "enableAutoTime", "(Z)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (Handle, id_enableAutoTime_Z, __args);
		}

		static Delegate cb_enableAutoTimeZone_Z;
#pragma warning disable 0169
		static Delegate GetEnableAutoTimeZone_ZHandler ()
		{
			if (cb_enableAutoTimeZone_Z == null)
				cb_enableAutoTimeZone_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_EnableAutoTimeZone_Z);
			return cb_enableAutoTimeZone_Z;
		}

		static void n_EnableAutoTimeZone_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Jalrera.Dal.ISys __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ISys> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.EnableAutoTimeZone (p0);
		}
#pragma warning restore 0169

		IntPtr id_enableAutoTimeZone_Z;
		/// <summary>
		/// Bound to "enableAutoTimeZone" by its own descriptor lookup. It shares no state with
		/// EnableAutoTime.
		/// </summary>
		public unsafe void EnableAutoTimeZone (bool p0)
		{
			if (id_enableAutoTimeZone_Z == IntPtr.Zero)
				id_enableAutoTimeZone_Z = JNIEnv.GetMethodID (class_ref, "enableAutoTimeZone", "(Z)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (Handle, id_enableAutoTimeZone_Z, __args);
		}

		static Delegate cb_enableBaseUsb_Z;
#pragma warning disable 0169
		static Delegate GetEnableBaseUsb_ZHandler ()
		{
			if (cb_enableBaseUsb_Z == null)
				cb_enableBaseUsb_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_EnableBaseUsb_Z);
			return cb_enableBaseUsb_Z;
		}

		static void n_EnableBaseUsb_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Jalrera.Dal.ISys __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ISys> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.EnableBaseUsb (p0);
		}
#pragma warning restore 0169

		IntPtr id_enableBaseUsb_Z;
		/// <summary>
		/// A single boolean toggle whose ID is cached per instance in id_enableBaseUsb_Z.
		/// </summary>
		public unsafe void EnableBaseUsb (bool p0)
		{
			if (id_enableBaseUsb_Z == IntPtr.Zero)
				id_enableBaseUsb_Z = JNIEnv.GetMethodID (class_ref, "enableBaseUsb", "(Z)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (Handle, id_enableBaseUsb_Z, __args);
		}

		static Delegate cb_enableBatterySaverPrompt_Z;
#pragma warning disable 0169
		static Delegate GetEnableBatterySaverPrompt_ZHandler ()
		{
			if (cb_enableBatterySaverPrompt_Z == null)
				cb_enableBatterySaverPrompt_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_EnableBatterySaverPrompt_Z);
			return cb_enableBatterySaverPrompt_Z;
		}

		static void n_EnableBatterySaverPrompt_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Jalrera.Dal.ISys __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ISys> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.EnableBatterySaverPrompt (p0);
		}
#pragma warning restore 0169

		IntPtr id_enableBatterySaverPrompt_Z;
		/// <summary>
		/// The same "(Z)V" pattern. The bool is the only argument and nothing is returned.
		/// </summary>
		public unsafe void EnableBatterySaverPrompt (bool p0)
		{
			if (id_enableBatterySaverPrompt_Z == IntPtr.Zero)
				id_enableBatterySaverPrompt_Z = JNIEnv.GetMethodID (class_ref, "enableBatterySaverPrompt", "(Z)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (Handle, id_enableBatterySaverPrompt_Z, __args);
		}

		static Delegate cb_enableEthernetTether_Z;
#pragma warning disable 0169
		static Delegate GetEnableEthernetTether_ZHandler ()
		{
			if (cb_enableEthernetTether_Z == null)
				cb_enableEthernetTether_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_EnableEthernetTether_Z);
			return cb_enableEthernetTether_Z;
		}

		static void n_EnableEthernetTether_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Jalrera.Dal.ISys __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ISys> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.EnableEthernetTether (p0);
		}
#pragma warning restore 0169

		IntPtr id_enableEthernetTether_Z;
		/// <summary>
		/// A single boolean toggle. The delegate type cast in its handler takes a bool and returns
		/// void, matching n_EnableEthernetTether_Z.
		/// </summary>
		public unsafe void EnableEthernetTether (bool p0)
		{
			if (id_enableEthernetTether_Z == IntPtr.Zero)
				id_enableEthernetTether_Z = JNIEnv.GetMethodID (class_ref, "enableEthernetTether", "(Z)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (Handle, id_enableEthernetTether_Z, __args);
		}

		static Delegate cb_enableKeyEvent;
#pragma warning disable 0169
		static Delegate GetEnableKeyEventHandler ()
		{
			if (cb_enableKeyEvent == null)
				cb_enableKeyEvent = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_EnableKeyEvent);
			return cb_enableKeyEvent;
		}

		static bool n_EnableKeyEvent (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalrera.Dal.ISys __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ISys> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			bool __ret = __this.EnableKeyEvent ();
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_enableKeyEvent;
		/// <summary>
		/// Mirrors DisableKeyEvent: no arguments, boolean result. Its own cached ID points at
		/// "enableKeyEvent".
		/// </summary>
		public bool EnableKeyEvent ()
		{
			if (id_enableKeyEvent == IntPtr.Zero)
				id_enableKeyEvent = JNIEnv.GetMethodID (class_ref, "enableKeyEvent", "()Z");
			return JNIEnv.CallBooleanMethod (Handle, id_enableKeyEvent);
		}

		static Delegate cb_enableLocation_Z;
#pragma warning disable 0169
		static Delegate GetEnableLocation_ZHandler ()
		{
			if (cb_enableLocation_Z == null)
				cb_enableLocation_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_EnableLocation_Z);
			return cb_enableLocation_Z;
		}

		static void n_EnableLocation_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Jalrera.Dal.ISys __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ISys> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.EnableLocation (p0);
		}
#pragma warning restore 0169

		IntPtr id_enableLocation_Z;
		/// <summary>
		/// The same single-boolean pattern, dispatched on Handle with one JValue.
		/// </summary>
		public unsafe void EnableLocation (bool p0)
		{
			if (id_enableLocation_Z == IntPtr.Zero)
				id_enableLocation_Z = JNIEnv.GetMethodID (class_ref, "enableLocation", "(Z)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (Handle, id_enableLocation_Z, __args);
		}

		static Delegate cb_enableMassStorage_Z;
#pragma warning disable 0169
		static Delegate GetEnableMassStorage_ZHandler ()
		{
			if (cb_enableMassStorage_Z == null)
				cb_enableMassStorage_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_EnableMassStorage_Z);
			return cb_enableMassStorage_Z;
		}

		static void n_EnableMassStorage_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Jalrera.Dal.ISys __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ISys> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.EnableMassStorage (p0);
		}
#pragma warning restore 0169

		IntPtr id_enableMassStorage_Z;
		/// <summary>
		/// A single boolean toggle. Java's void result means nothing comes back.
		/// </summary>
		public unsafe void EnableMassStorage (bool p0)
		{
			if (id_enableMassStorage_Z == IntPtr.Zero)
				id_enableMassStorage_Z = JNIEnv.GetMethodID (class_ref, "enableMassStorage", "(Z)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (Handle, id_enableMassStorage_Z, __args);
		}

		static Delegate cb_enableNavigationBar_Z;
#pragma warning disable 0169
		static Delegate GetEnableNavigationBar_ZHandler ()
		{
			if (cb_enableNavigationBar_Z == null)
				cb_enableNavigationBar_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_EnableNavigationBar_Z);
			return cb_enableNavigationBar_Z;
		}

		static void n_EnableNavigationBar_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Jalrera.Dal.ISys __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ISys> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.EnableNavigationBar (p0);
		}
#pragma warning restore 0169

		IntPtr id_enableNavigationBar_Z;
		/// <summary>
		/// The same single-boolean pattern, bound to "enableNavigationBar".
		/// </summary>
		public unsafe void EnableNavigationBar (bool p0)
		{
			if (id_enableNavigationBar_Z == IntPtr.Zero)
				id_enableNavigationBar_Z = JNIEnv.GetMethodID (class_ref, "enableNavigationBar", "(Z)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (Handle, id_enableNavigationBar_Z, __args);
		}

		static Delegate cb_enableNavigationKey_Lcom_jalrera_dal_entity_ENavigationKey_Z;
#pragma warning disable 0169
		static Delegate GetEnableNavigationKey_Lcom_jalrera_dal_entity_ENavigationKey_ZHandler ()
		{
			if (cb_enableNavigationKey_Lcom_jalrera_dal_entity_ENavigationKey_Z == null)
				cb_enableNavigationKey_Lcom_jalrera_dal_entity_ENavigationKey_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLZ_V) n_EnableNavigationKey_Lcom_jalrera_dal_entity_ENavigationKey_Z);
			return cb_enableNavigationKey_Lcom_jalrera_dal_entity_ENavigationKey_Z;
		}

		static void n_EnableNavigationKey_Lcom_jalrera_dal_entity_ENavigationKey_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, bool p1)
		{
			global::Com.Jalrera.Dal.ISys __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ISys> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The key arrives as a Java object and is wrapped without taking ownership. A null
			// reference yields a null p0.
			global::Com.Jalrera.Dal.Entity.ENavigationKey? p0 = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.ENavigationKey> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.EnableNavigationKey (p0, p1);
		}
#pragma warning restore 0169

		IntPtr id_enableNavigationKey_Lcom_jalrera_dal_entity_ENavigationKey_Z;
		/// <summary>
		/// Pairs an enum-like object with a bool, like the Beep overload that takes an EBeepMode.
		/// The object goes by its existing handle.
		/// </summary>
		public unsafe void EnableNavigationKey (global::Com.Jalrera.Dal.Entity.ENavigationKey? p0, bool p1)
		{
			if (id_enableNavigationKey_Lcom_jalrera_dal_entity_ENavigationKey_Z == IntPtr.Zero)
				id_enableNavigationKey_Lcom_jalrera_dal_entity_ENavigationKey_Z = JNIEnv.GetMethodID (class_ref, "enableNavigationKey", "(Lcom/jalrera/dal/entity/ENavigationKey;Z)V");
			JValue* __args = stackalloc JValue [2];
			// No reference is created for p0, so unlike the string methods there is nothing to
			// delete. A null becomes Java null.
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JValue (p1);
			JNIEnv.CallVoidMethod (Handle, id_enableNavigationKey_Lcom_jalrera_dal_entity_ENavigationKey_Z, __args);
		}

		static Delegate cb_enablePowerKey_Z;
#pragma warning disable 0169
		static Delegate GetEnablePowerKey_ZHandler ()
		{
			if (cb_enablePowerKey_Z == null)
				cb_enablePowerKey_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_EnablePowerKey_Z);
			return cb_enablePowerKey_Z;
		}

		static void n_EnablePowerKey_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Jalrera.Dal.ISys __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ISys> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.EnablePowerKey (p0);
		}
#pragma warning restore 0169

		IntPtr id_enablePowerKey_Z;
		/// <summary>
		/// The same single-boolean pattern, bound to "enablePowerKey". Its cached ID is separate
		/// from enableShortPressPowerKey's.
		/// </summary>
		public unsafe void EnablePowerKey (bool p0)
		{
			if (id_enablePowerKey_Z == IntPtr.Zero)
				id_enablePowerKey_Z = JNIEnv.GetMethodID (class_ref, "enablePowerKey", "(Z)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (Handle, id_enablePowerKey_Z, __args);
		}

		static Delegate cb_enableScreenSaver_Z;
#pragma warning disable 0169
		static Delegate GetEnableScreenSaver_ZHandler ()
		{
			if (cb_enableScreenSaver_Z == null)
				cb_enableScreenSaver_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_EnableScreenSaver_Z);
			return cb_enableScreenSaver_Z;
		}

		static void n_EnableScreenSaver_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Jalrera.Dal.ISys __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ISys> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.EnableScreenSaver (p0);
		}
#pragma warning restore 0169

		IntPtr id_enableScreenSaver_Z;
		/// <summary>
		/// A single boolean toggle bound to "enableScreenSaver".
		/// </summary>
		public unsafe void EnableScreenSaver (bool p0)
		{
			if (id_enableScreenSaver_Z == IntPtr.Zero)
				id_enableScreenSaver_Z = JNIEnv.GetMethodID (class_ref, "enableScreenSaver", "(Z)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (Handle, id_enableScreenSaver_Z, __args);
		}

		static Delegate cb_enableScreenshot_Z;
#pragma warning disable 0169
		static Delegate GetEnableScreenshot_ZHandler ()
		{
			if (cb_enableScreenshot_Z == null)
				cb_enableScreenshot_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_EnableScreenshot_Z);
			return cb_enableScreenshot_Z;
		}

		static void n_EnableScreenshot_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Jalrera.Dal.ISys __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ISys> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.EnableScreenshot (p0);
		}
#pragma warning restore 0169

		IntPtr id_enableScreenshot_Z;
		/// <summary>
		/// The counterpart of DisableScreenshot, with its own descriptor lookup and cached ID.
		/// </summary>
		public unsafe void EnableScreenshot (bool p0)
		{
			if (id_enableScreenshot_Z == IntPtr.Zero)
				id_enableScreenshot_Z = JNIEnv.GetMethodID (class_ref, "enableScreenshot", "(Z)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (Handle, id_enableScreenshot_Z, __args);
		}

		static Delegate cb_enableShortPressPowerKey_Z;
#pragma warning disable 0169
		/// <summary>
		/// Like the other handler getters, it creates the delegate once and returns the cached
		/// instance on later requests.
		/// </summary>
		static Delegate GetEnableShortPressPowerKey_ZHandler ()
		{
			if (cb_enableShortPressPowerKey_Z == null)
				cb_enableShortPressPowerKey_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_EnableShortPressPowerKey_Z);
			return cb_enableShortPressPowerKey_Z;
		}
#pragma warning restore 0169
	}
}
