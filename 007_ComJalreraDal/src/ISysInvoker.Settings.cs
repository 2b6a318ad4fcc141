/*
 * Connects a set of device-setting operations between .NET and a Java object through JNI, in both
 * directions. Each Java method has three parts here. A static delegate is built on first request
 * so the runtime can register it as the native callback. A static n_ method receives calls from
 * Java, turns JNI handles into strings, arrays or wrapper objects, and forwards them to the
 * managed ISys. A public method calls the Java method on Handle through a method ID that is looked
 * up once from class_ref and then cached per instance.
 */
using Android.Runtime;
using System;
using System.Runtime.CompilerServices;

namespace Com.Jalrera.Dal {
	internal partial class ISysInvoker : global::Java.Lang.Object, global::Com.Jalrera.Dal.ISys {

		/// <summary>
		/// Holds the callback delegate for setRebootTimeEnable; it stays null until
		/// GetSetRebootTimeEnable_ZHandler first runs, and that one instance is then reused for
		/// every later request.
		/// </summary>
		static Delegate? cb_setRebootTimeEnable_Z;
#pragma warning disable 0169
		/// <summary>
		/// Wraps n_SetRebootTimeEnable_Z with JNINativeWrapper.CreateDelegate so the runtime can
		/// bind it to the Java native method. The _JniMarshal_PPZ_V shape is two pointers (JNI
		/// environment and receiver), one boolean and a void return, and it must agree with the n_
		/// method's parameter list.
		/// </summary>
		static Delegate GetSetRebootTimeEnable_ZHandler ()
		{
			// The null test makes creation lazy: the delegate is only built when a handler is
			// first asked for.
			if (cb_setRebootTimeEnable_Z is null)
				cb_setRebootTimeEnable_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetRebootTimeEnable_Z);
			return cb_setRebootTimeEnable_Z;
		}

		/// <summary>
		/// Java calls this entry point. It maps the receiver handle back to the managed ISys and
		/// forwards the flag unchanged.
		/// </summary>
		static void n_SetRebootTimeEnable_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			// DoNotTransfer leaves ownership of the incoming handle with the JNI caller, so this
			// wrapper lookup does not release it. The trailing ! only silences the nullable
			// warning and adds no runtime check.
			var __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ISys> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SetRebootTimeEnable (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached JNI method ID for this instance; IntPtr.Zero means it has not been resolved yet,
		/// so the first call pays for the lookup.
		/// </summary>
		IntPtr id_setRebootTimeEnable_Z;
		/// <summary>
		/// Invokes the Java setRebootTimeEnable on the object behind Handle. The descriptor "(Z)V"
		/// means one boolean in and nothing back. It must match the Java declaration, or
		/// GetMethodID cannot find the method.
		/// </summary>
		public unsafe void SetRebootTimeEnable (bool p0)
		{
			if (id_setRebootTimeEnable_Z == IntPtr.Zero)
				id_setRebootTimeEnable_Z = JNIEnv.GetMethodID (class_ref, "setRebootTimeEnable", "(Z)V");
			// Arguments go to JNI as a stack-allocated JValue array with one slot per Java
			// parameter, in declaration order; the memory lives only until this method returns.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod  (Handle, id_setRebootTimeEnable_Z, __args);
		}

		static Delegate? cb_setScanResultMode_I;
#pragma warning disable 0169
		/// <summary>
		/// Same lazy pattern as the other handlers, with the _JniMarshal_PPI_V shape for a single
		/// int argument and no result.
		/// </summary>
		static Delegate GetSetScanResultMode_IHandler ()
		{
			if (cb_setScanResultMode_I is null)
				cb_setScanResultMode_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetScanResultMode_I);
			return cb_setScanResultMode_I;
		}

		static void n_SetScanResultMode_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ISys> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SetScanResultMode (p0);
		}
