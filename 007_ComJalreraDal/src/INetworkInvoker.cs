/*
 * Lets managed code call a Java object that implements com.jalrera.dal.INetwork through JNI, and
 * lets Java call into a managed implementation of the same interface. Each wrapper method looks up
 * its Java method ID once per instance against the object's concrete class. It then packs its
 * arguments into a stack-allocated JValue array, makes the call, and turns any returned
 * java.util.List into a managed IList. Each static n_ method runs the reverse path: it finds the
 * managed INetwork peer for the incoming handle, converts the raw arguments and forwards the call.
 * The constructor sets class_ref, which every wrapper needs, and Dispose releases it.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Jalrera.Dal
{
    /// <summary>
    /// Managed proxy for a Java object that implements com.jalrera.dal.INetwork. DoNotGenerateAcw means
    /// no Java-side wrapper class is produced for it, so it can only wrap an existing Java
    /// instance.
    /// </summary>
    [Register(
        "com/jalrera/dal/INetwork",
        DoNotGenerateAcw = true
    )]
    internal class INetworkInvoker : Java.Lang.Object, INetwork
    {
        /// <summary>
        /// Global reference to the Java class of the wrapped instance, set in the constructor and
        /// released in Dispose. Every GetMethodID call below resolves against it, so method IDs
        /// come from the concrete class of the object rather than from the interface. A global
        /// reference is needed because a local one stops being valid once the JNI frame that
        /// produced it ends.
        /// </summary>
        nint class_ref;

        /// <summary>
        /// Handle of the com/jalrera/dal/INetwork interface class. It is taken from _members, so it
        /// needs that static field to be initialised first. Validate depends on it.
        /// </summary>
        static nint java_class_ref
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Returns the shared static _members, so Java.Interop member lookups for this object use
        /// the com/jalrera/dal/INetwork peer description instead of the one from Java.Lang.Object.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        /// <summary>
        /// Returns the per-instance class reference. After Dispose this is zero, because Dispose
        /// clears class_ref before calling the base.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override nint ThresholdClass
        {
            get { return class_ref; }
        }

        /// <summary>
        /// Reports the managed type recorded in _members, which is INetworkInvoker, since that is
        /// the type passed when _members is built.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps a raw handle as an INetwork and passes the ownership flag through unchanged. The
        /// caller decides whether the wrapper takes over the reference (TransferLocalRef) or leaves
        /// it with the caller (DoNotTransfer).
        /// </summary>
        public static Com.Jalrera.Dal.INetwork? GetObject(nint handle, JniHandleOwnership transfer)
        {
            return global::Java.Lang.Object.GetObject<Com.Jalrera.Dal.INetwork>(handle, transfer);
        }

        /// <summary>
        /// Returns the handle unchanged when the check passes, which lets it sit inside the base
        /// constructor call. A handle whose Java object does not implement the interface throws
        /// before any proxy exists, so no half-built wrapper is left behind.
        /// </summary>
        static nint Validate(nint handle)
        {
            if (!Android.Runtime.JNIEnv.IsInstanceOf(handle, java_class_ref))
            {
                // The message names both the actual Java class and the expected interface, for
                // example "Unable to convert instance of type 'x.Y' to type
                // 'com.jalrera.dal.INetwork'."
                throw new InvalidCastException(string.Concat("Unable to convert instance of type '", Android.Runtime.JNIEnv.GetClassNameFromInstance(handle), "' to type '", "com.jalrera.dal.INetwork", "'."));
            }
            return handle;
        }

        /// <summary>
        /// Releases the class reference that this type owns, then lets the base class handle the
        /// instance reference.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The zero check makes a repeated Dispose harmless. The first call deletes the global
            // reference and clears the field, so later calls skip DeleteGlobalRef.
            if (class_ref != IntPtr.Zero)
                Android.Runtime.JNIEnv.DeleteGlobalRef(class_ref);
            class_ref = IntPtr.Zero;
            // Runs after class_ref is cleared, so ThresholdClass already reads zero while the base
            // tears down the instance handle.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Validate runs while the base constructor arguments are evaluated. A handle of the wrong
        /// type therefore throws before the base object takes over the reference as transfer
        /// directs.
        /// </summary>
        public INetworkInvoker(nint handle, JniHandleOwnership transfer) : base(Validate(handle), transfer)
        {
            // GetObjectClass gives the runtime class of the wrapped object, which can be any Java
            // class implementing the interface. It comes back as a local reference that is only
            // valid in the current JNI frame.
            IntPtr local_ref = Android.Runtime.JNIEnv.GetObjectClass(((Java.Lang.Object)this).Handle);
            // Promoted to a global reference so class_ref stays usable on later calls from other
            // frames. The local reference is then deleted so it does not occupy a slot in the
            // local reference table.
            class_ref = Android.Runtime.JNIEnv.NewGlobalRef(local_ref);
            Android.Runtime.JNIEnv.DeleteLocalRef(local_ref);
        }

        /// <summary>
        /// Static cache for the callback delegate over n_GetAllSysNetworkWhitelist. It stays null
        /// until the handler below first runs and is then shared by all instances.
        /// </summary>
        static Delegate? cb_getAllSysNetworkWhitelist;
#pragma warning disable 0169
        /// <summary>
        /// Builds the delegate with JNINativeWrapper.CreateDelegate on the first call and returns
        /// the cached one on every later call.
        /// </summary>
        static Delegate GetGetAllSysNetworkWhitelistHandler()
        {
            if (cb_getAllSysNetworkWhitelist == null)
                cb_getAllSysNetworkWhitelist = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L)n_GetAllSysNetworkWhitelist);
            return cb_getAllSysNetworkWhitelist;
        }

        /// <summary>
        /// Java-to-managed path for the NetItem whitelist getter. The receiver is wrapped with
        /// DoNotTransfer because the JNI caller owns that reference. The property result is turned
        /// into a new local java.util.List reference, which is what Java receives as the return
        /// value.
        /// </summary>
        static IntPtr n_GetAllSysNetworkWhitelist(IntPtr jnienv, IntPtr native__this)
        {
            return global::Android.Runtime.JavaList<Com.Jalrera.Dal.Entity.NetItem>.ToLocalJniHandle((global::Java.Lang.Object.GetObject<Com.Jalrera.Dal.INetwork>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!).AllSysNetworkWhitelist);
        }
#pragma warning restore 0169

        /// <summary>
        /// JNI method ID for getAllSysNetworkWhitelist, zero until the getter first runs. It is
        /// kept per instance because it is resolved against this instance's class_ref.
        /// </summary>
        IntPtr id_getAllSysNetworkWhitelist;
        public unsafe global::System.Collections.Generic.IList<Com.Jalrera.Dal.Entity.NetItem>? AllSysNetworkWhitelist
        {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='INetwork']/method[@name='getAllSysNetworkWhitelist' and count(parameter)=0]"
            get
            {
                // The signature ()Ljava/util/List; means no parameters and a java.util.List
                // result. The lookup happens once, and the cached ID is reused on later reads.
                if (id_getAllSysNetworkWhitelist == IntPtr.Zero)
                    id_getAllSysNetworkWhitelist = JNIEnv.GetMethodID(class_ref, "getAllSysNetworkWhitelist", "()Ljava/util/List;");
                // TransferLocalRef hands the local reference from CallObjectMethod to the JavaList
                // wrapper, so no DeleteLocalRef appears here. Each read of the property makes a
                // fresh Java call and builds a new wrapper; nothing is cached between reads.
                return global::Android.Runtime.JavaList<Com.Jalrera.Dal.Entity.NetItem>.FromJniHandle(JNIEnv.CallObjectMethod(((Java.Lang.Object)this).Handle, id_getAllSysNetworkWhitelist), JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Static delegate cache for the getSysNetworkBlacklist callback, filled by the handler
        /// below on first use.
        /// </summary>
        static Delegate? cb_getSysNetworkBlacklist;
#pragma warning disable 0169
        static Delegate GetGetSysNetworkBlacklistHandler()
        {
            if (cb_getSysNetworkBlacklist == null)
                cb_getSysNetworkBlacklist = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L)n_GetSysNetworkBlacklist);
            return cb_getSysNetworkBlacklist;
        }

        /// <summary>
        /// Same path as the NetItem getter, but the list is typed JavaList&lt;string&gt;, matching
        /// the managed IList&lt;string&gt; of the property.
        /// </summary>
        static IntPtr n_GetSysNetworkBlacklist(IntPtr jnienv, IntPtr native__this)
        {
            return global::Android.Runtime.JavaList<string>.ToLocalJniHandle((global::Java.Lang.Object.GetObject<Com.Jalrera.Dal.INetwork>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!).SysNetworkBlacklist);
        }
#pragma warning restore 0169

        /// <summary>
        /// Method ID for getSysNetworkBlacklist; a zero value means it has not been resolved yet.
        /// </summary>
        IntPtr id_getSysNetworkBlacklist;
        public unsafe global::System.Collections.Generic.IList<string>? SysNetworkBlacklist
        {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='INetwork']/method[@name='getSysNetworkBlacklist' and count(parameter)=0]"
            get
            {
                if (id_getSysNetworkBlacklist == IntPtr.Zero)
                    id_getSysNetworkBlacklist = JNIEnv.GetMethodID(class_ref, "getSysNetworkBlacklist", "()Ljava/util/List;");
                // The returned local reference is owned by the wrapper list through
                // TransferLocalRef, so this getter never releases it itself.
                return global::Android.Runtime.JavaList<string>.FromJniHandle(JNIEnv.CallObjectMethod(((Java.Lang.Object)this).Handle, id_getSysNetworkBlacklist), JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Static delegate cache for the getSysNetworkWhitelist callback.
        /// </summary>
        static Delegate? cb_getSysNetworkWhitelist;
#pragma warning disable 0169
        static Delegate GetGetSysNetworkWhitelistHandler()
        {
            if (cb_getSysNetworkWhitelist == null)
                cb_getSysNetworkWhitelist = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L)n_GetSysNetworkWhitelist);
            return cb_getSysNetworkWhitelist;
        }

        static IntPtr n_GetSysNetworkWhitelist(IntPtr jnienv, IntPtr native__this)
        {
            // Shares the Java signature ()Ljava/util/List; with getAllSysNetworkWhitelist. The two
            // getters differ only in the Java method name and in the element type used on the
            // managed side, string here and NetItem there.
            return global::Android.Runtime.JavaList<string>.ToLocalJniHandle((global::Java.Lang.Object.GetObject<Com.Jalrera.Dal.INetwork>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!).SysNetworkWhitelist);
        }
#pragma warning restore 0169

        IntPtr id_getSysNetworkWhitelist;
        public unsafe global::System.Collections.Generic.IList<string>? SysNetworkWhitelist
        {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='INetwork']/method[@name='getSysNetworkWhitelist' and count(parameter)=0]"
            get
            {
                // Resolved by name and signature against class_ref on the first read only.
                if (id_getSysNetworkWhitelist == IntPtr.Zero)
                    id_getSysNetworkWhitelist = JNIEnv.GetMethodID(class_ref, "getSysNetworkWhitelist", "()Ljava/util/List;");
                return global::Android.Runtime.JavaList<string>.FromJniHandle(JNIEnv.CallObjectMethod(((Java.Lang.Object)this).Handle, id_getSysNetworkWhitelist), JniHandleOwnership.TransferLocalRef);
            }
        }

        static Delegate? cb_addAppNetworkFilter_Lcom_jalrera_dal_entity_AppNetworkFilter_;
#pragma warning disable 0169
        static Delegate GetAddAppNetworkFilter_Lcom_jalrera_dal_entity_AppNetworkFilter_Handler()
        {
            if (cb_addAppNetworkFilter_Lcom_jalrera_dal_entity_AppNetworkFilter_ == null)
                cb_addAppNetworkFilter_Lcom_jalrera_dal_entity_AppNetworkFilter_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V)n_AddAppNetworkFilter_Lcom_jalrera_dal_entity_AppNetworkFilter_);
            return cb_addAppNetworkFilter_Lcom_jalrera_dal_entity_AppNetworkFilter_;
        }

        /// <summary>
        /// Receiver and filter are both wrapped with DoNotTransfer, because Java keeps ownership of
        /// the references it passes in.
        /// </summary>
        static void n_AddAppNetworkFilter_Lcom_jalrera_dal_entity_AppNetworkFilter_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            Com.Jalrera.Dal.INetwork __this = global::Java.Lang.Object.GetObject<Com.Jalrera.Dal.INetwork>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // A zero native_p0, which is Java null, gives a null p0. The ! on the next line only
            // silences nullable analysis and performs no check.
            Com.Jalrera.Dal.Entity.AppNetworkFilter? p0 = global::Java.Lang.Object.GetObject<Com.Jalrera.Dal.Entity.AppNetworkFilter>(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.AddAppNetworkFilter(p0!);
        }
#pragma warning restore 0169

        /// <summary>
        /// Method ID for addAppNetworkFilter with an AppNetworkFilter parameter.
        /// </summary>
        IntPtr id_addAppNetworkFilter_Lcom_jalrera_dal_entity_AppNetworkFilter_;
        /// <summary>
        /// Objects go across by their existing JNI handle, so no new reference is made and, unlike
        /// the string overloads, nothing is deleted after the call.
        /// </summary>
        public unsafe void AddAppNetworkFilter(Com.Jalrera.Dal.Entity.AppNetworkFilter p0)
        {
            if (id_addAppNetworkFilter_Lcom_jalrera_dal_entity_AppNetworkFilter_ == IntPtr.Zero)
                id_addAppNetworkFilter_Lcom_jalrera_dal_entity_AppNetworkFilter_ = JNIEnv.GetMethodID(class_ref, "addAppNetworkFilter", "(Lcom/jalrera/dal/entity/AppNetworkFilter;)V");
            // One JValue slot for the single parameter. The stack allocation lives only for the
            // duration of this call.
            JValue* __args = stackalloc JValue[1];
            // A null filter is sent as a zero handle, which Java receives as null.
            __args[0] = new JValue(p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object)p0).Handle);
            JNIEnv.CallVoidMethod(((global::Java.Lang.Object)this).Handle, id_addAppNetworkFilter_Lcom_jalrera_dal_entity_AppNetworkFilter_, __args);
        }

        static Delegate? cb_addSysNetworkBlacklist_Ljava_lang_String_;
#pragma warning disable 0169
        static Delegate GetAddSysNetworkBlacklist_Ljava_lang_String_Handler()
        {
            if (cb_addSysNetworkBlacklist_Ljava_lang_String_ == null)
                cb_addSysNetworkBlacklist_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V)n_AddSysNetworkBlacklist_Ljava_lang_String_);
            return cb_addSysNetworkBlacklist_Ljava_lang_String_;
        }

        /// <summary>
        /// GetString reads the incoming java.lang.String into a managed string without taking
        /// ownership of the Java reference.
        /// </summary>
        static void n_AddSysNetworkBlacklist_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            Com.Jalrera.Dal.INetwork __this = global::Java.Lang.Object.GetObject<Com.Jalrera.Dal.INetwork>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            string? p0 = Android.Runtime.JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.AddSysNetworkBlacklist(p0!);
        }
#pragma warning restore 0169

        IntPtr id_addSysNetworkBlacklist_Ljava_lang_String_;
        /// <summary>
        /// A managed string has no Java handle. NewString therefore creates a Java string as a
        /// local reference, which is released once the call returns.
        /// </summary>
        public unsafe void AddSysNetworkBlacklist(string p0)
        {
            if (id_addSysNetworkBlacklist_Ljava_lang_String_ == IntPtr.Zero)
                id_addSysNetworkBlacklist_Ljava_lang_String_ = JNIEnv.GetMethodID(class_ref, "addSysNetworkBlacklist", "(Ljava/lang/String;)V");
            // Created before the argument array is filled, because the slot holds this reference,
            // not the managed string.
            IntPtr native_p0 = JNIEnv.NewString(p0);
            JValue* __args = stackalloc JValue[1];
            __args[0] = new JValue(native_p0);
            JNIEnv.CallVoidMethod(((global::Java.Lang.Object)this).Handle, id_addSysNetworkBlacklist_Ljava_lang_String_, __args);
            // Deleted only after CallVoidMethod returns, since Java reads the string during the
            // call.
            JNIEnv.DeleteLocalRef(native_p0);
        }

        static Delegate? cb_addSysNetworkWhitelist_Ljava_lang_String_;
#pragma warning disable 0169
        static Delegate GetAddSysNetworkWhitelist_Ljava_lang_String_Handler()
        {
            if (cb_addSysNetworkWhitelist_Ljava_lang_String_ == null)
                cb_addSysNetworkWhitelist_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V)n_AddSysNetworkWhitelist_Ljava_lang_String_);
            return cb_addSysNetworkWhitelist_Ljava_lang_String_;
        }

        /// <summary>
        /// Same string conversion as the blacklist callback, forwarded to the string overload of
        /// AddSysNetworkWhitelist.
        /// </summary>
        static void n_AddSysNetworkWhitelist_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            Com.Jalrera.Dal.INetwork __this = global::Java.Lang.Object.GetObject<Com.Jalrera.Dal.INetwork>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            string? p0 = Android.Runtime.JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.AddSysNetworkWhitelist(p0!);
        }
#pragma warning restore 0169

        IntPtr id_addSysNetworkWhitelist_Ljava_lang_String_;
        /// <summary>
        /// This overload resolves addSysNetworkWhitelist with (Ljava/lang/String;)V, and the list
        /// overload below resolves the same name with (Ljava/util/List;)V. Each keeps its own ID
        /// field, so the signature alone chooses which Java method runs.
        /// </summary>
        public unsafe void AddSysNetworkWhitelist(string p0)
        {
            if (id_addSysNetworkWhitelist_Ljava_lang_String_ == IntPtr.Zero)
                id_addSysNetworkWhitelist_Ljava_lang_String_ = JNIEnv.GetMethodID(class_ref, "addSysNetworkWhitelist", "(Ljava/lang/String;)V");
            IntPtr native_p0 = JNIEnv.NewString(p0);
            JValue* __args = stackalloc JValue[1];
            __args[0] = new JValue(native_p0);
            JNIEnv.CallVoidMethod(((global::Java.Lang.Object)this).Handle, id_addSysNetworkWhitelist_Ljava_lang_String_, __args);
            // Releases the temporary Java string made for p0.
            JNIEnv.DeleteLocalRef(native_p0);
        }

        static Delegate? cb_addSysNetworkWhitelist_Ljava_util_List_;
#pragma warning disable 0169
        static Delegate GetAddSysNetworkWhitelist_Ljava_util_List_Handler()
        {
            if (cb_addSysNetworkWhitelist_Ljava_util_List_ == null)
                cb_addSysNetworkWhitelist_Ljava_util_List_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V)n_AddSysNetworkWhitelist_Ljava_util_List_);
            return cb_addSysNetworkWhitelist_Ljava_util_List_;
        }

        /// <summary>
        /// Overload callback taking a list of NetItem; its delegate type is the same as for the
        /// string callback, because both receive one object reference.
        /// </summary>
        static void n_AddSysNetworkWhitelist_Ljava_util_List_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            Com.Jalrera.Dal.INetwork __this = global::Java.Lang.Object.GetObject<Com.Jalrera.Dal.INetwork>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // FromJniHandle with DoNotTransfer wraps the list Java passed in without taking over
            // its reference.
            global::System.Collections.Generic.IList<Com.Jalrera.Dal.Entity.NetItem>? p0 = global::Android.Runtime.JavaList<Com.Jalrera.Dal.Entity.NetItem>.FromJniHandle(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.AddSysNetworkWhitelist(p0!);
        }
#pragma warning restore 0169

        IntPtr id_addSysNetworkWhitelist_Ljava_util_List_;
        public unsafe void AddSysNetworkWhitelist(global::System.Collections.Generic.IList<Com.Jalrera.Dal.Entity.NetItem> p0)
        {
            if (id_addSysNetworkWhitelist_Ljava_util_List_ == IntPtr.Zero)
                id_addSysNetworkWhitelist_Ljava_util_List_ = JNIEnv.GetMethodID(class_ref, "addSysNetworkWhitelist", "(Ljava/util/List;)V");
            // ToLocalJniHandle yields a local reference for p0 in Java list form. Like the string
            // arguments, it is deleted once the call returns.
            IntPtr native_p0 = global::Android.Runtime.JavaList<Com.Jalrera.Dal.Entity.NetItem>.ToLocalJniHandle(p0);
            JValue* __args = stackalloc JValue[1];
            __args[0] = new JValue(native_p0);
            JNIEnv.CallVoidMethod(((global::Java.Lang.Object)this).Handle, id_addSysNetworkWhitelist_Ljava_util_List_, __args);
            // Releases the local list reference made for the argument.
            JNIEnv.DeleteLocalRef(native_p0);
        }

        static Delegate? cb_deleteAllFilter;
#pragma warning disable 0169
        static Delegate GetDeleteAllFilterHandler()
        {
            if (cb_deleteAllFilter == null)
                cb_deleteAllFilter = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_V)n_DeleteAllFilter);
            return cb_deleteAllFilter;
        }

        /// <summary>
        /// Takes no arguments besides the receiver, so the callback only resolves the peer and
        /// forwards.
        /// </summary>
        static void n_DeleteAllFilter(IntPtr jnienv, IntPtr native__this)
        {
            Com.Jalrera.Dal.INetwork __this = global::Java.Lang.Object.GetObject<Com.Jalrera.Dal.INetwork>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.DeleteAllFilter();
        }
#pragma warning restore 0169

        IntPtr id_deleteAllFilter;
        /// <summary>
        /// Signature ()V: no parameters and no result.
        /// </summary>
        public unsafe void DeleteAllFilter()
        {
            if (id_deleteAllFilter == IntPtr.Zero)
                id_deleteAllFilter = JNIEnv.GetMethodID(class_ref, "deleteAllFilter", "()V");
            // With no parameters, the overload of CallVoidMethod without an argument array is
            // used.
            JNIEnv.CallVoidMethod(((global::Java.Lang.Object)this).Handle, id_deleteAllFilter);
        }

        static Delegate? cb_deleteAllSysNetworkWhitelist;
#pragma warning disable 0169
        static Delegate GetDeleteAllSysNetworkWhitelistHandler()
        {
            if (cb_deleteAllSysNetworkWhitelist == null)
                cb_deleteAllSysNetworkWhitelist = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_V)n_DeleteAllSysNetworkWhitelist);
            return cb_deleteAllSysNetworkWhitelist;
        }

        /// <summary>
        /// Resolves the peer and forwards; there are no arguments to convert.
        /// </summary>
        static void n_DeleteAllSysNetworkWhitelist(IntPtr jnienv, IntPtr native__this)
        {
            Com.Jalrera.Dal.INetwork __this = global::Java.Lang.Object.GetObject<Com.Jalrera.Dal.INetwork>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.DeleteAllSysNetworkWhitelist();
        }
#pragma warning restore 0169

        IntPtr id_deleteAllSysNetworkWhitelist;
        /// <summary>
        /// Another parameterless void call; it has its own ID field even though its signature
        /// matches deleteAllFilter, because the ID depends on the method name too.
        /// </summary>
        public unsafe void DeleteAllSysNetworkWhitelist()
        {
            if (id_deleteAllSysNetworkWhitelist == IntPtr.Zero)
                id_deleteAllSysNetworkWhitelist = JNIEnv.GetMethodID(class_ref, "deleteAllSysNetworkWhitelist", "()V");
            JNIEnv.CallVoidMethod(((global::Java.Lang.Object)this).Handle, id_deleteAllSysNetworkWhitelist);
        }

        static Delegate? cb_deleteAppNetworkFilter_Lcom_jalrera_dal_entity_AppNetworkFilter_;
#pragma warning disable 0169
        static Delegate GetDeleteAppNetworkFilter_Lcom_jalrera_dal_entity_AppNetworkFilter_Handler()
        {
            if (cb_deleteAppNetworkFilter_Lcom_jalrera_dal_entity_AppNetworkFilter_ == null)
                cb_deleteAppNetworkFilter_Lcom_jalrera_dal_entity_AppNetworkFilter_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V)n_DeleteAppNetworkFilter_Lcom_jalrera_dal_entity_AppNetworkFilter_);
            return cb_deleteAppNetworkFilter_Lcom_jalrera_dal_entity_AppNetworkFilter_;
        }

        /// <summary>
        /// Same object-argument pattern as the add callback: both references are wrapped without
        /// ownership, and a Java null arrives as null.
        /// </summary>
        static void n_DeleteAppNetworkFilter_Lcom_jalrera_dal_entity_AppNetworkFilter_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            Com.Jalrera.Dal.INetwork __this = global::Java.Lang.Object.GetObject<Com.Jalrera.Dal.INetwork>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            Com.Jalrera.Dal.Entity.AppNetworkFilter? p0 = global::Java.Lang.Object.GetObject<Com.Jalrera.Dal.Entity.AppNetworkFilter>(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.DeleteAppNetworkFilter(p0!);
        }
#pragma warning restore 0169

        IntPtr id_deleteAppNetworkFilter_Lcom_jalrera_dal_entity_AppNetworkFilter_;
        /// <summary>
        /// Three overloads share the Java name deleteAppNetworkFilter: one by filter object, one by
        /// string, and one by string and long. The signature in each GetMethodID call picks the
        /// Java overload.
        /// </summary>
        public unsafe void DeleteAppNetworkFilter(Com.Jalrera.Dal.Entity.AppNetworkFilter p0)
        {
            if (id_deleteAppNetworkFilter_Lcom_jalrera_dal_entity_AppNetworkFilter_ == IntPtr.Zero)
                id_deleteAppNetworkFilter_Lcom_jalrera_dal_entity_AppNetworkFilter_ = JNIEnv.GetMethodID(class_ref, "deleteAppNetworkFilter", "(Lcom/jalrera/dal/entity/AppNetworkFilter;)V");
            JValue* __args = stackalloc JValue[1];
            // As in AddAppNetworkFilter, a null filter becomes a zero handle, and the object's own
            // handle is used otherwise.
            __args[0] = new JValue(p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object)p0).Handle);
            JNIEnv.CallVoidMethod(((global::Java.Lang.Object)this).Handle, id_deleteAppNetworkFilter_Lcom_jalrera_dal_entity_AppNetworkFilter_, __args);
        }

        static Delegate? cb_deleteAppNetworkFilter_Ljava_lang_String_;
#pragma warning disable 0169
        static Delegate GetDeleteAppNetworkFilter_Ljava_lang_String_Handler()
        {
            if (cb_deleteAppNetworkFilter_Ljava_lang_String_ == null)
                cb_deleteAppNetworkFilter_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V)n_DeleteAppNetworkFilter_Ljava_lang_String_);
            return cb_deleteAppNetworkFilter_Ljava_lang_String_;
        }

        /// <summary>
        /// Forwards to the string overload of DeleteAppNetworkFilter after converting the Java
        /// string.
        /// </summary>
        static void n_DeleteAppNetworkFilter_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            Com.Jalrera.Dal.INetwork __this = global::Java.Lang.Object.GetObject<Com.Jalrera.Dal.INetwork>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            string? p0 = Android.Runtime.JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.DeleteAppNetworkFilter(p0!);
        }
#pragma warning restore 0169

        IntPtr id_deleteAppNetworkFilter_Ljava_lang_String_;
        /// <summary>
        /// Resolves the overload with signature (Ljava/lang/String;)V and passes p0 as a temporary
        /// Java string.
        /// </summary>
        public unsafe void DeleteAppNetworkFilter(string p0)
        {
            if (id_deleteAppNetworkFilter_Ljava_lang_String_ == IntPtr.Zero)
                id_deleteAppNetworkFilter_Ljava_lang_String_ = JNIEnv.GetMethodID(class_ref, "deleteAppNetworkFilter", "(Ljava/lang/String;)V");
            IntPtr native_p0 = JNIEnv.NewString(p0);
            JValue* __args = stackalloc JValue[1];
            __args[0] = new JValue(native_p0);
            JNIEnv.CallVoidMethod(((global::Java.Lang.Object)this).Handle, id_deleteAppNetworkFilter_Ljava_lang_String_, __args);
            // The temporary string reference is freed after the call, as in the other string
            // overloads.
            JNIEnv.DeleteLocalRef(native_p0);
        }

        static Delegate? cb_deleteAppNetworkFilter_Ljava_lang_String_J;
#pragma warning disable 0169
        static Delegate GetDeleteAppNetworkFilter_Ljava_lang_String_JHandler()
        {
            if (cb_deleteAppNetworkFilter_Ljava_lang_String_J == null)
                cb_deleteAppNetworkFilter_Ljava_lang_String_J = JNINativeWrapper.CreateDelegate((_JniMarshal_PPLJ_V)n_DeleteAppNetworkFilter_Ljava_lang_String_J);
            return cb_deleteAppNetworkFilter_Ljava_lang_String_J;
        }

        /// <summary>
        /// The long arrives as a plain 64-bit value, so only the string needs converting before
        /// forwarding.
        /// </summary>
        static void n_DeleteAppNetworkFilter_Ljava_lang_String_J(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, long p1)
        {
            Com.Jalrera.Dal.INetwork __this = global::Java.Lang.Object.GetObject<Com.Jalrera.Dal.INetwork>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            string? p0 = Android.Runtime.JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.DeleteAppNetworkFilter(p0!, p1);
        }
#pragma warning restore 0169

        IntPtr id_deleteAppNetworkFilter_Ljava_lang_String_J;
        public unsafe void DeleteAppNetworkFilter(string p0, long p1)
        {
            // J is the JNI type code for long, so this lookup picks the two-parameter Java
            // overload.
            if (id_deleteAppNetworkFilter_Ljava_lang_String_J == IntPtr.Zero)
                id_deleteAppNetworkFilter_Ljava_lang_String_J = JNIEnv.GetMethodID(class_ref, "deleteAppNetworkFilter", "(Ljava/lang/String;J)V");
            IntPtr native_p0 = JNIEnv.NewString(p0);
            // Two slots in Java parameter order. For example, DeleteAppNetworkFilter("a", 5) puts
            // a reference to a new Java string "a" in slot 0 and the value 5 in slot 1.
            JValue* __args = stackalloc JValue[2];
            __args[0] = new JValue(native_p0);
            __args[1] = new JValue(p1);
            JNIEnv.CallVoidMethod(((global::Java.Lang.Object)this).Handle, id_deleteAppNetworkFilter_Ljava_lang_String_J, __args);
            // Only the string slot holds a reference; the long needs no release.
            JNIEnv.DeleteLocalRef(native_p0);
        }

        static Delegate? cb_deleteSysNetworkBlacklist_Ljava_lang_String_;
#pragma warning disable 0169
        static Delegate GetDeleteSysNetworkBlacklist_Ljava_lang_String_Handler()
        {
            if (cb_deleteSysNetworkBlacklist_Ljava_lang_String_ == null)
                cb_deleteSysNetworkBlacklist_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V)n_DeleteSysNetworkBlacklist_Ljava_lang_String_);
            return cb_deleteSysNetworkBlacklist_Ljava_lang_String_;
        }

        /// <summary>
        /// Converts the incoming Java string and forwards to DeleteSysNetworkBlacklist.
        /// </summary>
        static void n_DeleteSysNetworkBlacklist_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            Com.Jalrera.Dal.INetwork __this = global::Java.Lang.Object.GetObject<Com.Jalrera.Dal.INetwork>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            string? p0 = Android.Runtime.JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.DeleteSysNetworkBlacklist(p0!);
        }
#pragma warning restore 0169

        IntPtr id_deleteSysNetworkBlacklist_Ljava_lang_String_;
        /// <summary>
        /// Same single-string pattern: lazy lookup, a temporary Java string in one slot, then
        /// release after the call.
        /// </summary>
        public unsafe void DeleteSysNetworkBlacklist(string p0)
        {
            if (id_deleteSysNetworkBlacklist_Ljava_lang_String_ == IntPtr.Zero)
                id_deleteSysNetworkBlacklist_Ljava_lang_String_ = JNIEnv.GetMethodID(class_ref, "deleteSysNetworkBlacklist", "(Ljava/lang/String;)V");
            IntPtr native_p0 = JNIEnv.NewString(p0);
            JValue* __args = stackalloc JValue[1];
            __args[0] = new JValue(native_p0);
            JNIEnv.CallVoidMethod(((global::Java.Lang.Object)this).Handle, id_deleteSysNetworkBlacklist_Ljava_lang_String_, __args);
            JNIEnv.DeleteLocalRef(native_p0);
        }

        static Delegate? cb_deleteSysNetworkWhitelist_Ljava_lang_String_;
#pragma warning disable 0169
        static Delegate GetDeleteSysNetworkWhitelist_Ljava_lang_String_Handler()
        {
            if (cb_deleteSysNetworkWhitelist_Ljava_lang_String_ == null)
                cb_deleteSysNetworkWhitelist_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V)n_DeleteSysNetworkWhitelist_Ljava_lang_String_);
            return cb_deleteSysNetworkWhitelist_Ljava_lang_String_;
        }

        /// <summary>
        /// Forwards to the string overload of DeleteSysNetworkWhitelist.
        /// </summary>
        static void n_DeleteSysNetworkWhitelist_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            Com.Jalrera.Dal.INetwork __this = global::Java.Lang.Object.GetObject<Com.Jalrera.Dal.INetwork>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            string? p0 = Android.Runtime.JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.DeleteSysNetworkWhitelist(p0!);
        }
#pragma warning restore 0169

        IntPtr id_deleteSysNetworkWhitelist_Ljava_lang_String_;
        /// <summary>
        /// String overload; its list counterpart below uses the same Java name with
        /// (Ljava/util/List;)V and its own ID field.
        /// </summary>
        public unsafe void DeleteSysNetworkWhitelist(string p0)
        {
            if (id_deleteSysNetworkWhitelist_Ljava_lang_String_ == IntPtr.Zero)
                id_deleteSysNetworkWhitelist_Ljava_lang_String_ = JNIEnv.GetMethodID(class_ref, "deleteSysNetworkWhitelist", "(Ljava/lang/String;)V");
            IntPtr native_p0 = JNIEnv.NewString(p0);
            JValue* __args = stackalloc JValue[1];
            __args[0] = new JValue(native_p0);
            JNIEnv.CallVoidMethod(((global::Java.Lang.Object)this).Handle, id_deleteSysNetworkWhitelist_Ljava_lang_String_, __args);
            JNIEnv.DeleteLocalRef(native_p0);
        }

        static Delegate? cb_deleteSysNetworkWhitelist_Ljava_util_List_;
#pragma warning disable 0169
        static Delegate GetDeleteSysNetworkWhitelist_Ljava_util_List_Handler()
        {
            if (cb_deleteSysNetworkWhitelist_Ljava_util_List_ == null)
                cb_deleteSysNetworkWhitelist_Ljava_util_List_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V)n_DeleteSysNetworkWhitelist_Ljava_util_List_);
            return cb_deleteSysNetworkWhitelist_Ljava_util_List_;
        }

        /// <summary>
        /// The list Java passed in is wrapped with DoNotTransfer, so this callback never frees it.
        /// </summary>
        static void n_DeleteSysNetworkWhitelist_Ljava_util_List_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            Com.Jalrera.Dal.INetwork __this = global::Java.Lang.Object.GetObject<Com.Jalrera.Dal.INetwork>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            global::System.Collections.Generic.IList<Com.Jalrera.Dal.Entity.NetItem>? p0 = global::Android.Runtime.JavaList<Com.Jalrera.Dal.Entity.NetItem>.FromJniHandle(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.DeleteSysNetworkWhitelist(p0!);
        }
#pragma warning restore 0169

        IntPtr id_deleteSysNetworkWhitelist_Ljava_util_List_;
        /// <summary>
        /// Sends a managed NetItem list to the Java list overload of deleteSysNetworkWhitelist.
        /// </summary>
        public unsafe void DeleteSysNetworkWhitelist(global::System.Collections.Generic.IList<Com.Jalrera.Dal.Entity.NetItem> p0)
        {
            if (id_deleteSysNetworkWhitelist_Ljava_util_List_ == IntPtr.Zero)
                id_deleteSysNetworkWhitelist_Ljava_util_List_ = JNIEnv.GetMethodID(class_ref, "deleteSysNetworkWhitelist", "(Ljava/util/List;)V");
            // A local Java list reference is made for p0 and deleted after the call returns.
            IntPtr native_p0 = global::Android.Runtime.JavaList<Com.Jalrera.Dal.Entity.NetItem>.ToLocalJniHandle(p0);
            JValue* __args = stackalloc JValue[1];
            __args[0] = new JValue(native_p0);
            JNIEnv.CallVoidMethod(((global::Java.Lang.Object)this).Handle, id_deleteSysNetworkWhitelist_Ljava_util_List_, __args);
            JNIEnv.DeleteLocalRef(native_p0);
        }

        static Delegate? cb_enableSysNetworkWhitelist_Z;
#pragma warning disable 0169
        static Delegate GetEnableSysNetworkWhitelist_ZHandler()
        {
            if (cb_enableSysNetworkWhitelist_Z == null)
                cb_enableSysNetworkWhitelist_Z = JNINativeWrapper.CreateDelegate((_JniMarshal_PPZ_V)n_EnableSysNetworkWhitelist_Z);
            return cb_enableSysNetworkWhitelist_Z;
        }

        /// <summary>
        /// The flag arrives as a managed bool and is forwarded unchanged; no handle work is needed.
        /// </summary>
        static void n_EnableSysNetworkWhitelist_Z(IntPtr jnienv, IntPtr native__this, bool p0)
        {
            Com.Jalrera.Dal.INetwork __this = global::Java.Lang.Object.GetObject<Com.Jalrera.Dal.INetwork>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.EnableSysNetworkWhitelist(p0);
        }
#pragma warning restore 0169

        IntPtr id_enableSysNetworkWhitelist_Z;
        public unsafe void EnableSysNetworkWhitelist(bool p0)
        {
            // Z is the JNI type code for boolean.
            if (id_enableSysNetworkWhitelist_Z == IntPtr.Zero)
                id_enableSysNetworkWhitelist_Z = JNIEnv.GetMethodID(class_ref, "enableSysNetworkWhitelist", "(Z)V");
            JValue* __args = stackalloc JValue[1];
            // No reference is created for a boolean, so there is nothing to delete after the call.
            __args[0] = new JValue(p0);
            JNIEnv.CallVoidMethod(((global::Java.Lang.Object)this).Handle, id_enableSysNetworkWhitelist_Z, __args);
        }

        static Delegate? cb_getAllVisitItems_Ljava_lang_String_Ljava_lang_String_I;
#pragma warning disable 0169
        static Delegate GetGetAllVisitItems_Ljava_lang_String_Ljava_lang_String_IHandler()
        {
            if (cb_getAllVisitItems_Ljava_lang_String_Ljava_lang_String_I == null)
                cb_getAllVisitItems_Ljava_lang_String_Ljava_lang_String_I = JNINativeWrapper.CreateDelegate((_JniMarshal_PPLLI_L)n_GetAllVisitItems_Ljava_lang_String_Ljava_lang_String_I);
            return cb_getAllVisitItems_Ljava_lang_String_Ljava_lang_String_I;
        }

        /// <summary>
        /// Two string references are converted, and the int passes straight through. The resulting
        /// list goes back to Java as a new local reference.
        /// </summary>
        static IntPtr n_GetAllVisitItems_Ljava_lang_String_Ljava_lang_String_I(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, int p2)
        {
            Com.Jalrera.Dal.INetwork __this = global::Java.Lang.Object.GetObject<Com.Jalrera.Dal.INetwork>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            string? p0 = Android.Runtime.JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
            string? p1 = Android.Runtime.JNIEnv.GetString(native_p1, JniHandleOwnership.DoNotTransfer);
            return global::Android.Runtime.JavaList<Com.Jalrera.Dal.Entity.VisitItem>.ToLocalJniHandle(__this.GetAllVisitItems(p0!, p1!, p2));
        }
#pragma warning restore 0169

        IntPtr id_getAllVisitItems_Ljava_lang_String_Ljava_lang_String_I;
        /// <summary>
        /// Signature (Ljava/lang/String;Ljava/lang/String;I)Ljava/util/List;: two strings and an
        /// int in, a list out.
        /// </summary>
        public unsafe global::System.Collections.Generic.IList<Com.Jalrera.Dal.Entity.VisitItem>? GetAllVisitItems(string p0, string p1, int p2)
        {
            if (id_getAllVisitItems_Ljava_lang_String_Ljava_lang_String_I == IntPtr.Zero)
                id_getAllVisitItems_Ljava_lang_String_Ljava_lang_String_I = JNIEnv.GetMethodID(class_ref, "getAllVisitItems", "(Ljava/lang/String;Ljava/lang/String;I)Ljava/util/List;");
            // Both strings become temporary Java strings, which must stay alive until
            // CallObjectMethod returns.
            IntPtr native_p0 = JNIEnv.NewString(p0);
            IntPtr native_p1 = JNIEnv.NewString(p1);
            // Three slots in Java parameter order: string, string, then the int.
            JValue* __args = stackalloc JValue[3];
            __args[0] = new JValue(native_p0);
            __args[1] = new JValue(native_p1);
            __args[2] = new JValue(p2);
            // The result wrapper takes over the returned reference through TransferLocalRef before
            // the argument references are released.
            global::System.Collections.Generic.IList<Com.Jalrera.Dal.Entity.VisitItem>? __ret = global::Android.Runtime.JavaList<Com.Jalrera.Dal.Entity.VisitItem>.FromJniHandle(JNIEnv.CallObjectMethod(((global::Java.Lang.Object)this).Handle, id_getAllVisitItems_Ljava_lang_String_Ljava_lang_String_I, __args), JniHandleOwnership.TransferLocalRef);
            // Only the two temporary argument strings are freed here; the returned list is held by
            // its wrapper.
            JNIEnv.DeleteLocalRef(native_p0);
            JNIEnv.DeleteLocalRef(native_p1);
            return __ret;
        }

        static Delegate? cb_getAppNetworkFilter_Ljava_lang_String_;
#pragma warning disable 0169
        static Delegate GetGetAppNetworkFilter_Ljava_lang_String_Handler()
        {
            if (cb_getAppNetworkFilter_Ljava_lang_String_ == null)
                cb_getAppNetworkFilter_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_L)n_GetAppNetworkFilter_Ljava_lang_String_);
            return cb_getAppNetworkFilter_Ljava_lang_String_;
        }

        /// <summary>
        /// Converts the Java string and returns the managed filter list to Java as a new local list
        /// reference.
        /// </summary>
        static IntPtr n_GetAppNetworkFilter_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            Com.Jalrera.Dal.INetwork __this = global::Java.Lang.Object.GetObject<Com.Jalrera.Dal.INetwork>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            string? p0 = Android.Runtime.JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
            return global::Android.Runtime.JavaList<Com.Jalrera.Dal.Entity.AppNetworkFilter>.ToLocalJniHandle(__this.GetAppNetworkFilter(p0!));
        }
#pragma warning restore 0169

        IntPtr id_getAppNetworkFilter_Ljava_lang_String_;
        /// <summary>
        /// Declared non-nullable, unlike the other list-returning methods. It resolves
        /// getAppNetworkFilter with (Ljava/lang/String;)Ljava/util/List;.
        /// </summary>
        public unsafe global::System.Collections.Generic.IList<Com.Jalrera.Dal.Entity.AppNetworkFilter> GetAppNetworkFilter(string p0)
        {
            if (id_getAppNetworkFilter_Ljava_lang_String_ == IntPtr.Zero)
                id_getAppNetworkFilter_Ljava_lang_String_ = JNIEnv.GetMethodID(class_ref, "getAppNetworkFilter", "(Ljava/lang/String;)Ljava/util/List;");
            IntPtr native_p0 = JNIEnv.NewString(p0);
            JValue* __args = stackalloc JValue[1];
            __args[0] = new JValue(native_p0);
            // The local reference returned by the call is handed to the wrapper through
            // TransferLocalRef.
            global::System.Collections.Generic.IList<Com.Jalrera.Dal.Entity.AppNetworkFilter>? __ret = global::Android.Runtime.JavaList<Com.Jalrera.Dal.Entity.AppNetworkFilter>.FromJniHandle(JNIEnv.CallObjectMethod(((global::Java.Lang.Object)this).Handle, id_getAppNetworkFilter_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
            JNIEnv.DeleteLocalRef(native_p0);
            // The ! only affects compile-time nullable checking and does not replace a null
            // result.
            return __ret!;
        }

        static Delegate? cb_getVisitItems_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_I;
#pragma warning disable 0169
        static Delegate GetGetVisitItems_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_IHandler()
        {
            if (cb_getVisitItems_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_I == null)
                cb_getVisitItems_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_I = JNINativeWrapper.CreateDelegate((_JniMarshal_PPLLLI_L)n_GetVisitItems_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_I);
            return cb_getVisitItems_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_I;
        }

        /// <summary>
        /// Three strings and an int come in. Each string is converted without taking ownership, and
        /// the result is handed back as a local list reference.
        /// </summary>
        static IntPtr n_GetVisitItems_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_I(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, int p3)
        {
            Com.Jalrera.Dal.INetwork __this = global::Java.Lang.Object.GetObject<Com.Jalrera.Dal.INetwork>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            string? p0 = Android.Runtime.JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
            string? p1 = Android.Runtime.JNIEnv.GetString(native_p1, JniHandleOwnership.DoNotTransfer);
            string? p2 = Android.Runtime.JNIEnv.GetString(native_p2, JniHandleOwnership.DoNotTransfer);
            return global::Android.Runtime.JavaList<Com.Jalrera.Dal.Entity.VisitItem>.ToLocalJniHandle(__this.GetVisitItems(p0!, p1!, p2!, p3));
        }
#pragma warning restore 0169

        IntPtr id_getVisitItems_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_I;
        /// <summary>
        /// Signature (Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;I)Ljava/util/List;:
        /// three strings and an int in, a list out.
        /// </summary>
        public unsafe global::System.Collections.Generic.IList<Com.Jalrera.Dal.Entity.VisitItem>? GetVisitItems(string p0, string p1, string p2, int p3)
        {
            if (id_getVisitItems_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_I == IntPtr.Zero)
                id_getVisitItems_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_I = JNIEnv.GetMethodID(class_ref, "getVisitItems", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;I)Ljava/util/List;");
            // Each string becomes a temporary Java string, and all three are released only after
            // the call.
            IntPtr native_p0 = JNIEnv.NewString(p0);
            IntPtr native_p1 = JNIEnv.NewString(p1);
            IntPtr native_p2 = JNIEnv.NewString(p2);
            // Four slots in parameter order. For example, GetVisitItems("a", "b", "c", 10) fills
            // slots 0 to 2 with references to three new Java strings and slot 3 with 10.
            JValue* __args = stackalloc JValue[4];
            __args[0] = new JValue(native_p0);
            __args[1] = new JValue(native_p1);
            __args[2] = new JValue(native_p2);
            __args[3] = new JValue(p3);
            global::System.Collections.Generic.IList<Com.Jalrera.Dal.Entity.VisitItem>? __ret = global::Android.Runtime.JavaList<Com.Jalrera.Dal.Entity.VisitItem>.FromJniHandle(JNIEnv.CallObjectMethod(((global::Java.Lang.Object)this).Handle, id_getVisitItems_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_I, __args), JniHandleOwnership.TransferLocalRef);
            // Releases the three temporary strings; the returned list is already owned by its
            // wrapper.
            JNIEnv.DeleteLocalRef(native_p0);
            JNIEnv.DeleteLocalRef(native_p1);
            JNIEnv.DeleteLocalRef(native_p2);
            return __ret!;
        }

        /// <summary>
        /// Describes the Java interface to Java.Interop and names INetworkInvoker as the managed
        /// peer type. java_class_ref, JniPeerMembers and ThresholdType all read from it. As a
        /// static readonly field it is set once, when the type is initialised.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/jalrera/dal/INetwork", typeof(INetworkInvoker));
    }
}
