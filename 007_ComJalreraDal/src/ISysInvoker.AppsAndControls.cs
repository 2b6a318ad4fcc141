/*
 * Bridges calls in both directions between managed code and a Java object that implements ISys,
 * one JNI method at a time. Each Java method has up to three members here: a handler getter that
 * builds and caches the delegate used when Java calls into managed code, a static n_ callback that
 * turns the raw JNI handles back into managed values and calls the managed ISys, and a public
 * method that does the reverse for managed callers. Method IDs and delegates are looked up once,
 * kept in static fields shared by every instance, and reused. Byte arrays are copied across and
 * then copied back after the call, so changes made on either side reach the caller.
 */
using System;
using Android.Runtime;
using Com.Jalrera.Dal.Entity;
using Java.Interop;
using Java.Lang;
using Object = Java.Lang.Object;

namespace Com.Jalrera.Dal
{
    internal partial class ISysInvoker
    {
        /// <summary>
        /// Entry point Java reaches through the registered delegate: jnienv and native__this come
        /// from JNI, and the bool arrives already converted, so it can be passed straight to the
        /// managed implementation.
        /// </summary>
        static void n_EnableShortPressPowerKey_Z (IntPtr jnienv, IntPtr native__this, bool p0)
        {
            // DoNotTransfer leaves the reference owned by the JNI caller, so the wrapper does not
            // release a handle it never owned. The result is the managed peer object for the Java
            // reference.
            var __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ISys> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.EnableShortPressPowerKey (p0);
        }

        /// <summary>
        /// Managed-to-Java direction: this calls the Java method enableShortPressPowerKey on the
        /// object behind Handle and returns nothing, matching the "V" at the end of its signature.
        /// </summary>
        public unsafe void EnableShortPressPowerKey (bool p0)
        {
            // The method ID is resolved only while the static field still holds IntPtr.Zero. After
            // the first call it is reused for every instance, since every instance shares
            // class_ref.
            if (id_enableShortPressPowerKey_Z == IntPtr.Zero)
                id_enableShortPressPowerKey_Z = JNIEnv.GetMethodID (class_ref, "enableShortPressPowerKey", "(Z)V");
            // The JNI argument block lives on the stack and is freed when the method returns, so
            // no heap array is allocated per call. Its length must match the number of parameters
            // in the signature, here one.
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (p0);
            // Handle is the Java reference this invoker wraps. The call runs synchronously on the
            // current thread.
            JNIEnv.CallVoidMethod (Handle, id_enableShortPressPowerKey_Z, __args);
        }

        /// <summary>
        /// The delegate is created once and kept in a static field, so it stays reachable for as
        /// long as Java may hold a pointer to it. Repeated calls return the same instance.
        /// </summary>
        static Delegate GetEnableShutdownConfirm_ZHandler ()
        {
            if (cb_enableShutdownConfirm_Z == null)
                cb_enableShutdownConfirm_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_EnableShutdownConfirm_Z);
            return cb_enableShutdownConfirm_Z;
        }