#pragma warning restore 0169

		IntPtr id_setScanResultMode_I;
		/// <summary>
		/// Passes the int to Java setScanResultMode ("(I)V") as is; this wrapper neither checks nor
		/// changes its range.
		/// </summary>
		public unsafe void SetScanResultMode (int p0)
		{
			if (id_setScanResultMode_I == IntPtr.Zero)
				id_setScanResultMode_I = JNIEnv.GetMethodID (class_ref, "setScanResultMode", "(I)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod  (Handle, id_setScanResultMode_I, __args);
		}

		static Delegate? cb_setScreenSaver_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetScreenSaver_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_setScreenSaver_Ljava_lang_String_Ljava_lang_String_ is null)
				cb_setScreenSaver_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_SetScreenSaver_Ljava_lang_String_Ljava_lang_String_);
			return cb_setScreenSaver_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts both Java string handles into .NET strings before the forwarded call. Neither
		/// handle is owned here, so neither is freed.
		/// </summary>
		static void n_SetScreenSaver_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ISys> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
			string? p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer)!;
			__this.SetScreenSaver (p0, p1);
		}
#pragma warning restore 0169

		IntPtr id_setScreenSaver_Ljava_lang_String_Ljava_lang_String_;
		public unsafe void SetScreenSaver (string? p0, string? p1)
		{
			if (id_setScreenSaver_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_setScreenSaver_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setScreenSaver", "(Ljava/lang/String;Ljava/lang/String;)V");
			// NewString creates a local reference to a new Java string for each argument. Both
			// must exist before the JValue slots are filled, because the slots hold the handles
			// and not the text.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (native_p1);
			JNIEnv.CallVoidMethod  (Handle, id_setScreenSaver_Ljava_lang_String_Ljava_lang_String_, __args);
			// Deleting the local references after the call keeps the JNI local reference table
			// from growing when this is called many times on one thread, for example in a loop.
			JNIEnv.DeleteLocalRef (native_p0);
			JNIEnv.DeleteLocalRef (native_p1);
		}

		static Delegate? cb_setScreenSaverActivateType_I;
#pragma warning disable 0169
		static Delegate GetSetScreenSaverActivateType_IHandler ()
		{
			if (cb_setScreenSaverActivateType_I is null)
				cb_setScreenSaverActivateType_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetScreenSaverActivateType_I);
			return cb_setScreenSaverActivateType_I;
		}

		static void n_SetScreenSaverActivateType_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ISys> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SetScreenSaverActivateType (p0);
		}
#pragma warning restore 0169

		IntPtr id_setScreenSaverActivateType_I;
		/// <summary>
		/// Forwards one int to setScreenSaverActivateType ("(I)V"); the steps match
		/// SetScanResultMode, with a separate cached method ID.
		/// </summary>
		public unsafe void SetScreenSaverActivateType (int p0)
		{
			if (id_setScreenSaverActivateType_I == IntPtr.Zero)
				id_setScreenSaverActivateType_I = JNIEnv.GetMethodID (class_ref, "setScreenSaverActivateType", "(I)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod  (Handle, id_setScreenSaverActivateType_I, __args);
		}

		static Delegate? cb_setScreenSaverTime_I;
#pragma warning disable 0169
		static Delegate GetSetScreenSaverTime_IHandler ()
		{
			if (cb_setScreenSaverTime_I is null)
				cb_setScreenSaverTime_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetScreenSaverTime_I);
			return cb_setScreenSaverTime_I;
		}

		static void n_SetScreenSaverTime_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ISys> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SetScreenSaverTime (p0);
		}
#pragma warning restore 0169

		IntPtr id_setScreenSaverTime_I;
		/// <summary>
		/// Forwards one int to setScreenSaverTime ("(I)V"). No unit conversion happens here; the
		/// number reaches Java as given.
		/// </summary>
		public unsafe void SetScreenSaverTime (int p0)
		{
			if (id_setScreenSaverTime_I == IntPtr.Zero)
				id_setScreenSaverTime_I = JNIEnv.GetMethodID (class_ref, "setScreenSaverTime", "(I)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod  (Handle, id_setScreenSaverTime_I, __args);
		}

		static Delegate? cb_setSettingsNeedPassword_Z;
#pragma warning disable 0169
		static Delegate GetSetSettingsNeedPassword_ZHandler ()
		{
			if (cb_setSettingsNeedPassword_Z is null)
				cb_setSettingsNeedPassword_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetSettingsNeedPassword_Z);
			return cb_setSettingsNeedPassword_Z;
		}

		static void n_SetSettingsNeedPassword_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ISys> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SetSettingsNeedPassword (p0);
		}
