/*
 * Connects C# code to a Java object through JNI, in both directions, for system settings such as
 * brightness, screen timeout, USB mode and bar visibility, plus a few actions. Each public member
 * looks up its Java method ID on first use and caches it in a static field. It then calls that
 * method on base.Handle and converts the JNI result into a C# bool, int, string, Bundle,
 * dictionary or entity. The static n_ methods run the other way: given a JNI environment and an
 * object handle, they find the managed ISys behind the handle, read or write the matching member,
 * and convert the result back to a JNI value. The Get...Handler methods wrap those n_ methods in
 * delegates that are created on first request and reused after that.
 */
using System;
using Android.Runtime;

namespace Com.Jalrera.Dal
{
    internal partial class ISysInvoker : Java.Lang.Object, ISys
    {
        /// <summary>
        /// Entry point for a call coming from Java. The handle names the Java object whose managed
        /// ISys peer is looked up. DoNotTransfer leaves the caller's reference alone, because that
        /// reference belongs to the JNI frame that made the call. The bool from the managed
        /// property is returned as the Java boolean.
        /// </summary>
        static bool n_IsAutomaticBrightness (IntPtr jnienv, IntPtr native__this)
        {
            // If the handle has no managed ISys peer, or the peer is of the wrong type, the lookup
            // or the cast fails here before the property is read.
            return Java.Lang.Object.GetObject<ISys> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).IsAutomaticBrightness;
        }

        /// <summary>
        /// Whether is Using Automatically Brightness
        /// </summary>
        /// <returns>Using automatically brightness if true</returns>
        public bool IsAutomaticBrightness {
            get {
                // A zero ID means the lookup has not happened yet, so GetMethodID runs only on the
                // first read and every later read reuses the cached ID. The "()Z" descriptor means
                // no arguments and a boolean result, and it must match the Java declaration
                // exactly or the lookup fails.
                if (id_isAutomaticBrightness == IntPtr.Zero)
                    id_isAutomaticBrightness = JNIEnv.GetMethodID (class_ref, "isAutomaticBrightness", "()Z");
                // Invokes the Java method on the object behind base.Handle. The Java boolean comes
                // back directly as a C# bool, with no reference to release.
                return JNIEnv.CallBooleanMethod (base.Handle, id_isAutomaticBrightness);
            }
        }

