/*
 * Links a Java object implementing com/jalrera/dal/ISys with managed code in both directions, for
 * touch mode, Wi-Fi hotspot, app uninstall, terminal unlock, firmware, time zone, signature and
 * configuration-write operations. Each operation has three parts: a Get…Handler that lazily builds
 * and caches a delegate, an n_… callback that Java reaches through that delegate to run a managed
 * ISys implementation, and a public method that calls the Java method on Handle through JNI.
 * Public methods look up their JNI method ID on first use and keep it in a static id_ field shared
 * by all instances. They then pack arguments into a stack-allocated JValue array whose order must
 * match the Java descriptor. Strings and arrays become local references that are released once the
 * call returns; the byte array is released only when one was passed.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Jalrera.Dal
{
	internal partial class ISysInvoker : global::Java.Lang.Object, global::Com.Jalrera.Dal.ISys {
		/// <summary>
		/// Peer member table keyed on the Java class name and this invoker type, through which the
		/// Java interop runtime resolves members for this binding.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/jalrera/dal/ISys", typeof (ISysInvoker));

#pragma warning disable 0169
		/// <summary>
		/// Returns the delegate registered as the native side of switchTouchMode. It is built on
		/// the first request and the cached instance is returned afterwards, so repeated
		/// registration reuses one wrapper around n_SwitchTouchMode….
		/// </summary>
		static Delegate GetSwitchTouchMode_Lcom_jalrera_dal_entity_ETouchMode_Handler ()
		{
			if (cb_switchTouchMode_Lcom_jalrera_dal_entity_ETouchMode_ == null)
				cb_switchTouchMode_Lcom_jalrera_dal_entity_ETouchMode_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SwitchTouchMode_Lcom_jalrera_dal_entity_ETouchMode_);
			return cb_switchTouchMode_Lcom_jalrera_dal_entity_ETouchMode_;
		}

		/// <summary>
		/// Entry point when Java calls switchTouchMode on an object backed by managed code. Handles
		/// arrive raw and are turned into managed peers before the managed method runs.
		/// </summary>
		static void n_SwitchTouchMode_Lcom_jalrera_dal_entity_ETouchMode_ (nint jnienv, nint native__this, nint native_p0)
		{
			// DoNotTransfer leaves ownership of the incoming handle with the JNI caller, so this
			// method releases no reference itself.
			global::Com.Jalrera.Dal.ISys __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ISys> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The ! only silences the nullable warning; it has no runtime effect, so a null Java
			// argument reaches SwitchTouchMode as null.
			global::Com.Jalrera.Dal.Entity.ETouchMode p0 = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.ETouchMode> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.SwitchTouchMode (p0);
		}
#pragma warning restore 0169

		public unsafe void SwitchTouchMode (global::Com.Jalrera.Dal.Entity.ETouchMode? p0)
		{
			// The method ID is looked up only while the cached value is still zero. The descriptor
			// string must match the Java signature exactly, or the lookup fails.
			if (id_switchTouchMode_Lcom_jalrera_dal_entity_ETouchMode_ == IntPtr.Zero)
				id_switchTouchMode_Lcom_jalrera_dal_entity_ETouchMode_ = JNIEnv.GetMethodID (class_ref, "switchTouchMode", "(Lcom/jalrera/dal/entity/ETouchMode;)V");
			JValue* __args = stackalloc JValue [1];
			// The Java object is passed straight from its peer, so no local reference is created
			// and none needs deleting afterwards.
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (Handle, id_switchTouchMode_Lcom_jalrera_dal_entity_ETouchMode_, __args);
		}

#pragma warning disable 0169
		/// <summary>
		/// Same lazy delegate caching as above; the marshaller takes the env and this pointers and
		/// returns a boolean.
		/// </summary>
		static Delegate GetTurnOffWiFiHotspotHandler ()
		{
			if (cb_turnOffWiFiHotspot == null)
				cb_turnOffWiFiHotspot = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_TurnOffWiFiHotspot);
			return cb_turnOffWiFiHotspot;
		}

		static bool n_TurnOffWiFiHotspot (nint jnienv, nint native__this)
		{
			global::Com.Jalrera.Dal.ISys __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ISys> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.TurnOffWiFiHotspot ();
		}
#pragma warning restore 0169

		/// <summary>
		/// With no arguments, no JValue array is built and the boolean result from Java is returned
		/// directly.
		/// </summary>
		public unsafe bool TurnOffWiFiHotspot ()
		{
			if (id_turnOffWiFiHotspot == IntPtr.Zero)
				id_turnOffWiFiHotspot = JNIEnv.GetMethodID (class_ref, "turnOffWiFiHotspot", "()Z");
			return JNIEnv.CallBooleanMethod (Handle, id_turnOffWiFiHotspot);
		}

#pragma warning disable 0169
		static Delegate GetTurnOnWiFiHotspot_Ljava_lang_String_Ljava_lang_String_IHandler ()
		{
			if (cb_turnOnWiFiHotspot_Ljava_lang_String_Ljava_lang_String_I == null)
				cb_turnOnWiFiHotspot_Ljava_lang_String_Ljava_lang_String_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLI_Z) n_TurnOnWiFiHotspot_Ljava_lang_String_Ljava_lang_String_I);
			return cb_turnOnWiFiHotspot_Ljava_lang_String_Ljava_lang_String_I;
		}

		/// <summary>
		/// Both Java strings are copied into managed strings before the call, and the int passes
		/// through unchanged.
		/// </summary>
		static bool n_TurnOnWiFiHotspot_Ljava_lang_String_Ljava_lang_String_I (nint jnienv, nint native__this, nint native_p0, nint native_p1, int p2)
		{
			global::Com.Jalrera.Dal.ISys __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ISys> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			string? p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			return __this.TurnOnWiFiHotspot (p0!, p1!, p2);
		}
#pragma warning restore 0169

		/// <summary>
		/// This overload and the four-argument one keep separate cached IDs, because their
		/// descriptors differ in the trailing int count and JNI resolves each to a distinct method.
		/// </summary>
		public unsafe bool TurnOnWiFiHotspot (string? p0, string? p1, int p2)
		{
			if (id_turnOnWiFiHotspot_Ljava_lang_String_Ljava_lang_String_I == IntPtr.Zero)
				id_turnOnWiFiHotspot_Ljava_lang_String_Ljava_lang_String_I = JNIEnv.GetMethodID (class_ref, "turnOnWiFiHotspot", "(Ljava/lang/String;Ljava/lang/String;I)Z");
			// Each NewString creates a local reference that is deleted after the Java call;
			// without the deletes they would pile up until the current JNI frame ends.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (native_p1);
			__args [2] = new JValue (p2);
			// The result is held in a local so that both string references can be released before
			// returning.
			bool __ret = JNIEnv.CallBooleanMethod (Handle, id_turnOnWiFiHotspot_Ljava_lang_String_Ljava_lang_String_I, __args);
			JNIEnv.DeleteLocalRef (native_p0);
			JNIEnv.DeleteLocalRef (native_p1);
			return __ret;
		}

#pragma warning disable 0169
		static Delegate GetTurnOnWiFiHotspot_Ljava_lang_String_Ljava_lang_String_IIHandler ()
		{
			if (cb_turnOnWiFiHotspot_Ljava_lang_String_Ljava_lang_String_II == null)
				cb_turnOnWiFiHotspot_Ljava_lang_String_Ljava_lang_String_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLII_Z) n_TurnOnWiFiHotspot_Ljava_lang_String_Ljava_lang_String_II);
			return cb_turnOnWiFiHotspot_Ljava_lang_String_Ljava_lang_String_II;
		}

		/// <summary>
		/// Same as the three-argument callback but with a second int forwarded to the four-argument
		/// managed overload.
		/// </summary>
		static bool n_TurnOnWiFiHotspot_Ljava_lang_String_Ljava_lang_String_II (nint jnienv, nint native__this, nint native_p0, nint native_p1, int p2, int p3)
		{
			global::Com.Jalrera.Dal.ISys __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ISys> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			string? p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			return __this.TurnOnWiFiHotspot (p0!, p1!, p2, p3);
		}
#pragma warning restore 0169

		public unsafe bool TurnOnWiFiHotspot (string? p0, string? p1, int p2, int p3)
		{
			if (id_turnOnWiFiHotspot_Ljava_lang_String_Ljava_lang_String_II == IntPtr.Zero)
				id_turnOnWiFiHotspot_Ljava_lang_String_Ljava_lang_String_II = JNIEnv.GetMethodID (class_ref, "turnOnWiFiHotspot", "(Ljava/lang/String;Ljava/lang/String;II)Z");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			// Slots 0 to 3 map in order to String, String, int, int in
			// "(Ljava/lang/String;Ljava/lang/String;II)Z"; reordering them would send values to
			// the wrong Java parameters.
			JValue* __args = stackalloc JValue [4];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (native_p1);
			__args [2] = new JValue (p2);
			__args [3] = new JValue (p3);
			bool __ret = JNIEnv.CallBooleanMethod (Handle, id_turnOnWiFiHotspot_Ljava_lang_String_Ljava_lang_String_II, __args);
			JNIEnv.DeleteLocalRef (native_p0);
			JNIEnv.DeleteLocalRef (native_p1);
			return __ret;
		}

#pragma warning disable 0169
		static Delegate GetUninstallApp_Ljava_lang_String_Handler ()
		{
			if (cb_uninstallApp_Ljava_lang_String_ == null)
				cb_uninstallApp_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_I) n_UninstallApp_Ljava_lang_String_);
			return cb_uninstallApp_Ljava_lang_String_;
		}

		/// <summary>
		/// The Java string is converted to a managed string and the int result of the managed
		/// UninstallApp goes back to Java unchanged.
		/// </summary>
		static int n_UninstallApp_Ljava_lang_String_ (nint jnienv, nint native__this, nint native_p0)
		{
			global::Com.Jalrera.Dal.ISys __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ISys> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			return __this.UninstallApp (p0!);
		}
#pragma warning restore 0169

		public unsafe int UninstallApp (string? p0)
		{
			if (id_uninstallApp_Ljava_lang_String_ == IntPtr.Zero)
				id_uninstallApp_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "uninstallApp", "(Ljava/lang/String;)I");
			// The package string becomes a local reference that is freed after CallIntMethod
			// returns, and the Java int result is then passed back as is.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			int __ret = JNIEnv.CallIntMethod (Handle, id_uninstallApp_Ljava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
			return __ret;
		}

#pragma warning disable 0169
		static Delegate GetUnlockTerminal_arrayBLcom_jalrera_dal_entity_ASCaller_Handler ()
		{
			if (cb_unlockTerminal_arrayBLcom_jalrera_dal_entity_ASCaller_ == null)
				cb_unlockTerminal_arrayBLcom_jalrera_dal_entity_ASCaller_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_UnlockTerminal_arrayBLcom_jalrera_dal_entity_ASCaller_);
			return cb_unlockTerminal_arrayBLcom_jalrera_dal_entity_ASCaller_;
		}

		/// <summary>
		/// Java's byte array is copied into a new managed array and the second argument is resolved
		/// to its ASCaller peer before the managed call.
		/// </summary>
		static void n_UnlockTerminal_arrayBLcom_jalrera_dal_entity_ASCaller_ (nint jnienv, nint native__this, nint native_p0, nint native_p1)
		{
			global::Com.Jalrera.Dal.ISys __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ISys> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			byte[]? p0 = (byte[]?) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
			global::Com.Jalrera.Dal.Entity.ASCaller p1 = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.ASCaller> (native_p1, JniHandleOwnership.DoNotTransfer)!;
			__this.UnlockTerminal (p0!, p1);
			// Changes the managed implementation makes to the array are copied back into the Java
			// array so the Java caller sees them. When Java passed null there is nothing to copy.
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
		}
#pragma warning restore 0169

		public unsafe void UnlockTerminal (byte[]? p0, global::Com.Jalrera.Dal.Entity.ASCaller? p1)
		{
			if (id_unlockTerminal_arrayBLcom_jalrera_dal_entity_ASCaller_ == IntPtr.Zero)
				id_unlockTerminal_arrayBLcom_jalrera_dal_entity_ASCaller_ = JNIEnv.GetMethodID (class_ref, "unlockTerminal", "([BLcom/jalrera/dal/entity/ASCaller;)V");
			// NewArray copies the managed bytes into a new Java array that the Java method works
			// on.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (p1);
			JNIEnv.CallVoidMethod (Handle, id_unlockTerminal_arrayBLcom_jalrera_dal_entity_ASCaller_, __args);
			// After the call the Java array's contents are copied back into p0, so a Java method
			// that fills the buffer, for example writing 8 bytes into an 8-byte array, leaves
			// those bytes in the caller's array. With a null p0 there is no copy-back and no
			// delete.
			if (p0 != null) {
				JNIEnv.CopyArray (native_p0, p0);
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

#pragma warning disable 0169
		static Delegate GetUpdateFirmware_Ljava_lang_String_Handler ()
		{
			if (cb_updateFirmware_Ljava_lang_String_ == null)
				cb_updateFirmware_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_I) n_UpdateFirmware_Ljava_lang_String_);
			return cb_updateFirmware_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts the Java string and returns the managed UpdateFirmware result to Java as an
		/// int.
		/// </summary>
		static int n_UpdateFirmware_Ljava_lang_String_ (nint jnienv, nint native__this, nint native_p0)
		{
			global::Com.Jalrera.Dal.ISys __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ISys> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			return __this.UpdateFirmware (p0!);
		}
#pragma warning restore 0169

		public unsafe int UpdateFirmware (string? p0)
		{
			if (id_updateFirmware_Ljava_lang_String_ == IntPtr.Zero)
				id_updateFirmware_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "updateFirmware", "(Ljava/lang/String;)I");
			// The string's local reference is deleted only after CallIntMethod returns, since Java
			// reads it during the call.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			int __ret = JNIEnv.CallIntMethod (Handle, id_updateFirmware_Ljava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
			return __ret;
		}

#pragma warning disable 0169
		static Delegate GetUpdateSystemTimeZoneData_Ljava_lang_String_Handler ()
		{
			if (cb_updateSystemTimeZoneData_Ljava_lang_String_ == null)
				cb_updateSystemTimeZoneData_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_UpdateSystemTimeZoneData_Ljava_lang_String_);
			return cb_updateSystemTimeZoneData_Ljava_lang_String_;
		}

		/// <summary>
		/// Void callback that converts the Java string and forwards it to the managed
		/// UpdateSystemTimeZoneData.
		/// </summary>
		static void n_UpdateSystemTimeZoneData_Ljava_lang_String_ (nint jnienv, nint native__this, nint native_p0)
		{
			global::Com.Jalrera.Dal.ISys __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ISys> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.UpdateSystemTimeZoneData (p0!);
		}
#pragma warning restore 0169

		public unsafe void UpdateSystemTimeZoneData (string? p0)
		{
			if (id_updateSystemTimeZoneData_Ljava_lang_String_ == IntPtr.Zero)
				id_updateSystemTimeZoneData_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "updateSystemTimeZoneData", "(Ljava/lang/String;)V");
			// Same string marshalling as above with a void call, so nothing is returned after the
			// local reference is freed.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			JNIEnv.CallVoidMethod (Handle, id_updateSystemTimeZoneData_Ljava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
		}

#pragma warning disable 0169
		static Delegate GetVerifySign_ILjava_lang_String_Handler ()
		{
			if (cb_verifySign_ILjava_lang_String_ == null)
				cb_verifySign_ILjava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIL_Z) n_VerifySign_ILjava_lang_String_);
			return cb_verifySign_ILjava_lang_String_;
		}

		/// <summary>
		/// Here the int comes first and the string second, following the descriptor
		/// "(ILjava/lang/String;)Z", and only the string needs conversion.
		/// </summary>
		static bool n_VerifySign_ILjava_lang_String_ (nint jnienv, nint native__this, int p0, nint native_p1)
		{
			global::Com.Jalrera.Dal.ISys __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ISys> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			return __this.VerifySign (p0, p1!);
		}
#pragma warning restore 0169

		public unsafe bool VerifySign (int p0, string? p1)
		{
			if (id_verifySign_ILjava_lang_String_ == IntPtr.Zero)
				id_verifySign_ILjava_lang_String_ = JNIEnv.GetMethodID (class_ref, "verifySign", "(ILjava/lang/String;)Z");
			IntPtr native_p1 = JNIEnv.NewString (p1);
			JValue* __args = stackalloc JValue [2];
			// The int goes in slot 0 and the string reference in slot 1, the same order as the
			// Java signature; swapping them would pass a string reference where Java expects an
			// int.
			__args [0] = new JValue (p0);
			__args [1] = new JValue (native_p1);
			bool __ret = JNIEnv.CallBooleanMethod (Handle, id_verifySign_ILjava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_p1);
			return __ret;
		}

#pragma warning disable 0169
		static Delegate GetWriteCSN_Ljava_lang_String_Handler ()
		{
			if (cb_writeCSN_Ljava_lang_String_ == null)
				cb_writeCSN_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_WriteCSN_Ljava_lang_String_);
			return cb_writeCSN_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts the Java string and forwards it to the managed WriteCSN with no result.
		/// </summary>
		static void n_WriteCSN_Ljava_lang_String_ (nint jnienv, nint native__this, nint native_p0)
		{
			global::Com.Jalrera.Dal.ISys __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ISys> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.WriteCSN (p0!);
		}
#pragma warning restore 0169

		public unsafe void WriteCSN (string? p0)
		{
			if (id_writeCSN_Ljava_lang_String_ == IntPtr.Zero)
				id_writeCSN_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "writeCSN", "(Ljava/lang/String;)V");
			// A local reference for the string is created, passed to the void Java method, then
			// deleted.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			JNIEnv.CallVoidMethod (Handle, id_writeCSN_Ljava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
		}

#pragma warning disable 0169
		static Delegate GetWriteCustomerResConfig_Ljava_lang_String_Handler ()
		{
			if (cb_writeCustomerResConfig_Ljava_lang_String_ == null)
				cb_writeCustomerResConfig_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_WriteCustomerResConfig_Ljava_lang_String_);
			return cb_writeCustomerResConfig_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts the Java string and forwards it to the managed WriteCustomerResConfig with no
		/// result.
		/// </summary>
		static void n_WriteCustomerResConfig_Ljava_lang_String_ (nint jnienv, nint native__this, nint native_p0)
		{
			global::Com.Jalrera.Dal.ISys __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ISys> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.WriteCustomerResConfig (p0!);
		}
#pragma warning restore 0169

		public unsafe void WriteCustomerResConfig (string? p0)
		{
			if (id_writeCustomerResConfig_Ljava_lang_String_ == IntPtr.Zero)
				id_writeCustomerResConfig_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "writeCustomerResConfig", "(Ljava/lang/String;)V");
			// Same create-call-delete sequence for the string as WriteCSN, using its own cached
			// method ID.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			JNIEnv.CallVoidMethod (Handle, id_writeCustomerResConfig_Ljava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
		}

	}
}