#pragma warning restore 0169

		IntPtr id_setSettingsNeedPassword_Z;
		/// <summary>
		/// One of two overloads with the same Java name. The descriptor "(Z)V" tells it apart from
		/// the three-argument form, which is why each overload has its own cached ID field.
		/// </summary>
		public unsafe void SetSettingsNeedPassword (bool p0)
		{
			if (id_setSettingsNeedPassword_Z == IntPtr.Zero)
				id_setSettingsNeedPassword_Z = JNIEnv.GetMethodID (class_ref, "setSettingsNeedPassword", "(Z)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod  (Handle, id_setSettingsNeedPassword_Z, __args);
		}

		/// <summary>
		/// Callback delegate for the three-argument setSettingsNeedPassword. The shape
		/// _JniMarshal_PPLZL_V reads as receiver pointers, then reference, boolean, reference, with
		/// a void return.
		/// </summary>
		static Delegate? cb_setSettingsNeedPassword_arrayBZLcom_jalrera_dal_entity_ASCaller_;
#pragma warning disable 0169
		static Delegate GetSetSettingsNeedPassword_arrayBZLcom_jalrera_dal_entity_ASCaller_Handler ()
		{
			if (cb_setSettingsNeedPassword_arrayBZLcom_jalrera_dal_entity_ASCaller_ is null)
				cb_setSettingsNeedPassword_arrayBZLcom_jalrera_dal_entity_ASCaller_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLZL_V) n_SetSettingsNeedPassword_arrayBZLcom_jalrera_dal_entity_ASCaller_);
			return cb_setSettingsNeedPassword_arrayBZLcom_jalrera_dal_entity_ASCaller_;
		}

		/// <summary>
		/// GetArray copies the Java byte array into a new .NET byte[] and GetObject wraps the
		/// ASCaller handle. After the managed call, the array is copied back so writes made by the
		/// implementation reach the Java array. For example, if the implementation sets p0[0] to 5,
		/// the Java caller sees 5 in element 0 after return.
		/// </summary>
		static void n_SetSettingsNeedPassword_arrayBZLcom_jalrera_dal_entity_ASCaller_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, bool p1, IntPtr native_p2)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ISys> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			byte[]? p0 = (byte[]?) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
			global::Com.Jalrera.Dal.Entity.ASCaller? p2 = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.ASCaller> (native_p2, JniHandleOwnership.DoNotTransfer)!;
			__this.SetSettingsNeedPassword (p0, p1, p2);
			// When Java passed no array, p0 is null and there is nothing to copy back.
			if (p0 is not null)
				JNIEnv.CopyArray (p0, native_p0);
		}
#pragma warning restore 0169

		IntPtr id_setSettingsNeedPassword_arrayBZLcom_jalrera_dal_entity_ASCaller_;
		public unsafe void SetSettingsNeedPassword (byte[]? p0, bool p1, global::Com.Jalrera.Dal.Entity.ASCaller? p2)
		{
			if (id_setSettingsNeedPassword_arrayBZLcom_jalrera_dal_entity_ASCaller_ == IntPtr.Zero)
				id_setSettingsNeedPassword_arrayBZLcom_jalrera_dal_entity_ASCaller_ = JNIEnv.GetMethodID (class_ref, "setSettingsNeedPassword", "([BZLcom/jalrera/dal/entity/ASCaller;)V");
			// NewArray copies p0 into a new Java byte[] local reference. The ASCaller goes into
			// its JValue slot through its own handle, so no reference is created or freed for it
			// here.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			JNIEnv.CallVoidMethod  (Handle, id_setSettingsNeedPassword_arrayBZLcom_jalrera_dal_entity_ASCaller_, __args);
			// The copy-back runs before DeleteLocalRef because it still needs the Java array:
			// writes made by the Java side land in the caller's p0. When p0 is null both steps are
			// skipped.
			if (p0 is not null) {
				JNIEnv.CopyArray (native_p0, p0);
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static Delegate? cb_setSettingsPassword_arrayBLjava_lang_String_Lcom_jalrera_dal_entity_ASCaller_;
#pragma warning disable 0169
		static Delegate GetSetSettingsPassword_arrayBLjava_lang_String_Lcom_jalrera_dal_entity_ASCaller_Handler ()
		{
			if (cb_setSettingsPassword_arrayBLjava_lang_String_Lcom_jalrera_dal_entity_ASCaller_ is null)
				cb_setSettingsPassword_arrayBLjava_lang_String_Lcom_jalrera_dal_entity_ASCaller_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_SetSettingsPassword_arrayBLjava_lang_String_Lcom_jalrera_dal_entity_ASCaller_);
			return cb_setSettingsPassword_arrayBLjava_lang_String_Lcom_jalrera_dal_entity_ASCaller_;
		}

		/// <summary>
		/// Like the boolean overload's entry point, but with a string middle argument: the byte
		/// array is copied in and then written back, the string is converted, and the ASCaller
		/// handle is wrapped.
		/// </summary>
		static void n_SetSettingsPassword_arrayBLjava_lang_String_Lcom_jalrera_dal_entity_ASCaller_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ISys> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			byte[]? p0 = (byte[]?) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
			string? p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Jalrera.Dal.Entity.ASCaller? p2 = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.ASCaller> (native_p2, JniHandleOwnership.DoNotTransfer)!;
			__this.SetSettingsPassword (p0, p1, p2);
			if (p0 is not null)
				JNIEnv.CopyArray (p0, native_p0);
		}