        static void n_EnableShutdownConfirm_Z (IntPtr jnienv, IntPtr native__this, bool p0)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ISys> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.EnableShutdownConfirm (p0);
        }

        /// <summary>
        /// Same lazy-ID, one-argument pattern as EnableShortPressPowerKey, aimed at the Java method
        /// enableShutdownConfirm with signature "(Z)V".
        /// </summary>
        public unsafe void EnableShutdownConfirm (bool p0)
        {
            if (id_enableShutdownConfirm_Z == IntPtr.Zero)
                id_enableShutdownConfirm_Z = JNIEnv.GetMethodID (class_ref, "enableShutdownConfirm", "(Z)V");
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (p0);
            JNIEnv.CallVoidMethod (Handle, id_enableShutdownConfirm_Z, __args);
        }

        static Delegate GetEnableStatusBar_ZHandler ()
        {
            if (cb_enableStatusBar_Z == null)
                cb_enableStatusBar_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_EnableStatusBar_Z);
            return cb_enableStatusBar_Z;
        }

        static void n_EnableStatusBar_Z (IntPtr jnienv, IntPtr native__this, bool p0)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ISys> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.EnableStatusBar (p0);
        }

        /// <summary>
        /// Forwards the flag to Java enableStatusBar. p0 is sent unchanged as a JNI boolean.
        /// </summary>
        public unsafe void EnableStatusBar (bool p0)
        {
            if (id_enableStatusBar_Z == IntPtr.Zero)
                id_enableStatusBar_Z = JNIEnv.GetMethodID (class_ref, "enableStatusBar", "(Z)V");
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (p0);
            JNIEnv.CallVoidMethod (Handle, id_enableStatusBar_Z, __args);
        }

        static Delegate GetEnableSystemOTA_ZHandler ()
        {
            if (cb_enableSystemOTA_Z == null)
                cb_enableSystemOTA_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_EnableSystemOTA_Z);
            return cb_enableSystemOTA_Z;
        }

        static void n_EnableSystemOTA_Z (IntPtr jnienv, IntPtr native__this, bool p0)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ISys> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.EnableSystemOTA (p0);
        }

        /// <summary>
        /// Forwards the flag to Java enableSystemOTA through the same cached method ID and stack
        /// argument pattern.
        /// </summary>
        public unsafe void EnableSystemOTA (bool p0)
        {
            if (id_enableSystemOTA_Z == IntPtr.Zero)
                id_enableSystemOTA_Z = JNIEnv.GetMethodID (class_ref, "enableSystemOTA", "(Z)V");
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (p0);
            JNIEnv.CallVoidMethod (Handle, id_enableSystemOTA_Z, __args);
        }

        static Delegate GetEnableUsbPermissionDialog_ZHandler()
        {
            if (cb_enableUsbPermissionDialog_Z == null)
                cb_enableUsbPermissionDialog_Z = JNINativeWrapper.CreateDelegate((_JniMarshal_PPZ_V)n_EnableUsbPermissionDialog_Z);
            return cb_enableUsbPermissionDialog_Z;
        }

        /// <summary>
        /// Uses the short GetObject&lt;ISys&gt; form, which takes the same arguments and ownership
        /// mode as the fully qualified calls above.
        /// </summary>
        static void n_EnableUsbPermissionDialog_Z(IntPtr jnienv, IntPtr native__this, bool p0)
        {
            var __this = GetObject<ISys>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.EnableUsbPermissionDialog(p0);
        }

        public unsafe void EnableUsbPermissionDialog(bool p0)
        {
            if (id_enableUsbPermissionDialog_Z == IntPtr.Zero)
                id_enableUsbPermissionDialog_Z = JNIEnv.GetMethodID(class_ref, "enableUsbPermissionDialog", "(Z)V");
            JValue* __args = stackalloc JValue[1];
            __args[0] = new JValue(p0);
            JNIEnv.CallVoidMethod(Handle, id_enableUsbPermissionDialog_Z, __args);
        }

        static Delegate GetEnableVolumeKey_ZHandler()
        {
            if (cb_enableVolumeKey_Z == null)
                cb_enableVolumeKey_Z = JNINativeWrapper.CreateDelegate((_JniMarshal_PPZ_V)n_EnableVolumeKey_Z);
            return cb_enableVolumeKey_Z;
        }

        static void n_EnableVolumeKey_Z(IntPtr jnienv, IntPtr native__this, bool p0)
        {
            var __this = GetObject<ISys>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.EnableVolumeKey(p0);
        }

        /// <summary>
        /// Forwards the flag to Java enableVolumeKey. Nothing is returned, and no local references
        /// are created because the only argument is a primitive.
        /// </summary>
        public unsafe void EnableVolumeKey(bool p0)
        {
            if (id_enableVolumeKey_Z == IntPtr.Zero)
                id_enableVolumeKey_Z = JNIEnv.GetMethodID(class_ref, "enableVolumeKey", "(Z)V");
            JValue* __args = stackalloc JValue[1];
            __args[0] = new JValue(p0);
            JNIEnv.CallVoidMethod(Handle, id_enableVolumeKey_Z, __args);
        }

        static Delegate GetEnableWiFiDHCPHandler()
        {
            // _JniMarshal_PP_Z takes only env and this, then returns a boolean, which matches the
            // argument-less "()Z" signature used below.
            if (cb_enableWiFiDHCP == null)
                cb_enableWiFiDHCP = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_Z)n_EnableWiFiDHCP);
            return cb_enableWiFiDHCP;
        }

        static bool n_EnableWiFiDHCP(IntPtr jnienv, IntPtr native__this)
        {
            var __this = GetObject<ISys>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.EnableWiFiDHCP();
        }

        /// <summary>
        /// Takes no arguments, so no argument block is built. The JNI boolean from enableWiFiDHCP
        /// is returned as the managed bool.
        /// </summary>
        public unsafe bool EnableWiFiDHCP()
        {
            if (id_enableWiFiDHCP == IntPtr.Zero)
                id_enableWiFiDHCP = JNIEnv.GetMethodID(class_ref, "enableWiFiDHCP", "()Z");
            return JNIEnv.CallBooleanMethod(Handle, id_enableWiFiDHCP);
        }

        static Delegate GetGetAppLogs_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler()
        {
            if (cb_getAppLogs_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ == null)
                cb_getAppLogs_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPLLL_I)n_GetAppLogs_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_);
            return cb_getAppLogs_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
        }

        /// <summary>
        /// Each Java string handle is copied into a new managed string, and the Java references
        /// stay owned by the caller. The int result goes back to Java unchanged.
        /// </summary>
        static int n_GetAppLogs_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
        {
            var __this = GetObject<ISys>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string p0 = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
            string p1 = JNIEnv.GetString(native_p1, JniHandleOwnership.DoNotTransfer);
            string p2 = JNIEnv.GetString(native_p2, JniHandleOwnership.DoNotTransfer);
            return __this.GetAppLogs(p0, p1, p2);
        }

        public unsafe int GetAppLogs(string p0, string p1, string p2)
        {
            if (id_getAppLogs_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
                id_getAppLogs_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID(class_ref, "getAppLogs", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)I");
            // Each NewString creates a JNI local reference. All three must stay valid until
            // CallIntMethod returns, and are deleted only afterwards.
            IntPtr native_p0 = JNIEnv.NewString(p0);
            IntPtr native_p1 = JNIEnv.NewString(p1);
            IntPtr native_p2 = JNIEnv.NewString(p2);
            JValue* __args = stackalloc JValue[3];
            __args[0] = new JValue(native_p0);
            __args[1] = new JValue(native_p1);
            __args[2] = new JValue(native_p2);
            // The int is captured before the local refs are released, so the cleanup below cannot
            // affect the value returned.
            int __ret = JNIEnv.CallIntMethod(Handle, id_getAppLogs_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_, __args);
            // Deleting the local refs frees their slots in the JNI local reference table, which
            // would otherwise fill up if this method were called many times in a loop on a native
            // thread.
            JNIEnv.DeleteLocalRef(native_p0);
            JNIEnv.DeleteLocalRef(native_p1);
            JNIEnv.DeleteLocalRef(native_p2);
            return __ret;
        }

        static Delegate GetGetAppsWhitelist_arrayBLcom_jalrera_dal_entity_ASCaller_Handler()
        {
            if (cb_getAppsWhitelist_arrayBLcom_jalrera_dal_entity_ASCaller_ == null)
                cb_getAppsWhitelist_arrayBLcom_jalrera_dal_entity_ASCaller_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPLL_L)n_GetAppsWhitelist_arrayBLcom_jalrera_dal_entity_ASCaller_);
            return cb_getAppsWhitelist_arrayBLcom_jalrera_dal_entity_ASCaller_;
        }

        /// <summary>
        /// The incoming Java byte array is copied into a new managed byte[], and the ASCaller
        /// reference is wrapped without taking ownership.
        /// </summary>
        static IntPtr n_GetAppsWhitelist_arrayBLcom_jalrera_dal_entity_ASCaller_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
        {
            var __this = GetObject<ISys>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var p0 = (byte[])JNIEnv.GetArray(native_p0, JniHandleOwnership.DoNotTransfer, typeof(byte));
            var p1 = GetObject<ASCaller>(native_p1, JniHandleOwnership.DoNotTransfer);
            // ToLocalJniHandle turns the managed list into a Java list handle returned to the
            // caller as a local reference. It runs before the array copy-back, so the list is
            // already fixed when the write-back happens.
            var __ret = global::Android.Runtime.JavaList<string>.ToLocalJniHandle(__this.GetAppsWhitelist(p0, p1));
            // Copies any changes the managed code made to p0 back into the caller's Java array.
            // Without this, writes into the buffer would be lost, because p0 is a separate copy.
            // Skipped when the Java side passed null.
            if (p0 != null)
                JNIEnv.CopyArray(p0, native_p0);
            return __ret;
        }

        /// <summary>
        /// Sends a byte buffer and an ASCaller to Java getAppsWhitelist and returns the Java list
        /// as an IList&lt;string&gt;. The buffer is also an output: whatever Java writes into it is
        /// copied back into p0.
        /// </summary>
        public unsafe global::System.Collections.Generic.IList<string> GetAppsWhitelist(byte[] p0, ASCaller p1)
        {
            if (id_getAppsWhitelist_arrayBLcom_jalrera_dal_entity_ASCaller_ == IntPtr.Zero)
                id_getAppsWhitelist_arrayBLcom_jalrera_dal_entity_ASCaller_ = JNIEnv.GetMethodID(class_ref, "getAppsWhitelist", "([BLcom/jalrera/dal/entity/ASCaller;)Ljava/util/List;");
            // Makes a Java copy of p0 for the call. The copy-back and delete below run only when
            // p0 is non-null, pairing cleanup with the array that was actually sent.
            IntPtr native_p0 = JNIEnv.NewArray(p0);
            JValue* __args = stackalloc JValue[2];
            __args[0] = new JValue(native_p0);
            // A null ASCaller is sent as a Java null reference rather than throwing.
            __args[1] = new JValue(p1 == null ? IntPtr.Zero : ((Object)p1).Handle);
            // TransferLocalRef hands the returned local reference to the JavaList wrapper, which
            // takes ownership of it. The wrapper is not deleted here.
            global::System.Collections.Generic.IList<string> __ret = global::Android.Runtime.JavaList<string>.FromJniHandle(JNIEnv.CallObjectMethod(Handle, id_getAppsWhitelist_arrayBLcom_jalrera_dal_entity_ASCaller_, __args), JniHandleOwnership.TransferLocalRef);
            if (p0 != null)
            {
                // The copy-back must come before DeleteLocalRef, because the Java array can no
                // longer be read once its reference is deleted.
                JNIEnv.CopyArray(native_p0, p0);
                JNIEnv.DeleteLocalRef(native_p0);
            }
            return __ret;
        }

        static Delegate GetGetLockTerminalStatus_arrayBLcom_jalrera_dal_entity_ASCaller_Handler()
        {
            if (cb_getLockTerminalStatus_arrayBLcom_jalrera_dal_entity_ASCaller_ == null)
                cb_getLockTerminalStatus_arrayBLcom_jalrera_dal_entity_ASCaller_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPLL_Z)n_GetLockTerminalStatus_arrayBLcom_jalrera_dal_entity_ASCaller_);
            return cb_getLockTerminalStatus_arrayBLcom_jalrera_dal_entity_ASCaller_;
        }

        static bool n_GetLockTerminalStatus_arrayBLcom_jalrera_dal_entity_ASCaller_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
        {
            var __this = GetObject<ISys>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Same in/out buffer handling as the whitelist callback, but the result is a plain
            // bool, so no return handle is built.
            var p0 = (byte[])JNIEnv.GetArray(native_p0, JniHandleOwnership.DoNotTransfer, typeof(byte));
            var p1 = GetObject<ASCaller>(native_p1, JniHandleOwnership.DoNotTransfer);
            bool __ret = __this.GetLockTerminalStatus(p0, p1);
            if (p0 != null)
                JNIEnv.CopyArray(p0, native_p0);
            return __ret;
        }

        public unsafe bool GetLockTerminalStatus(byte[] p0, ASCaller p1)
        {
            if (id_getLockTerminalStatus_arrayBLcom_jalrera_dal_entity_ASCaller_ == IntPtr.Zero)
                id_getLockTerminalStatus_arrayBLcom_jalrera_dal_entity_ASCaller_ = JNIEnv.GetMethodID(class_ref, "getLockTerminalStatus", "([BLcom/jalrera/dal/entity/ASCaller;)Z");
            IntPtr native_p0 = JNIEnv.NewArray(p0);
            JValue* __args = stackalloc JValue[2];
            __args[0] = new JValue(native_p0);
            __args[1] = new JValue(p1 == null ? IntPtr.Zero : ((Object)p1).Handle);
            // Java may write into the byte array during this call. The managed result is read
            // first, then the contents are mirrored back into p0.
            bool __ret = JNIEnv.CallBooleanMethod(Handle, id_getLockTerminalStatus_arrayBLcom_jalrera_dal_entity_ASCaller_, __args);
            if (p0 != null)
            {
                JNIEnv.CopyArray(native_p0, p0);
                JNIEnv.DeleteLocalRef(native_p0);
            }
            return __ret;
        }

        static Delegate GetGetRandom_IHandler()
        {
            if (cb_getRandom_I == null)
                cb_getRandom_I = JNINativeWrapper.CreateDelegate((_JniMarshal_PPI_L)n_GetRandom_I);
            return cb_getRandom_I;
        }

        /// <summary>
        /// The managed byte[] result becomes a new Java array. Its local reference is the return
        /// value, so Java takes it over and it is not deleted here.
        /// </summary>
        static IntPtr n_GetRandom_I(IntPtr jnienv, IntPtr native__this, int p0)
        {
            var __this = GetObject<ISys>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewArray(__this.GetRandom(p0));
        }

        /// <summary>
        /// Asks Java getRandom with an int argument and copies the returned Java byte array into a
        /// new managed array.
        /// </summary>
        public unsafe byte[] GetRandom(int p0)
        {
            if (id_getRandom_I == IntPtr.Zero)
                id_getRandom_I = JNIEnv.GetMethodID(class_ref, "getRandom", "(I)[B");
            JValue* __args = stackalloc JValue[1];
            __args[0] = new JValue(p0);
            // TransferLocalRef lets GetArray release the returned local reference after copying,
            // so nothing is left in the local table. The result is cast to byte[] because GetArray
            // returns an untyped array.
            return (byte[])JNIEnv.GetArray(JNIEnv.CallObjectMethod(Handle, id_getRandom_I, __args), JniHandleOwnership.TransferLocalRef, typeof(byte));
        }

        static Delegate GetGetTermInfoExtHandler()
        {
            if (cb_getTermInfoExt == null)
                cb_getTermInfoExt = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L)n_GetTermInfoExt);
            return cb_getTermInfoExt;
        }

        static IntPtr n_GetTermInfoExt(IntPtr jnienv, IntPtr native__this)
        {
            var __this = GetObject<ISys>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewArray(__this.GetTermInfoExt());
        }

        /// <summary>
        /// No argument block is needed here, so the method is not marked unsafe and uses the
        /// CallObjectMethod overload without arguments.
        /// </summary>
        public byte[] GetTermInfoExt()
        {
            if (id_getTermInfoExt == IntPtr.Zero)
                id_getTermInfoExt = JNIEnv.GetMethodID(class_ref, "getTermInfoExt", "()[B");
            // Same ownership rule as GetRandom: the returned array reference is consumed by
            // GetArray after the copy.
            return (byte[])JNIEnv.GetArray(JNIEnv.CallObjectMethod(Handle, id_getTermInfoExt), JniHandleOwnership.TransferLocalRef, typeof(byte));
        }

        static Delegate GetGoToSleepHandler()
        {
            if (cb_goToSleep == null)
                cb_goToSleep = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_V)n_GoToSleep);
            return cb_goToSleep;
        }

        static void n_GoToSleep(IntPtr jnienv, IntPtr native__this)
        {
            var __this = GetObject<ISys>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.GoToSleep();
        }

        /// <summary>
        /// Calls Java goToSleep with no arguments and no result, using only the cached method ID.
        /// </summary>
        public void GoToSleep()
        {
            if (id_goToSleep == IntPtr.Zero)
                id_goToSleep = JNIEnv.GetMethodID(class_ref, "goToSleep", "()V");
            JNIEnv.CallVoidMethod(Handle, id_goToSleep);
        }

        static Delegate GetInstallApp_Ljava_lang_String_Handler()
        {
            if (cb_installApp_Ljava_lang_String_ == null)
                cb_installApp_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_I)n_InstallApp_Ljava_lang_String_);
            return cb_installApp_Ljava_lang_String_;
        }

        /// <summary>
        /// Converts the Java string to managed text and returns the managed int result directly to
        /// Java.
        /// </summary>
        static int n_InstallApp_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            var __this = GetObject<ISys>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string p0 = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
            return __this.InstallApp(p0);
        }

        /// <summary>
        /// Sends p0 to Java installApp as a new Java string and returns the int result unchanged.
        /// The string's local reference is removed after the call.
        /// </summary>
        public unsafe int InstallApp(string p0)
        {
            if (id_installApp_Ljava_lang_String_ == IntPtr.Zero)
                id_installApp_Ljava_lang_String_ = JNIEnv.GetMethodID(class_ref, "installApp", "(Ljava/lang/String;)I");
            IntPtr native_p0 = JNIEnv.NewString(p0);
            JValue* __args = stackalloc JValue[1];
            __args[0] = new JValue(native_p0);
            int __ret = JNIEnv.CallIntMethod(Handle, id_installApp_Ljava_lang_String_, __args);
            JNIEnv.DeleteLocalRef(native_p0);
            return __ret;
        }

        static Delegate GetInstallWifiCertificate_arrayBLjava_lang_String_ZLjava_lang_String_Handler()
        {
            if (cb_installWifiCertificate_arrayBLjava_lang_String_ZLjava_lang_String_ == null)
                cb_installWifiCertificate_arrayBLjava_lang_String_ZLjava_lang_String_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPLLZL_Z)n_InstallWifiCertificate_arrayBLjava_lang_String_ZLjava_lang_String_);
            return cb_installWifiCertificate_arrayBLjava_lang_String_ZLjava_lang_String_;
        }

        /// <summary>
        /// p2 arrives as a primitive bool and needs no conversion. The byte array and the two
        /// strings are rebuilt as managed values, with p1 and p3 read from their own handles.
        /// </summary>
        static bool n_InstallWifiCertificate_arrayBLjava_lang_String_ZLjava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, bool p2, IntPtr native_p3)
        {
            var __this = GetObject<ISys>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var p0 = (byte[])JNIEnv.GetArray(native_p0, JniHandleOwnership.DoNotTransfer, typeof(byte));
            string p1 = JNIEnv.GetString(native_p1, JniHandleOwnership.DoNotTransfer);
            string p3 = JNIEnv.GetString(native_p3, JniHandleOwnership.DoNotTransfer);
            bool __ret = __this.InstallWifiCertificate(p0, p1, p2, p3);
            if (p0 != null)
                JNIEnv.CopyArray(p0, native_p0);
            return __ret;
        }

        /// <summary>
        /// Argument order must match "([BLjava/lang/String;ZLjava/lang/String;)Z": array, string,
        /// boolean, string. For example, passing (bytes, "a", true, "b") fills slots 0 to 3 in
        /// exactly that order.
        /// </summary>
        public unsafe bool InstallWifiCertificate(byte[] p0, string p1, bool p2, string p3)
        {
            if (id_installWifiCertificate_arrayBLjava_lang_String_ZLjava_lang_String_ == IntPtr.Zero)
                id_installWifiCertificate_arrayBLjava_lang_String_ZLjava_lang_String_ = JNIEnv.GetMethodID(class_ref, "installWifiCertificate", "([BLjava/lang/String;ZLjava/lang/String;)Z");
            // Creates three local references: one array and two strings. The array is released
            // inside the null check, and the strings are released separately after the call.
            IntPtr native_p0 = JNIEnv.NewArray(p0);
            IntPtr native_p1 = JNIEnv.NewString(p1);
            IntPtr native_p3 = JNIEnv.NewString(p3);
            JValue* __args = stackalloc JValue[4];
            __args[0] = new JValue(native_p0);
            __args[1] = new JValue(native_p1);
            // The boolean goes into the argument block as a primitive, so it creates no reference
            // and needs no cleanup.
            __args[2] = new JValue(p2);
            __args[3] = new JValue(native_p3);
            bool __ret = JNIEnv.CallBooleanMethod(Handle, id_installWifiCertificate_arrayBLjava_lang_String_ZLjava_lang_String_, __args);
            if (p0 != null)
            {
                JNIEnv.CopyArray(native_p0, p0);
                JNIEnv.DeleteLocalRef(native_p0);
            }
            // Both string refs are deleted unconditionally, while the array ref is deleted only on
            // the non-null path above.
            JNIEnv.DeleteLocalRef(native_p1);
            JNIEnv.DeleteLocalRef(native_p3);
            return __ret;
        }

        static Delegate GetIsNavigationKeyEnabled_Lcom_jalrera_dal_entity_ENavigationKey_Handler()
        {
            if (cb_isNavigationKeyEnabled_Lcom_jalrera_dal_entity_ENavigationKey_ == null)
                cb_isNavigationKeyEnabled_Lcom_jalrera_dal_entity_ENavigationKey_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_Z)n_IsNavigationKeyEnabled_Lcom_jalrera_dal_entity_ENavigationKey_);
            return cb_isNavigationKeyEnabled_Lcom_jalrera_dal_entity_ENavigationKey_;
        }

        /// <summary>
        /// The ENavigationKey argument is wrapped as a managed peer without ownership transfer. The
        /// bool result goes straight back to Java.
        /// </summary>
        static bool n_IsNavigationKeyEnabled_Lcom_jalrera_dal_entity_ENavigationKey_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            var __this = GetObject<ISys>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var p0 = GetObject<ENavigationKey>(native_p0, JniHandleOwnership.DoNotTransfer);
            return __this.IsNavigationKeyEnabled(p0);
        }

        public unsafe bool IsNavigationKeyEnabled(ENavigationKey p0)
        {
            if (id_isNavigationKeyEnabled_Lcom_jalrera_dal_entity_ENavigationKey_ == IntPtr.Zero)
                id_isNavigationKeyEnabled_Lcom_jalrera_dal_entity_ENavigationKey_ = JNIEnv.GetMethodID(class_ref, "isNavigationKeyEnabled", "(Lcom/jalrera/dal/entity/ENavigationKey;)Z");
            JValue* __args = stackalloc JValue[1];
            // A null key is passed on as a Java null. Otherwise the peer's existing Handle is
            // used, so no new local reference is created or deleted.
            __args[0] = new JValue(p0 == null ? IntPtr.Zero : ((Object)p0).Handle);
            return JNIEnv.CallBooleanMethod(Handle, id_isNavigationKeyEnabled_Lcom_jalrera_dal_entity_ENavigationKey_, __args);
        }

        static Delegate GetLedControl_BBHandler()
        {
            if (cb_ledControl_BB == null)
                cb_ledControl_BB = JNINativeWrapper.CreateDelegate((_JniMarshal_PPBB_V)n_LedControl_BB);
            return cb_ledControl_BB;
        }

        /// <summary>
        /// Java byte parameters arrive as sbyte, because Java bytes are signed, ranging from -128
        /// to 127.
        /// </summary>
        static void n_LedControl_BB(IntPtr jnienv, IntPtr native__this, sbyte p0, sbyte p1)
        {
            var __this = GetObject<ISys>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.LedControl(p0, p1);
        }

        /// <summary>
        /// Sends two signed bytes to Java ledControl, matching "(BB)V". A value such as 200 cannot
        /// be passed, since sbyte tops out at 127.
        /// </summary>
        public unsafe void LedControl(sbyte p0, sbyte p1)
        {
            if (id_ledControl_BB == IntPtr.Zero)
                id_ledControl_BB = JNIEnv.GetMethodID(class_ref, "ledControl", "(BB)V");
            JValue* __args = stackalloc JValue[2];
            __args[0] = new JValue(p0);
            __args[1] = new JValue(p1);
            JNIEnv.CallVoidMethod(Handle, id_ledControl_BB, __args);
        }

        static Delegate GetLightControl_BBHandler()
        {
            if (cb_lightControl_BB == null)
                cb_lightControl_BB = JNINativeWrapper.CreateDelegate((_JniMarshal_PPBB_V)n_LightControl_BB);
            return cb_lightControl_BB;
        }

        static void n_LightControl_BB(IntPtr jnienv, IntPtr native__this, sbyte p0, sbyte p1)
        {
            var __this = GetObject<ISys>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.LightControl(p0, p1);
        }

        /// <summary>
        /// Same two-byte call shape as LedControl, aimed at the Java method lightControl.
        /// </summary>
        public unsafe void LightControl(sbyte p0, sbyte p1)
        {
            if (id_lightControl_BB == IntPtr.Zero)
                id_lightControl_BB = JNIEnv.GetMethodID(class_ref, "lightControl", "(BB)V");
            JValue* __args = stackalloc JValue[2];
            __args[0] = new JValue(p0);
            __args[1] = new JValue(p1);
            JNIEnv.CallVoidMethod(Handle, id_lightControl_BB, __args);
        }

        static Delegate GetLockTerminal_arrayBLcom_jalrera_dal_entity_ASCaller_Handler()
        {
            if (cb_lockTerminal_arrayBLcom_jalrera_dal_entity_ASCaller_ == null)
                cb_lockTerminal_arrayBLcom_jalrera_dal_entity_ASCaller_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPLL_V)n_LockTerminal_arrayBLcom_jalrera_dal_entity_ASCaller_);
            return cb_lockTerminal_arrayBLcom_jalrera_dal_entity_ASCaller_;
        }

        /// <summary>
        /// The void variant of the buffer-and-ASCaller callback: the managed call returns nothing,
        /// and only the array copy-back remains afterwards.
        /// </summary>
        static void n_LockTerminal_arrayBLcom_jalrera_dal_entity_ASCaller_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
        {
            var __this = GetObject<ISys>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var p0 = (byte[])JNIEnv.GetArray(native_p0, JniHandleOwnership.DoNotTransfer, typeof(byte));
            var p1 = GetObject<ASCaller>(native_p1, JniHandleOwnership.DoNotTransfer);
            __this.LockTerminal(p0, p1);
            if (p0 != null)
                JNIEnv.CopyArray(p0, native_p0);
        }

        /// <summary>
        /// Sends the buffer and ASCaller to Java lockTerminal. Java-side edits to the buffer are
        /// copied back into p0 before its reference is deleted.
        /// </summary>
        public unsafe void LockTerminal(byte[] p0, ASCaller p1)
        {
            if (id_lockTerminal_arrayBLcom_jalrera_dal_entity_ASCaller_ == IntPtr.Zero)
                id_lockTerminal_arrayBLcom_jalrera_dal_entity_ASCaller_ = JNIEnv.GetMethodID(class_ref, "lockTerminal", "([BLcom/jalrera/dal/entity/ASCaller;)V");
            IntPtr native_p0 = JNIEnv.NewArray(p0);
            JValue* __args = stackalloc JValue[2];
            __args[0] = new JValue(native_p0);
            __args[1] = new JValue(p1 == null ? IntPtr.Zero : ((Object)p1).Handle);
            JNIEnv.CallVoidMethod(Handle, id_lockTerminal_arrayBLcom_jalrera_dal_entity_ASCaller_, __args);
            if (p0 != null)
            {
                JNIEnv.CopyArray(native_p0, p0);
                JNIEnv.DeleteLocalRef(native_p0);
            }
        }

        /// <summary>
        /// Builds and caches the callback for an argument-less Java method whose result is an
        /// object handle, as _JniMarshal_PP_L encodes: env, this, and a reference return.
        /// </summary>
        static Delegate GetReadTUSNHandler()
        {
            if (cb_readTUSN == null)
                cb_readTUSN = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L)n_ReadTUSN);
            return cb_readTUSN;
        }
    }
}