        /// <summary>
        /// Creates the delegate only while cb_isAutomaticRotation is still null, then returns the
        /// same instance on every call. JNINativeWrapper.CreateDelegate wraps
        /// n_IsAutomaticRotation, whose parameters are two pointers and whose result is a boolean,
        /// matching _JniMarshal_PP_Z.
        /// </summary>
        static Delegate GetIsAutomaticRotationHandler ()
        {
            if (cb_isAutomaticRotation == null)
                cb_isAutomaticRotation = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_Z (n_IsAutomaticRotation));
            return cb_isAutomaticRotation;
        }

        /// <summary>
        /// Mirror of the getter below: Java calls in, and this reads IsAutomaticRotation from the
        /// managed ISys that owns the handle.
        /// </summary>
        static bool n_IsAutomaticRotation (IntPtr jnienv, IntPtr native__this)
        {
            return Java.Lang.Object.GetObject<ISys> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).IsAutomaticRotation;
        }

        /// <summary>
        /// Whether is Screen Rotation Operation
        /// </summary>
        /// <returns>Using Screen Rotation Operation if true, else if false</returns>
        public bool IsAutomaticRotation {
            get {
                // Same lazy lookup as the other getters. The descriptor string must match the Java
                // method name and signature exactly, or the lookup fails.
                if (id_isAutomaticRotation == IntPtr.Zero)
                    id_isAutomaticRotation = JNIEnv.GetMethodID (class_ref, "isAutomaticRotation", "()Z");
                return JNIEnv.CallBooleanMethod (base.Handle, id_isAutomaticRotation);
            }
        }

        /// <summary>
        /// Lazily builds and caches the delegate for n_IsDebug, the same way as the other boolean
        /// handlers.
        /// </summary>
        static Delegate GetIsDebugHandler ()
        {
            if (cb_isDebug == null)
                cb_isDebug = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_Z (n_IsDebug));
            return cb_isDebug;
        }

        /// <summary>
        /// Resolves the managed ISys for the Java handle without taking ownership and returns its
        /// IsDebug value.
        /// </summary>
        static bool n_IsDebug (IntPtr jnienv, IntPtr native__this)
        {
            return Java.Lang.Object.GetObject<ISys> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).IsDebug;
        }

        /// <summary>
        /// Reads isDebug() from the Java object, using a method ID that is looked up once and
        /// cached in id_isDebug.
        /// </summary>
        public bool IsDebug {
            get {
                if (id_isDebug == IntPtr.Zero)
                    id_isDebug = JNIEnv.GetMethodID (class_ref, "isDebug", "()Z");
                return JNIEnv.CallBooleanMethod (base.Handle, id_isDebug);
            }
        }

        /// <summary>
        /// Returns the cached delegate for n_IsNavigationBarEnabled, building it on the first
        /// request.
        /// </summary>
        static Delegate GetIsNavigationBarEnabledHandler ()
        {
            if (cb_isNavigationBarEnabled == null)
                cb_isNavigationBarEnabled = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_Z (n_IsNavigationBarEnabled));
            return cb_isNavigationBarEnabled;
        }

        /// <summary>
        /// Forwards a Java call to the managed IsNavigationBarEnabled property.
        /// </summary>
        static bool n_IsNavigationBarEnabled (IntPtr jnienv, IntPtr native__this)
        {
            return Java.Lang.Object.GetObject<ISys> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).IsNavigationBarEnabled;
        }

        /// <summary>
        /// Whether is Navigation Bar Enabled
        /// </summary>
        /// <returns>Navigation Bar enable, return true</returns>
        public bool IsNavigationBarEnabled {
            get {
                // Caches the ID for isNavigationBarEnabled, a no-argument method returning
                // boolean.
                if (id_isNavigationBarEnabled == IntPtr.Zero)
                    id_isNavigationBarEnabled = JNIEnv.GetMethodID (class_ref, "isNavigationBarEnabled", "()Z");
                return JNIEnv.CallBooleanMethod (base.Handle, id_isNavigationBarEnabled);
            }
        }

        /// <summary>
        /// Lazily creates and caches the boolean-returning delegate for n_IsNavigationBarVisible.
        /// </summary>
        static Delegate GetIsNavigationBarVisibleHandler ()
        {
            if (cb_isNavigationBarVisible == null)
                cb_isNavigationBarVisible = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_Z (n_IsNavigationBarVisible));
            return cb_isNavigationBarVisible;
        }

        /// <summary>
        /// Forwards a Java call to the managed IsNavigationBarVisible property.
        /// </summary>
        static bool n_IsNavigationBarVisible (IntPtr jnienv, IntPtr native__this)
        {
            return Java.Lang.Object.GetObject<ISys> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).IsNavigationBarVisible;
        }

        /// <summary>
        /// Whether is Navigation Bar Visible
        /// </summary>
        /// <returns>true, If the Navigation Bar Visible, otherwise return false</returns>
        public bool IsNavigationBarVisible {
            get {
                if (id_isNavigationBarVisible == IntPtr.Zero)
                    id_isNavigationBarVisible = JNIEnv.GetMethodID (class_ref, "isNavigationBarVisible", "()Z");
                return JNIEnv.CallBooleanMethod (base.Handle, id_isNavigationBarVisible);
            }
        }

        /// <summary>
        /// Builds the delegate for n_IsOnBase on the first request and reuses it afterward.
        /// </summary>
        static Delegate GetIsOnBaseHandler ()
        {
            if (cb_isOnBase == null)
                cb_isOnBase = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_Z (n_IsOnBase));
            return cb_isOnBase;
        }

        /// <summary>
        /// Forwards a Java call to the managed IsOnBase property.
        /// </summary>
        static bool n_IsOnBase (IntPtr jnienv, IntPtr native__this)
        {
            return Java.Lang.Object.GetObject<ISys> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).IsOnBase;
        }

        /// <summary>
        /// Reads isOnBase() from the Java object, using a cached method ID with the descriptor
        /// "()Z".
        /// </summary>
        public bool IsOnBase {
            get {
                if (id_isOnBase == IntPtr.Zero)
                    id_isOnBase = JNIEnv.GetMethodID (class_ref, "isOnBase", "()Z");
                return JNIEnv.CallBooleanMethod (base.Handle, id_isOnBase);
            }
        }

        /// <summary>
        /// Lazily builds and caches the delegate for n_IsPowerKeyEnabled.
        /// </summary>
        static Delegate GetIsPowerKeyEnabledHandler ()
        {
            if (cb_isPowerKeyEnabled == null)
                cb_isPowerKeyEnabled = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_Z (n_IsPowerKeyEnabled));
            return cb_isPowerKeyEnabled;
        }

        /// <summary>
        /// Forwards a Java call to the managed IsPowerKeyEnabled property.
        /// </summary>
        static bool n_IsPowerKeyEnabled (IntPtr jnienv, IntPtr native__this)
        {
            return Java.Lang.Object.GetObject<ISys> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).IsPowerKeyEnabled;
        }

        /// <summary>
        /// Whether is power key enabled.
        /// </summary>
        /// <returns>if it is true, power key is enabled. </returns>
        public bool IsPowerKeyEnabled {
            get {
                if (id_isPowerKeyEnabled == IntPtr.Zero)
                    id_isPowerKeyEnabled = JNIEnv.GetMethodID (class_ref, "isPowerKeyEnabled", "()Z");
                return JNIEnv.CallBooleanMethod (base.Handle, id_isPowerKeyEnabled);
            }
        }

        /// <summary>
        /// Lazily builds and caches the delegate for n_IsShortPressPowerKeyDisabled.
        /// </summary>
        static Delegate GetIsShortPressPowerKeyDisabledHandler ()
        {
            if (cb_isShortPressPowerKeyDisabled == null)
                cb_isShortPressPowerKeyDisabled = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_Z (n_IsShortPressPowerKeyDisabled));
            return cb_isShortPressPowerKeyDisabled;
        }

        /// <summary>
        /// Forwards a Java call to the managed IsShortPressPowerKeyDisabled property. True here
        /// means the key is disabled, which is the opposite sense from IsPowerKeyEnabled.
        /// </summary>
        static bool n_IsShortPressPowerKeyDisabled (IntPtr jnienv, IntPtr native__this)
        {
            return Java.Lang.Object.GetObject<ISys> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).IsShortPressPowerKeyDisabled;
        }

        /// <summary>
        /// Whether the short press power key is disabled.
        /// </summary>
        /// <returns>if the power key is disabled, return true.</returns>
        public bool IsShortPressPowerKeyDisabled {
            get {
                if (id_isShortPressPowerKeyDisabled == IntPtr.Zero)
                    id_isShortPressPowerKeyDisabled = JNIEnv.GetMethodID (class_ref, "isShortPressPowerKeyDisabled", "()Z");
                return JNIEnv.CallBooleanMethod (base.Handle, id_isShortPressPowerKeyDisabled);
            }
        }

        /// <summary>
        /// Lazily builds and caches the delegate for n_IsStatusBarEnabled.
        /// </summary>
        static Delegate GetIsStatusBarEnabledHandler ()
        {
            if (cb_isStatusBarEnabled == null)
                cb_isStatusBarEnabled = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_Z (n_IsStatusBarEnabled));
            return cb_isStatusBarEnabled;
        }

        /// <summary>
        /// Forwards a Java call to the managed IsStatusBarEnabled property.
        /// </summary>
        static bool n_IsStatusBarEnabled (IntPtr jnienv, IntPtr native__this)
        {
            return Java.Lang.Object.GetObject<ISys> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).IsStatusBarEnabled;
        }

        /// <summary>
        /// Whether status bar is enabled
        /// </summary>
        /// <returns>Status bar enable, return true</returns>
        public bool IsStatusBarEnabled {
            get {
                if (id_isStatusBarEnabled == IntPtr.Zero)
                    id_isStatusBarEnabled = JNIEnv.GetMethodID (class_ref, "isStatusBarEnabled", "()Z");
                return JNIEnv.CallBooleanMethod (base.Handle, id_isStatusBarEnabled);
            }
        }

        /// <summary>
        /// Lazily builds and caches the delegate for n_IsStatusBarVisible.
        /// </summary>
        static Delegate GetIsStatusBarVisibleHandler ()
        {
            if (cb_isStatusBarVisible == null)
                cb_isStatusBarVisible = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_Z (n_IsStatusBarVisible));
            return cb_isStatusBarVisible;
        }

        /// <summary>
        /// Forwards a Java call to the managed IsStatusBarVisible property.
        /// </summary>
        static bool n_IsStatusBarVisible (IntPtr jnienv, IntPtr native__this)
        {
            return Java.Lang.Object.GetObject<ISys> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).IsStatusBarVisible;
        }

        /// <summary>
        /// Whether is Status Bar Visible
        /// </summary>
        /// <returns>true, If the Status Bar Visible, otherwise return false</returns>
        public bool IsStatusBarVisible {
            get {
                if (id_isStatusBarVisible == IntPtr.Zero)
                    id_isStatusBarVisible = JNIEnv.GetMethodID (class_ref, "isStatusBarVisible", "()Z");
                return JNIEnv.CallBooleanMethod (base.Handle, id_isStatusBarVisible);
            }
        }

        /// <summary>
        /// Lazily builds and caches the delegate for n_IsSystemOTAEnable.
        /// </summary>
        static Delegate GetIsSystemOTAEnableHandler ()
        {
            if (cb_isSystemOTAEnable == null)
                cb_isSystemOTAEnable = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_Z (n_IsSystemOTAEnable));
            return cb_isSystemOTAEnable;
        }

        /// <summary>
        /// Forwards a Java call to the managed IsSystemOTAEnable property.
        /// </summary>
        static bool n_IsSystemOTAEnable (IntPtr jnienv, IntPtr native__this)
        {
            return Java.Lang.Object.GetObject<ISys> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).IsSystemOTAEnable;
        }

        /// <summary>
        /// Whether the System OTA enable
        /// </summary>
        /// <returns>true, if the System OTA enable</returns>
        public bool IsSystemOTAEnable {
            get {
                if (id_isSystemOTAEnable == IntPtr.Zero)
                    id_isSystemOTAEnable = JNIEnv.GetMethodID (class_ref, "isSystemOTAEnable", "()Z");
                return JNIEnv.CallBooleanMethod (base.Handle, id_isSystemOTAEnable);
            }
        }

        /// <summary>
        /// Lazily builds and caches the delegate for n_IsVolumeKeyEnable.
        /// </summary>
        static Delegate GetIsVolumeKeyEnableHandler ()
        {
            if (cb_isVolumeKeyEnable == null)
                cb_isVolumeKeyEnable = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_Z (n_IsVolumeKeyEnable));
            return cb_isVolumeKeyEnable;
        }

        /// <summary>
        /// Forwards a Java call to the managed IsVolumeKeyEnable property.
        /// </summary>
        static bool n_IsVolumeKeyEnable (IntPtr jnienv, IntPtr native__this)
        {
            return Java.Lang.Object.GetObject<ISys> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).IsVolumeKeyEnable;
        }

        /// <summary>
        /// Whether Volume key are enable.
        /// </summary>
        /// <returns>if it is true, the Volume key sent back to mother app</returns>
        public bool IsVolumeKeyEnable {
            get {
                if (id_isVolumeKeyEnable == IntPtr.Zero)
                    id_isVolumeKeyEnable = JNIEnv.GetMethodID (class_ref, "isVolumeKeyEnable", "()Z");
                return JNIEnv.CallBooleanMethod (base.Handle, id_isVolumeKeyEnable);
            }
        }

        /// <summary>
        /// This handler uses _JniMarshal_PP_L because n_GetNTPServerParam returns an object handle
        /// (IntPtr) rather than a primitive.
        /// </summary>
        static Delegate GetGetNTPServerParamHandler ()
        {
            if (cb_getNTPServerParam == null)
                cb_getNTPServerParam = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetNTPServerParam));
            return cb_getNTPServerParam;
        }

        /// <summary>
        /// Returns the managed entity to Java as a JNI handle. ToLocalJniHandle creates a local
        /// reference, which the JNI frame that called in cleans up when the call returns.
        /// </summary>
        static IntPtr n_GetNTPServerParam (IntPtr jnienv, IntPtr native__this)
        {
            return JNIEnv.ToLocalJniHandle (Java.Lang.Object.GetObject<ISys> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).NTPServerParam);
        }

        /// <summary>
        /// Get NTP Server Param
        /// </summary>
        /// <returns>Date is <see cref="Com.Jalrera.Dal.Entity.NtpServerParam" />.</returns>
        public Com.Jalrera.Dal.Entity.NtpServerParam NTPServerParam {
            get {
                // The descriptor names the Java class com/jalrera/dal/entity/NtpServerParam as the
                // return type. If the Java method returns a different class, the lookup fails.
                if (id_getNTPServerParam == IntPtr.Zero)
                    id_getNTPServerParam = JNIEnv.GetMethodID (class_ref, "getNTPServerParam", "()Lcom/jalrera/dal/entity/NtpServerParam;");
                // CallObjectMethod returns a new local reference. TransferLocalRef hands it to
                // GetObject, so the resulting NtpServerParam wrapper takes ownership and no
                // DeleteLocalRef is needed here.
                return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.NtpServerParam> (JNIEnv.CallObjectMethod (base.Handle, id_getNTPServerParam), JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Lazily builds and caches the object-returning delegate for n_GetPN.
        /// </summary>
        static Delegate GetGetPNHandler ()
        {
            if (cb_getPN == null)
                cb_getPN = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetPN));
            return cb_getPN;
        }

        /// <summary>
        /// JNIEnv.NewString copies the managed string into a new Java string and returns its local
        /// reference to the Java caller.
        /// </summary>
        static IntPtr n_GetPN (IntPtr jnienv, IntPtr native__this)
        {
            return JNIEnv.NewString (Java.Lang.Object.GetObject<ISys> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).PN);
        }

        /// <summary>
        /// Get product name
        /// </summary>
        /// <returns>product name</returns>
        public string PN {
            get {
                if (id_getPN == IntPtr.Zero)
                    id_getPN = JNIEnv.GetMethodID (class_ref, "getPN", "()Ljava/lang/String;");
                // GetString copies the Java string into a C# string. With TransferLocalRef it also
                // frees the local reference that CallObjectMethod returned.
                return JNIEnv.GetString (JNIEnv.CallObjectMethod (base.Handle, id_getPN), JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Uses the int-returning marshal type _JniMarshal_PP_I, cached on first request.
        /// </summary>
        static Delegate GetGetPedModeHandler ()
        {
            if (cb_getPedMode == null)
                cb_getPedMode = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_GetPedMode));
            return cb_getPedMode;
        }

        /// <summary>
        /// Forwards a Java call to the managed PedMode property and returns the int unchanged.
        /// </summary>
        static int n_GetPedMode (IntPtr jnienv, IntPtr native__this)
        {
            return Java.Lang.Object.GetObject<ISys> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).PedMode;
        }

        /// <summary>
        /// Get the PED mode
        /// </summary>
        /// <returns>The PED mode</returns>
        public int PedMode {
            get {
                if (id_getPedMode == IntPtr.Zero)
                    id_getPedMode = JNIEnv.GetMethodID (class_ref, "getPedMode", "()I");
                // CallIntMethod returns the Java int directly. The "()I" descriptor requires the
                // Java method to return a primitive int.
                return JNIEnv.CallIntMethod (base.Handle, id_getPedMode);
            }
        }

        /// <summary>
        /// Lazily builds and caches the getter delegate for RebootTime, which returns a Java
        /// string.
        /// </summary>
        static Delegate GetGetRebootTimeHandler ()
        {
            if (cb_getRebootTime == null)
                cb_getRebootTime = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetRebootTime));
            return cb_getRebootTime;
        }

        /// <summary>
        /// Converts the managed RebootTime into a new Java string for the caller.
        /// </summary>
        static IntPtr n_GetRebootTime (IntPtr jnienv, IntPtr native__this)
        {
            return JNIEnv.NewString (Java.Lang.Object.GetObject<ISys> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).RebootTime);
        }

        /// <summary>
        /// The setter handler uses _JniMarshal_PPL_V, whose shape is two pointers plus one object
        /// argument and a void result. That shape matches n_SetRebootTime_Ljava_lang_String_.
        /// </summary>
        static Delegate GetSetRebootTime_Ljava_lang_String_Handler ()
        {
            if (cb_setRebootTime_Ljava_lang_String_ == null)
                cb_setRebootTime_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_SetRebootTime_Ljava_lang_String_));
            return cb_setRebootTime_Ljava_lang_String_;
        }

        /// <summary>
        /// Java calls this to set RebootTime on the managed peer. The incoming string belongs to
        /// the caller, so it is copied with DoNotTransfer rather than freed.
        /// </summary>
        static void n_SetRebootTime_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            ISys __this = Java.Lang.Object.GetObject<ISys> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Copies the Java string into a C# string before it is assigned below.
            string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.RebootTime = p0;
        }

        /// <summary>
        /// RebootTime is unsafe because its setter builds the JNI argument array with stackalloc.
        /// </summary>
        public unsafe string RebootTime {
            get {
                if (id_getRebootTime == IntPtr.Zero)
                    id_getRebootTime = JNIEnv.GetMethodID (class_ref, "getRebootTime", "()Ljava/lang/String;");
                // The returned local reference is released by GetString through TransferLocalRef.
                return JNIEnv.GetString (JNIEnv.CallObjectMethod (base.Handle, id_getRebootTime), JniHandleOwnership.TransferLocalRef);
            }
            set {
                // The setter has its own cached ID for setRebootTime, separate from the getter's
                // ID, and looks it up on the first write.
                if (id_setRebootTime_Ljava_lang_String_ == IntPtr.Zero)
                    id_setRebootTime_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setRebootTime", "(Ljava/lang/String;)V");
                // Creates a Java string from the value as a new local reference, which must
                // outlive the call below.
                IntPtr native_p0 = JNIEnv.NewString (value);
                // A single JValue on the stack holds the one argument. The array disappears when
                // the setter returns, so no cleanup is needed for it.
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (native_p0);
                // Calls the void Java setter with the string handle packed in the JValue.
                JNIEnv.CallVoidMethod (base.Handle, id_setRebootTime_Ljava_lang_String_, __args);
                // Frees the local string reference only after the Java call has returned. Freeing
                // it earlier would pass a released reference, and skipping this step would let
                // local references pile up when the setter is used repeatedly from long-running
                // native frames.
                JNIEnv.DeleteLocalRef (native_p0);
            }
        }

        /// <summary>
        /// Lazily builds and caches the int-returning delegate for the brightness getter.
        /// </summary>
        static Delegate GetGetScreenBrightnessHandler ()
        {
            if (cb_getScreenBrightness == null)
                cb_getScreenBrightness = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_GetScreenBrightness));
            return cb_getScreenBrightness;
        }

        /// <summary>
        /// Forwards a Java call to the managed ScreenBrightness getter.
        /// </summary>
        static int n_GetScreenBrightness (IntPtr jnienv, IntPtr native__this)
        {
            return Java.Lang.Object.GetObject<ISys> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).ScreenBrightness;
        }

        /// <summary>
        /// _JniMarshal_PPI_V matches n_SetScreenBrightness_I: two pointers, one int and no result.
        /// </summary>
        static Delegate GetSetScreenBrightness_IHandler ()
        {
            if (cb_setScreenBrightness_I == null)
                cb_setScreenBrightness_I = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPI_V (n_SetScreenBrightness_I));
            return cb_setScreenBrightness_I;
        }

        /// <summary>
        /// Java passes the brightness as a plain int, so it is assigned straight to the managed
        /// property with no conversion or release.
        /// </summary>
        static void n_SetScreenBrightness_I (IntPtr jnienv, IntPtr native__this, int p0)
        {
            Java.Lang.Object.GetObject<ISys> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).ScreenBrightness = p0;
        }

        /// <summary>
        /// Get or set screen brightness
        /// </summary>
        /// <returns>The screen brightness.</returns>
        public unsafe int ScreenBrightness {
            get {
                if (id_getScreenBrightness == IntPtr.Zero)
                    id_getScreenBrightness = JNIEnv.GetMethodID (class_ref, "getScreenBrightness", "()I");
                // Returns the Java method's int without range checks. Any limits on brightness
                // values are enforced only by the Java side.
                return JNIEnv.CallIntMethod (base.Handle, id_getScreenBrightness);
            }
            set {
                if (id_setScreenBrightness_I == IntPtr.Zero)
                    id_setScreenBrightness_I = JNIEnv.GetMethodID (class_ref, "setScreenBrightness", "(I)V");
                // An int argument needs no local reference, so unlike the RebootTime setter
                // nothing is deleted after the call.
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (value);
                // Invokes setScreenBrightness(int) on the Java object. The value is passed through
                // unchanged, with no validation in C#.
                JNIEnv.CallVoidMethod (base.Handle, id_setScreenBrightness_I, __args);
            }
        }

        /// <summary>
        /// Lazily builds and caches the int-returning delegate for the screen-off-time getter.
        /// </summary>
        static Delegate GetGetScreenOffTimeHandler ()
        {
            if (cb_getScreenOffTime == null)
                cb_getScreenOffTime = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_GetScreenOffTime));
            return cb_getScreenOffTime;
        }

        /// <summary>
        /// Forwards a Java call to the managed ScreenOffTime getter.
        /// </summary>
        static int n_GetScreenOffTime (IntPtr jnienv, IntPtr native__this)
        {
            return Java.Lang.Object.GetObject<ISys> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).ScreenOffTime;
        }

        /// <summary>
        /// Lazily builds and caches the int-argument setter delegate for ScreenOffTime.
        /// </summary>
        static Delegate GetSetScreenOffTime_IHandler ()
        {
            if (cb_setScreenOffTime_I == null)
                cb_setScreenOffTime_I = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPI_V (n_SetScreenOffTime_I));
            return cb_setScreenOffTime_I;
        }

        /// <summary>
        /// Assigns the Java-supplied int to the managed ScreenOffTime. According to the property's
        /// documentation, the value is in milliseconds.
        /// </summary>
        static void n_SetScreenOffTime_I (IntPtr jnienv, IntPtr native__this, int p0)
        {
            Java.Lang.Object.GetObject<ISys> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).ScreenOffTime = p0;
        }

        /// <summary>
        /// Get or set screen off time
        /// </summary>
        /// <returns>The screen off time, millisecond</returns>
        public unsafe int ScreenOffTime {
            get {
                if (id_getScreenOffTime == IntPtr.Zero)
                    id_getScreenOffTime = JNIEnv.GetMethodID (class_ref, "getScreenOffTime", "()I");
                // Returns the millisecond value from getScreenOffTime() as a C# int.
                return JNIEnv.CallIntMethod (base.Handle, id_getScreenOffTime);
            }
            set {
                if (id_setScreenOffTime_I == IntPtr.Zero)
                    id_setScreenOffTime_I = JNIEnv.GetMethodID (class_ref, "setScreenOffTime", "(I)V");
                // One stack-allocated JValue carries the int. Because the argument is primitive,
                // nothing is released afterward.
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (value);
                JNIEnv.CallVoidMethod (base.Handle, id_setScreenOffTime_I, __args);
            }
        }

        /// <summary>
        /// Lazily builds and caches the string-returning delegate for n_GetScreenSaver.
        /// </summary>
        static Delegate GetGetScreenSaverHandler ()
        {
            if (cb_getScreenSaver == null)
                cb_getScreenSaver = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetScreenSaver));
            return cb_getScreenSaver;
        }

        /// <summary>
        /// Copies the managed ScreenSaver string into a new Java string for the caller.
        /// </summary>
        static IntPtr n_GetScreenSaver (IntPtr jnienv, IntPtr native__this)
        {
            return JNIEnv.NewString (Java.Lang.Object.GetObject<ISys> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).ScreenSaver);
        }

        /// <summary>
        /// Get System ScreenSaver
        /// </summary>
        /// <returns>The System ScreenSaver</returns>
        public string ScreenSaver {
            get {
                if (id_getScreenSaver == IntPtr.Zero)
                    id_getScreenSaver = JNIEnv.GetMethodID (class_ref, "getScreenSaver", "()Ljava/lang/String;");
                // Copies the Java result into C# and releases the local reference through
                // TransferLocalRef.
                return JNIEnv.GetString (JNIEnv.CallObjectMethod (base.Handle, id_getScreenSaver), JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Lazily builds and caches the object-returning delegate for n_GetSecurityInfo.
        /// </summary>
        static Delegate GetGetSecurityInfoHandler ()
        {
            if (cb_getSecurityInfo == null)
                cb_getSecurityInfo = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetSecurityInfo));
            return cb_getSecurityInfo;
        }

        /// <summary>
        /// Hands the managed Bundle back to Java as a local JNI handle.
        /// </summary>
        static IntPtr n_GetSecurityInfo (IntPtr jnienv, IntPtr native__this)
        {
            return JNIEnv.ToLocalJniHandle (Java.Lang.Object.GetObject<ISys> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).SecurityInfo);
        }

        /// <summary>
        /// Wraps the android.os.Bundle returned by getSecurityInfo() as an Android.OS.Bundle. The
        /// wrapper owns the returned local reference.
        /// </summary>
        public Android.OS.Bundle SecurityInfo {
            get {
                if (id_getSecurityInfo == IntPtr.Zero)
                    id_getSecurityInfo = JNIEnv.GetMethodID (class_ref, "getSecurityInfo", "()Landroid/os/Bundle;");
                return global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (JNIEnv.CallObjectMethod (base.Handle, id_getSecurityInfo), JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Lazily builds and caches the string-returning delegate for n_GetSystemLanguage.
        /// </summary>
        static Delegate GetGetSystemLanguageHandler ()
        {
            if (cb_getSystemLanguage == null)
                cb_getSystemLanguage = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetSystemLanguage));
            return cb_getSystemLanguage;
        }

        /// <summary>
        /// Copies the managed SystemLanguage string into a new Java string for the caller.
        /// </summary>
        static IntPtr n_GetSystemLanguage (IntPtr jnienv, IntPtr native__this)
        {
            return JNIEnv.NewString (Java.Lang.Object.GetObject<ISys> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).SystemLanguage);
        }

        /// <summary>
        /// Get the language of the 
        /// <para> default locale of this Java machine instance.</para>
        /// </summary>
        /// <returns>The language string.</returns>
        public string SystemLanguage {
            get {
                if (id_getSystemLanguage == IntPtr.Zero)
                    id_getSystemLanguage = JNIEnv.GetMethodID (class_ref, "getSystemLanguage", "()Ljava/lang/String;");
                return JNIEnv.GetString (JNIEnv.CallObjectMethod (base.Handle, id_getSystemLanguage), JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Lazily builds and caches the object-returning delegate for n_GetTermInfo.
        /// </summary>
        static Delegate GetGetTermInfoHandler ()
        {
            if (cb_getTermInfo == null)
                cb_getTermInfo = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetTermInfo));
            return cb_getTermInfo;
        }

        /// <summary>
        /// JavaDictionary.ToLocalJniHandle turns the managed dictionary into a Java map handle. Its
        /// ETermInfoKey keys and string values are converted to Java objects.
        /// </summary>
        static IntPtr n_GetTermInfo (IntPtr jnienv, IntPtr native__this)
        {
            return global::Android.Runtime.JavaDictionary<global::Com.Jalrera.Dal.Entity.ETermInfoKey, string>.ToLocalJniHandle (Java.Lang.Object.GetObject<ISys> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).TermInfo);
        }

        /// <summary>
        /// Get the terminal information.
        /// </summary>
        /// <returns>The terminal information.</returns>
        public global::System.Collections.Generic.IDictionary<Com.Jalrera.Dal.Entity.ETermInfoKey, string> TermInfo {
            get {
                if (id_getTermInfo == IntPtr.Zero)
                    id_getTermInfo = JNIEnv.GetMethodID (class_ref, "getTermInfo", "()Ljava/util/Map;");
                // FromJniHandle wraps the returned Map as an IDictionary with ETermInfoKey keys
                // and string values, taking ownership of the local reference. Entries whose Java
                // types differ would fail only when they are read.
                return global::Android.Runtime.JavaDictionary<global::Com.Jalrera.Dal.Entity.ETermInfoKey, string>.FromJniHandle (JNIEnv.CallObjectMethod (base.Handle, id_getTermInfo), JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Lazily builds and caches the int-returning delegate for the USB mode getter.
        /// </summary>
        static Delegate GetGetUsbModeHandler ()
        {
            if (cb_getUsbMode == null)
                cb_getUsbMode = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_GetUsbMode));
            return cb_getUsbMode;
        }

        /// <summary>
        /// Forwards a Java call to the managed UsbMode getter.
        /// </summary>
        static int n_GetUsbMode (IntPtr jnienv, IntPtr native__this)
        {
            return Java.Lang.Object.GetObject<ISys> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).UsbMode;
        }

        /// <summary>
        /// Lazily builds and caches the int-argument setter delegate for UsbMode.
        /// </summary>
        static Delegate GetSetUsbMode_IHandler ()
        {
            if (cb_setUsbMode_I == null)
                cb_setUsbMode_I = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPI_V (n_SetUsbMode_I));
            return cb_setUsbMode_I;
        }

        /// <summary>
        /// Assigns the int from Java directly to the managed UsbMode. The meaning of each mode
        /// number is defined by the Java implementation.
        /// </summary>
        static void n_SetUsbMode_I (IntPtr jnienv, IntPtr native__this, int p0)
        {
            Java.Lang.Object.GetObject<ISys> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).UsbMode = p0;
        }

        /// <summary>
        /// Get or set USB MODE
        /// </summary>
        public unsafe int UsbMode {
            get {
                if (id_getUsbMode == IntPtr.Zero)
                    id_getUsbMode = JNIEnv.GetMethodID (class_ref, "getUsbMode", "()I");
                return JNIEnv.CallIntMethod (base.Handle, id_getUsbMode);
            }
            // Writes the mode through setUsbMode(int). No local reference is created, so none is
            // freed.
            set {
                if (id_setUsbMode_I == IntPtr.Zero)
                    id_setUsbMode_I = JNIEnv.GetMethodID (class_ref, "setUsbMode", "(I)V");
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (value);
                JNIEnv.CallVoidMethod (base.Handle, id_setUsbMode_I, __args);
            }
        }

        /// <summary>
        /// Lazily builds and caches the int-returning delegate for n_GetWiFiHotspotStatus.
        /// </summary>
        static Delegate GetGetWiFiHotspotStatusHandler ()
        {
            if (cb_getWiFiHotspotStatus == null)
                cb_getWiFiHotspotStatus = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_GetWiFiHotspotStatus));
            return cb_getWiFiHotspotStatus;
        }

        /// <summary>
        /// Forwards a Java call to the managed WiFiHotspotStatus property.
        /// </summary>
        static int n_GetWiFiHotspotStatus (IntPtr jnienv, IntPtr native__this)
        {
            return Java.Lang.Object.GetObject<ISys> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).WiFiHotspotStatus;
        }

        /// <summary>
        /// Get wifi-hotspot status;
        /// </summary>
        /// <returns>The wifi-hotspot status.</returns>
        public int WiFiHotspotStatus {
            get {
                if (id_getWiFiHotspotStatus == IntPtr.Zero)
                    id_getWiFiHotspotStatus = JNIEnv.GetMethodID (class_ref, "getWiFiHotspotStatus", "()I");
                // Returns the Java int as-is. The meaning of each status code comes from the Java
                // side.
                return JNIEnv.CallIntMethod (base.Handle, id_getWiFiHotspotStatus);
            }
        }

        /// <summary>
        /// The two-object, void-result shape of _JniMarshal_PPLL_V matches n_AddService's string
        /// and IBinder parameters.
        /// </summary>
        static Delegate GetAddService_Ljava_lang_String_Landroid_os_IBinder_Handler ()
        {
            if (cb_addService_Ljava_lang_String_Landroid_os_IBinder_ == null)
                cb_addService_Ljava_lang_String_Landroid_os_IBinder_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLL_V (n_AddService_Ljava_lang_String_Landroid_os_IBinder_));
            return cb_addService_Ljava_lang_String_Landroid_os_IBinder_;
        }

        /// <summary>
        /// Java calls this to register a binder under a name on the managed peer. Both arguments
        /// belong to the caller, so each is converted with DoNotTransfer.
        /// </summary>
        static void n_AddService_Ljava_lang_String_Landroid_os_IBinder_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
        {
            ISys __this = Java.Lang.Object.GetObject<ISys> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
            // GetObject finds or creates the managed IBinder wrapper for native_p1 without taking
            // over the caller's reference.
            Android.OS.IBinder p1 = Java.Lang.Object.GetObject<Android.OS.IBinder> (native_p1, JniHandleOwnership.DoNotTransfer);
            __this.AddService (p0, p1);
        }

        /// <summary>
        /// Passes a string and an IBinder to the Java addService method. Only the string gets a new
        /// local reference, so only the string is freed afterward.
        /// </summary>
        public unsafe void AddService (string p0, Android.OS.IBinder p1)
        {
            if (id_addService_Ljava_lang_String_Landroid_os_IBinder_ == IntPtr.Zero)
                id_addService_Ljava_lang_String_Landroid_os_IBinder_ = JNIEnv.GetMethodID (class_ref, "addService", "(Ljava/lang/String;Landroid/os/IBinder;)V");
            // Converts p0 into a new Java string as a local reference, which is freed after the
            // call.
            IntPtr native_p0 = JNIEnv.NewString (p0);
            JValue* __args = stackalloc JValue [2];
            __args [0] = new JValue (native_p0);
            // A null binder becomes IntPtr.Zero, which Java receives as null. Otherwise the
            // binder's own handle is passed and stays owned by its wrapper.
            __args [1] = new JValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
            JNIEnv.CallVoidMethod (base.Handle, id_addService_Ljava_lang_String_Landroid_os_IBinder_, __args);
            // Deletes only the string reference created above. The binder handle is not deleted
            // because this method did not create it.
            JNIEnv.DeleteLocalRef (native_p0);
        }

        /// <summary>
        /// Lazily builds the delegate for n_Beep with the no-argument, void-result marshal type
        /// _JniMarshal_PP_V, and caches it in cb_beep.
        /// </summary>
        static Delegate GetBeepHandler ()
        {
            if (cb_beep == null)
                cb_beep = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_V (n_Beep));
            return cb_beep;
        }

        /// <summary>
        /// Forwards a Java call to Beep on the managed ISys for this handle. There is no result to
        /// convert.
        /// </summary>
        static void n_Beep (IntPtr jnienv, IntPtr native__this)
        {
            Java.Lang.Object.GetObject<ISys> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Beep ();
        }
    }
}