#pragma warning restore 0169

		IntPtr id_setSettingsPassword_arrayBLjava_lang_String_Lcom_jalrera_dal_entity_ASCaller_;
		public unsafe void SetSettingsPassword (byte[]? p0, string? p1, global::Com.Jalrera.Dal.Entity.ASCaller? p2)
		{
			if (id_setSettingsPassword_arrayBLjava_lang_String_Lcom_jalrera_dal_entity_ASCaller_ == IntPtr.Zero)
				id_setSettingsPassword_arrayBLjava_lang_String_Lcom_jalrera_dal_entity_ASCaller_ = JNIEnv.GetMethodID (class_ref, "setSettingsPassword", "([BLjava/lang/String;Lcom/jalrera/dal/entity/ASCaller;)V");
			// Three arguments, two of them new local references: the array copy and the string.
			// The ASCaller is passed by its handle.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (native_p1);
			__args [2] = new JValue (p2);
			JNIEnv.CallVoidMethod  (Handle, id_setSettingsPassword_arrayBLjava_lang_String_Lcom_jalrera_dal_entity_ASCaller_, __args);
			// The array is copied back into p0 and its reference dropped only when p0 was given.
			if (p0 is not null) {
				JNIEnv.CopyArray (native_p0, p0);
				JNIEnv.DeleteLocalRef (native_p0);
			}
			// The string reference is deleted on every path, whether or not an array was passed.
			JNIEnv.DeleteLocalRef (native_p1);
		}

		static Delegate? cb_setShortcutAction_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetShortcutAction_Ljava_lang_String_Handler ()
		{
			if (cb_setShortcutAction_Ljava_lang_String_ is null)
				cb_setShortcutAction_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetShortcutAction_Ljava_lang_String_);
			return cb_setShortcutAction_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts the single string handle and forwards it to the managed SetShortcutAction.
		/// </summary>
		static void n_SetShortcutAction_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ISys> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.SetShortcutAction (p0);
		}
#pragma warning restore 0169

		IntPtr id_setShortcutAction_Ljava_lang_String_;
		/// <summary>
		/// Sends one string to Java setShortcutAction ("(Ljava/lang/String;)V"), creating and then
		/// freeing one local reference around the call.
		/// </summary>
		public unsafe void SetShortcutAction (string? p0)
		{
			if (id_setShortcutAction_Ljava_lang_String_ == IntPtr.Zero)
				id_setShortcutAction_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setShortcutAction", "(Ljava/lang/String;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			JNIEnv.CallVoidMethod  (Handle, id_setShortcutAction_Ljava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
		}

		/// <summary>
		/// The _JniMarshal_PPL_I shape marks this as the first callback in this part that returns a
		/// value, an int, to Java.
		/// </summary>
		static Delegate? cb_setSystemLanguage_Ljava_util_Locale_;
#pragma warning disable 0169
		static Delegate GetSetSystemLanguage_Ljava_util_Locale_Handler ()
		{
			if (cb_setSystemLanguage_Ljava_util_Locale_ is null)
				cb_setSystemLanguage_Ljava_util_Locale_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_I) n_SetSystemLanguage_Ljava_util_Locale_);
			return cb_setSystemLanguage_Ljava_util_Locale_;
		}

		/// <summary>
		/// Wraps the Locale handle as a Java.Util.Locale object and returns the managed result to
		/// Java unchanged.
		/// </summary>
		static int n_SetSystemLanguage_Ljava_util_Locale_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ISys> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Java.Util.Locale? p0 = global::Java.Lang.Object.GetObject<global::Java.Util.Locale> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			int __ret = __this.SetSystemLanguage (p0);
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_setSystemLanguage_Ljava_util_Locale_;
		/// <summary>
		/// The Locale is already a Java object, so it goes into its JValue slot by handle with no
		/// local reference to clean up. CallIntMethod returns whatever int the Java method
		/// produces, which is handed straight back.
		/// </summary>
		public unsafe int SetSystemLanguage (global::Java.Util.Locale? p0)
		{
			if (id_setSystemLanguage_Ljava_util_Locale_ == IntPtr.Zero)
				id_setSystemLanguage_Ljava_util_Locale_ = JNIEnv.GetMethodID (class_ref, "setSystemLanguage", "(Ljava/util/Locale;)I");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			int __ret = JNIEnv.CallIntMethod  (Handle, id_setSystemLanguage_Ljava_util_Locale_, __args);
			return __ret;
		}

		static Delegate? cb_setTimeZone_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetTimeZone_Ljava_lang_String_Handler ()
		{
			if (cb_setTimeZone_Ljava_lang_String_ is null)
				cb_setTimeZone_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetTimeZone_Ljava_lang_String_);
			return cb_setTimeZone_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts the time-zone string handle and forwards it; the text is not parsed or checked
		/// here.
		/// </summary>
		static void n_SetTimeZone_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ISys> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.SetTimeZone (p0);
		}
#pragma warning restore 0169

		IntPtr id_setTimeZone_Ljava_lang_String_;
		/// <summary>
		/// Same create-call-delete pattern as SetShortcutAction, aimed at setTimeZone.
		/// </summary>
		public unsafe void SetTimeZone (string? p0)
		{
			if (id_setTimeZone_Ljava_lang_String_ == IntPtr.Zero)
				id_setTimeZone_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setTimeZone", "(Ljava/lang/String;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			JNIEnv.CallVoidMethod  (Handle, id_setTimeZone_Ljava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
		}

		/// <summary>
		/// The shape _JniMarshal_PPLLILLZ_Z spells out the argument order: two references, an int,
		/// two references, a boolean, and a boolean result.
		/// </summary>
		static Delegate? cb_setWifiStaticIp_Ljava_lang_String_Ljava_lang_String_ILjava_lang_String_Ljava_lang_String_Z;
#pragma warning disable 0169
		static Delegate GetSetWifiStaticIp_Ljava_lang_String_Ljava_lang_String_ILjava_lang_String_Ljava_lang_String_ZHandler ()
		{
			if (cb_setWifiStaticIp_Ljava_lang_String_Ljava_lang_String_ILjava_lang_String_Ljava_lang_String_Z is null)
				cb_setWifiStaticIp_Ljava_lang_String_Ljava_lang_String_ILjava_lang_String_Ljava_lang_String_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLILLZ_Z) n_SetWifiStaticIp_Ljava_lang_String_Ljava_lang_String_ILjava_lang_String_Ljava_lang_String_Z);
			return cb_setWifiStaticIp_Ljava_lang_String_Ljava_lang_String_ILjava_lang_String_Ljava_lang_String_Z;
		}

		/// <summary>
		/// Only the four string parameters need converting; the int p2 and the boolean p5 arrive as
		/// plain values. The boolean from the managed implementation is returned to Java.
		/// </summary>
		static bool n_SetWifiStaticIp_Ljava_lang_String_Ljava_lang_String_ILjava_lang_String_Ljava_lang_String_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, int p2, IntPtr native_p3, IntPtr native_p4, bool p5)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ISys> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
			string? p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer)!;
			string? p3 = JNIEnv.GetString (native_p3, JniHandleOwnership.DoNotTransfer)!;
			string? p4 = JNIEnv.GetString (native_p4, JniHandleOwnership.DoNotTransfer)!;
			bool __ret = __this.SetWifiStaticIp (p0, p1, p2, p3, p4, p5);
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_setWifiStaticIp_Ljava_lang_String_Ljava_lang_String_ILjava_lang_String_Ljava_lang_String_Z;
		/// <summary>
		/// The six arguments must land in JValue slots 0 to 5 in the same order as the descriptor.
		/// Here p2 fills slot 2 as an int and p5 fills slot 5 as a boolean.
		/// </summary>
		public unsafe bool SetWifiStaticIp (string? p0, string? p1, int p2, string? p3, string? p4, bool p5)
		{
			if (id_setWifiStaticIp_Ljava_lang_String_Ljava_lang_String_ILjava_lang_String_Ljava_lang_String_Z == IntPtr.Zero)
				id_setWifiStaticIp_Ljava_lang_String_Ljava_lang_String_ILjava_lang_String_Ljava_lang_String_Z = JNIEnv.GetMethodID (class_ref, "setWifiStaticIp", "(Ljava/lang/String;Ljava/lang/String;ILjava/lang/String;Ljava/lang/String;Z)Z");
			// Local references are made only for the four strings, p0, p1, p3 and p4, and exactly
			// those four are deleted after the call.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p3 = JNIEnv.NewString (p3);
			IntPtr native_p4 = JNIEnv.NewString (p4);
			JValue* __args = stackalloc JValue [6];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (native_p1);
			__args [2] = new JValue (p2);
			__args [3] = new JValue (native_p3);
			__args [4] = new JValue (native_p4);
			__args [5] = new JValue (p5);
			// The result is read before the references are freed and is returned only after
			// cleanup.
			bool __ret = JNIEnv.CallBooleanMethod  (Handle, id_setWifiStaticIp_Ljava_lang_String_Ljava_lang_String_ILjava_lang_String_Ljava_lang_String_Z, __args);
			JNIEnv.DeleteLocalRef (native_p0);
			JNIEnv.DeleteLocalRef (native_p1);
			JNIEnv.DeleteLocalRef (native_p3);
			JNIEnv.DeleteLocalRef (native_p4);
			return __ret;
		}

		static Delegate? cb_showCustomizedPowerOffUI_Z;
#pragma warning disable 0169
		static Delegate GetShowCustomizedPowerOffUI_ZHandler ()
		{
			if (cb_showCustomizedPowerOffUI_Z is null)
				cb_showCustomizedPowerOffUI_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_ShowCustomizedPowerOffUI_Z);
			return cb_showCustomizedPowerOffUI_Z;
		}

		static void n_ShowCustomizedPowerOffUI_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ISys> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.ShowCustomizedPowerOffUI (p0);
		}
#pragma warning restore 0169

		IntPtr id_showCustomizedPowerOffUI_Z;
		/// <summary>
		/// Sends one flag to showCustomizedPowerOffUI ("(Z)V").
		/// </summary>
		public unsafe void ShowCustomizedPowerOffUI (bool p0)
		{
			if (id_showCustomizedPowerOffUI_Z == IntPtr.Zero)
				id_showCustomizedPowerOffUI_Z = JNIEnv.GetMethodID (class_ref, "showCustomizedPowerOffUI", "(Z)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod  (Handle, id_showCustomizedPowerOffUI_Z, __args);
		}

		static Delegate? cb_showNavigationBar_Z;
#pragma warning disable 0169
		static Delegate GetShowNavigationBar_ZHandler ()
		{
			if (cb_showNavigationBar_Z is null)
				cb_showNavigationBar_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_ShowNavigationBar_Z);
			return cb_showNavigationBar_Z;
		}

		static void n_ShowNavigationBar_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ISys> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.ShowNavigationBar (p0);
		}
#pragma warning restore 0169

		IntPtr id_showNavigationBar_Z;
		/// <summary>
		/// Same single-boolean path as ShowCustomizedPowerOffUI, aimed at showNavigationBar with
		/// its own cached ID.
		/// </summary>
		public unsafe void ShowNavigationBar (bool p0)
		{
			if (id_showNavigationBar_Z == IntPtr.Zero)
				id_showNavigationBar_Z = JNIEnv.GetMethodID (class_ref, "showNavigationBar", "(Z)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod  (Handle, id_showNavigationBar_Z, __args);
		}

		static Delegate? cb_showStatusBar_Z;
#pragma warning disable 0169
		static Delegate GetShowStatusBar_ZHandler ()
		{
			if (cb_showStatusBar_Z is null)
				cb_showStatusBar_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_ShowStatusBar_Z);
			return cb_showStatusBar_Z;
		}

		static void n_ShowStatusBar_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ISys> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.ShowStatusBar (p0);
		}
#pragma warning restore 0169

		IntPtr id_showStatusBar_Z;
		/// <summary>
		/// Same single-boolean path, aimed at showStatusBar.
		/// </summary>
		public unsafe void ShowStatusBar (bool p0)
		{
			if (id_showStatusBar_Z == IntPtr.Zero)
				id_showStatusBar_Z = JNIEnv.GetMethodID (class_ref, "showStatusBar", "(Z)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod  (Handle, id_showStatusBar_Z, __args);
		}

		static Delegate? cb_shutdown;
#pragma warning disable 0169
		/// <summary>
		/// The _JniMarshal_PP_V shape carries only the environment and receiver pointers, since
		/// shutdown has no parameters and no result.
		/// </summary>
		static Delegate GetShutdownHandler ()
		{
			if (cb_shutdown is null)
				cb_shutdown = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Shutdown);
			return cb_shutdown;
		}

		static void n_Shutdown (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ISys> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Shutdown ();
		}
#pragma warning restore 0169

		IntPtr id_shutdown;
		/// <summary>
		/// Not marked unsafe because it needs no argument buffer; it uses the CallVoidMethod
		/// overload that takes no JValue array.
		/// </summary>
		public void Shutdown ()
		{
			if (id_shutdown == IntPtr.Zero)
				id_shutdown = JNIEnv.GetMethodID (class_ref, "shutdown", "()V");
			JNIEnv.CallVoidMethod  (Handle, id_shutdown);
		}

		/// <summary>
		/// The shape _JniMarshal_PPLLLZ_Z covers three references (a Context and two strings), one
		/// boolean, and a boolean result.
		/// </summary>
		static Delegate? cb_switchPrintService_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Z;
#pragma warning disable 0169
		static Delegate GetSwitchPrintService_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_ZHandler ()
		{
			if (cb_switchPrintService_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Z is null)
				cb_switchPrintService_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLLZ_Z) n_SwitchPrintService_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Z);
			return cb_switchPrintService_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Z;
		}

		/// <summary>
		/// Wraps the Context handle and converts both strings, then returns the managed boolean
		/// result to Java.
		/// </summary>
		static bool n_SwitchPrintService_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, bool p3)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ISys> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Content.Context? p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			string? p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer)!;
			string? p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer)!;
			bool __ret = __this.SwitchPrintService (p0, p1, p2, p3);
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_switchPrintService_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Z;
		/// <summary>
		/// The Context is passed by its existing handle, while the two strings get local
		/// references. The result is captured before those references are deleted.
		/// </summary>
		public unsafe bool SwitchPrintService (global::Android.Content.Context? p0, string? p1, string? p2, bool p3)
		{
			if (id_switchPrintService_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Z == IntPtr.Zero)
				id_switchPrintService_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Z = JNIEnv.GetMethodID (class_ref, "switchPrintService", "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;Z)Z");
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			JValue* __args = stackalloc JValue [4];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (native_p1);
			__args [2] = new JValue (native_p2);
			__args [3] = new JValue (p3);
			bool __ret = JNIEnv.CallBooleanMethod  (Handle, id_switchPrintService_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Z, __args);
			JNIEnv.DeleteLocalRef (native_p1);
			JNIEnv.DeleteLocalRef (native_p2);
			return __ret;
		}

		static Delegate? cb_switchSimCard_I;
#pragma warning disable 0169
		static Delegate GetSwitchSimCard_IHandler ()
		{
			if (cb_switchSimCard_I is null)
				cb_switchSimCard_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_Z) n_SwitchSimCard_I);
			return cb_switchSimCard_I;
		}

		/// <summary>
		/// Forwards the int and returns the managed boolean to Java.
		/// </summary>
		static bool n_SwitchSimCard_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ISys> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			bool __ret = __this.SwitchSimCard (p0);
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_switchSimCard_I;
		/// <summary>
		/// Sends one int to switchSimCard ("(I)Z") and returns the Java boolean unchanged.
		/// </summary>
		public unsafe bool SwitchSimCard (int p0)
		{
			if (id_switchSimCard_I == IntPtr.Zero)
				id_switchSimCard_I = JNIEnv.GetMethodID (class_ref, "switchSimCard", "(I)Z");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			bool __ret = JNIEnv.CallBooleanMethod  (Handle, id_switchSimCard_I, __args);
			return __ret;
		}

	}
}
