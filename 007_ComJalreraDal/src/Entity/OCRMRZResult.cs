/*
 * Wraps a Java object of class com/jalrera/dal/entity/OCRMRZResult so managed code can read and
 * write its fourteen string properties, and so Java calls to those accessors can reach managed
 * overrides. Each managed getter and setter crosses into Java through GetStringProperty or
 * SetStringProperty, which look up the Java method by a "name.signature" key in the shared
 * _members table. In the other direction, each Java accessor's Register attribute names a handler
 * method that builds and caches a delegate over an n_ static method. That method maps the Java
 * this pointer to its managed peer with GetThis and forwards to the virtual property. The
 * no-argument constructor creates and binds the Java instance, so a handle exists before any
 * property call.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Jalrera.Dal.Entity {

    /// <summary>
    /// Maps this managed type to the named Java class; DoNotGenerateAcw stops the build from
    /// emitting a Java wrapper class for this type, because the Java class it binds already exists.
    /// </summary>
    [Register ("com/jalrera/dal/entity/OCRMRZResult", DoNotGenerateAcw = true)]
    public class OCRMRZResult : OCRResult {

        /// <summary>
        /// Per-type lookup table for the Java class. The string keys passed to StartCreateInstance,
        /// InvokeVirtualObjectMethod and InvokeVirtualVoidMethod are resolved against it, and it is
        /// also what class_ref, JniPeerMembers and both Threshold properties read from.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/jalrera/dal/entity/OCRMRZResult", typeof (OCRMRZResult));

        /// <summary>
        /// One cached delegate per Java getter and setter, twenty-eight in all; each stays null
        /// until its Get...Handler method is first called, and is reused after that.
        /// </summary>
        static Delegate cb_getBirthDate;
        static Delegate cb_setBirthDate_Ljava_lang_String_;
        static Delegate cb_getEnglishName;
        static Delegate cb_setEnglishName_Ljava_lang_String_;
        static Delegate cb_getErrorCode;
        static Delegate cb_setErrorCode_Ljava_lang_String_;
        static Delegate cb_getExpireDate;
        static Delegate cb_setExpireDate_Ljava_lang_String_;
        static Delegate cb_getFamilyName;
        static Delegate cb_setFamilyName_Ljava_lang_String_;
        static Delegate cb_getGivenName;
        static Delegate cb_setGivenName_Ljava_lang_String_;
        static Delegate cb_getLocalName;
        static Delegate cb_setLocalName_Ljava_lang_String_;
        static Delegate cb_getMRZ1;
        static Delegate cb_setMRZ1_Ljava_lang_String_;
        static Delegate cb_getMRZ2;
        static Delegate cb_setMRZ2_Ljava_lang_String_;
        static Delegate cb_getNationalCode;
        static Delegate cb_setNationalCode_Ljava_lang_String_;
        static Delegate cb_getPassportNo;
        static Delegate cb_setPassportNo_Ljava_lang_String_;
        static Delegate cb_getPassportType;
        static Delegate cb_setPassportType_Ljava_lang_String_;
        static Delegate cb_getSex;
        static Delegate cb_setSex_Ljava_lang_String_;
        static Delegate cb_getSignCountryCode;
        static Delegate cb_setSignCountryCode_Ljava_lang_String_;

        /// <summary>
        /// Raw JNI handle of the Java class, taken from the same _members table; internal, so other
        /// code in this assembly can reach the class reference directly.
        /// </summary>
        internal static IntPtr class_ref {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [System.Diagnostics.DebuggerBrowsable (System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsable (System.ComponentModel.EditorBrowsableState.Never)]
        public override JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        [System.Diagnostics.DebuggerBrowsable (System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsable (System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [System.Diagnostics.DebuggerBrowsable (System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsable (System.ComponentModel.EditorBrowsableState.Never)]
        protected override Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps a Java object that already exists; transfer tells the base class whether it takes
        /// over javaReference or must leave it with its current owner.
        /// </summary>
        protected OCRMRZResult (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        /// <summary>
        /// Binds the Java no-argument constructor, whose JNI signature is ()V. The base call passes
        /// IntPtr.Zero with DoNotTransfer, so no Java object is bound when the body starts.
        /// </summary>
        [Register (".ctor", "()V", "")]
        public unsafe OCRMRZResult () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            const string __id = "()V";

            // A non-zero handle here means a Java object is already bound to this managed
            // instance, as when the Java side created the object first and the runtime is building
            // its managed peer. Going on would create a second Java object.
            if (Handle != IntPtr.Zero)
                return;

            // Allocates the Java object for GetType() rather than for OCRMRZResult, so a managed
            // subclass gets a Java counterpart of its own type. The null argument list matches the
            // empty ()V signature.
            var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), null);
            // Binds the returned local reference to this instance; TransferLocalRef lets the
            // runtime take the reference over and release the local one.
            SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
            // Runs the Java constructor on the object bound in the step above. It depends on the
            // handle that SetHandle stored, so these three calls must stay in this order.
            _members.InstanceMethods.FinishCreateInstance (__id, this, null);
        }

        /// <summary>
        /// Shared body of all fourteen getters. The id is the Java method name joined to its JNI
        /// signature with a dot, for example getSex.()Ljava/lang/String;, and the call is made on
        /// this instance with no arguments.
        /// </summary>
        unsafe string GetStringProperty (string id)
        {
            var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (id, this, null);
            // Converts the returned Java string into a managed string. TransferLocalRef makes the
            // conversion also free the local reference, so repeated getter calls do not accumulate
            // JNI local references.
            return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Shared body of all fourteen setters. The id has the form setSex.(Ljava/lang/String;)V,
        /// and value becomes the single Java argument.
        /// </summary>
        unsafe void SetStringProperty (string id, string value)
        {
            // Creates a new Java string from value as a local reference, which this method owns
            // and must release.
            IntPtr native_value = JNIEnv.NewString (value);
            try {
                // One argument slot is enough because every setter here takes exactly one String.
                // The slot lives on the stack, so the call allocates nothing on the heap.
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_value);
                _members.InstanceMethods.InvokeVirtualVoidMethod (id, this, __args);
            } finally {
                // Releases the local reference even when the Java setter throws; without this,
                // each failed call would leave one reference in the thread's limited JNI local
                // reference table.
                JNIEnv.DeleteLocalRef (native_value);
            }
        }

        /// <summary>
        /// Finds the managed object that stands for the Java this pointer passed to a native
        /// callback. DoNotTransfer leaves the reference with the JNI caller, which owns it for the
        /// length of the call.
        /// </summary>
        static OCRMRZResult GetThis (IntPtr jnienv, IntPtr native__this)
        {
            return Java.Lang.Object.GetObject<OCRMRZResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
        }

        /// <summary>
        /// Turns a Java string argument of a native callback into a managed string without taking
        /// ownership of the reference, for the same reason as GetThis.
        /// </summary>
        static string GetArgument (IntPtr native_value)
        {
            return JNIEnv.GetString (native_value, JniHandleOwnership.DoNotTransfer);
        }

        // BirthDate
        static Delegate GetGetBirthDateHandler ()
        {
            // The runtime calls this handler, named as the connector in the getter's Register
            // attribute, when it binds Java's getBirthDate to managed code. The delegate is built
            // once and then cached in cb_getBirthDate.
            if (cb_getBirthDate == null)
                cb_getBirthDate = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetBirthDate));
            return cb_getBirthDate;
        }

        /// <summary>
        /// Entered from Java. It reads the virtual BirthDate property, so a managed override
        /// answers the Java call, and returns the result as a new Java string for the Java caller.
        /// </summary>
        static IntPtr n_GetBirthDate (IntPtr jnienv, IntPtr native__this)
        {
            return JNIEnv.NewString (GetThis (jnienv, native__this).BirthDate);
        }

        static Delegate GetSetBirthDate_Ljava_lang_String_Handler ()
        {
            if (cb_setBirthDate_Ljava_lang_String_ == null)
                cb_setBirthDate_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_SetBirthDate_Ljava_lang_String_));
            return cb_setBirthDate_Ljava_lang_String_;
        }

        static void n_SetBirthDate_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_birthDate)
        {
            // Resolves the target object, then converts the argument, and assigns through the
            // virtual setter so that a managed override receives the value.
            var __this = GetThis (jnienv, native__this);
            __this.BirthDate = GetArgument (native_birthDate);
        }

        /// <summary>
        /// Virtual, so managed subclasses can override it. Each accessor's Register attribute gives
        /// the Java name, the JNI signature and the connector handler that routes Java calls to the
        /// matching n_ method.
        /// </summary>
        public virtual string BirthDate {
            [Register ("getBirthDate", "()Ljava/lang/String;", "GetGetBirthDateHandler")]
            get { return GetStringProperty ("getBirthDate.()Ljava/lang/String;"); }
            [Register ("setBirthDate", "(Ljava/lang/String;)V", "GetSetBirthDate_Ljava_lang_String_Handler")]
            set { SetStringProperty ("setBirthDate.(Ljava/lang/String;)V", value); }
        }

        // EnglishName
        static Delegate GetGetEnglishNameHandler ()
        {
            // Same lazy pattern as for BirthDate; the Register attribute on the EnglishName getter
            // refers to this handler by name, so renaming it breaks the Java-to-managed link.
            if (cb_getEnglishName == null)
                cb_getEnglishName = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetEnglishName));
            return cb_getEnglishName;
        }

        static IntPtr n_GetEnglishName (IntPtr jnienv, IntPtr native__this)
        {
            return JNIEnv.NewString (GetThis (jnienv, native__this).EnglishName);
        }

        static Delegate GetSetEnglishName_Ljava_lang_String_Handler ()
        {
            if (cb_setEnglishName_Ljava_lang_String_ == null)
                cb_setEnglishName_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_SetEnglishName_Ljava_lang_String_));
            return cb_setEnglishName_Ljava_lang_String_;
        }

        static void n_SetEnglishName_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_englishName)
        {
            var __this = GetThis (jnienv, native__this);
            __this.EnglishName = GetArgument (native_englishName);
        }

        /// <summary>
        /// Every read and write goes straight to getEnglishName or setEnglishName in Java, and the
        /// value is not cached on the managed side.
        /// </summary>
        public virtual string EnglishName {
            [Register ("getEnglishName", "()Ljava/lang/String;", "GetGetEnglishNameHandler")]
            get { return GetStringProperty ("getEnglishName.()Ljava/lang/String;"); }
            [Register ("setEnglishName", "(Ljava/lang/String;)V", "GetSetEnglishName_Ljava_lang_String_Handler")]
            set { SetStringProperty ("setEnglishName.(Ljava/lang/String;)V", value); }
        }

        // ErrorCode
        static Delegate GetGetErrorCodeHandler ()
        {
            if (cb_getErrorCode == null)
                cb_getErrorCode = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetErrorCode));
            return cb_getErrorCode;
        }

        static IntPtr n_GetErrorCode (IntPtr jnienv, IntPtr native__this)
        {
            return JNIEnv.NewString (GetThis (jnienv, native__this).ErrorCode);
        }

        static Delegate GetSetErrorCode_Ljava_lang_String_Handler ()
        {
            if (cb_setErrorCode_Ljava_lang_String_ == null)
                cb_setErrorCode_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_SetErrorCode_Ljava_lang_String_));
            return cb_setErrorCode_Ljava_lang_String_;
        }

        /// <summary>
        /// Called only when Java invokes setErrorCode on an object that has a managed peer; the
        /// managed setter then calls back into Java with the same string.
        /// </summary>
        static void n_SetErrorCode_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_errorCode)
        {
            var __this = GetThis (jnienv, native__this);
            __this.ErrorCode = GetArgument (native_errorCode);
        }

        /// <summary>
        /// Holds the error code as plain text; the binding passes it through unchanged and assigns
        /// it no meaning.
        /// </summary>
        public virtual string ErrorCode {
            [Register ("getErrorCode", "()Ljava/lang/String;", "GetGetErrorCodeHandler")]
            get { return GetStringProperty ("getErrorCode.()Ljava/lang/String;"); }
            [Register ("setErrorCode", "(Ljava/lang/String;)V", "GetSetErrorCode_Ljava_lang_String_Handler")]
            set { SetStringProperty ("setErrorCode.(Ljava/lang/String;)V", value); }
        }

        // ExpireDate
        static Delegate GetGetExpireDateHandler ()
        {
            if (cb_getExpireDate == null)
                cb_getExpireDate = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetExpireDate));
            return cb_getExpireDate;
        }

        static IntPtr n_GetExpireDate (IntPtr jnienv, IntPtr native__this)
        {
            return JNIEnv.NewString (GetThis (jnienv, native__this).ExpireDate);
        }

        static Delegate GetSetExpireDate_Ljava_lang_String_Handler ()
        {
            if (cb_setExpireDate_Ljava_lang_String_ == null)
                cb_setExpireDate_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_SetExpireDate_Ljava_lang_String_));
            return cb_setExpireDate_Ljava_lang_String_;
        }

        /// <summary>
        /// Like the other setter callbacks, this passes the string through without parsing it.
        /// </summary>
        static void n_SetExpireDate_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_expireDate)
        {
            var __this = GetThis (jnienv, native__this);
            __this.ExpireDate = GetArgument (native_expireDate);
        }

        /// <summary>
        /// Returned as a string, not a DateTime, as is BirthDate. Any date parsing is left to
        /// callers, and the binding does not check the format.
        /// </summary>
        public virtual string ExpireDate {
            [Register ("getExpireDate", "()Ljava/lang/String;", "GetGetExpireDateHandler")]
            get { return GetStringProperty ("getExpireDate.()Ljava/lang/String;"); }
            [Register ("setExpireDate", "(Ljava/lang/String;)V", "GetSetExpireDate_Ljava_lang_String_Handler")]
            set { SetStringProperty ("setExpireDate.(Ljava/lang/String;)V", value); }
        }

        // FamilyName
        static Delegate GetGetFamilyNameHandler ()
        {
            if (cb_getFamilyName == null)
                cb_getFamilyName = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetFamilyName));
            return cb_getFamilyName;
        }

        static IntPtr n_GetFamilyName (IntPtr jnienv, IntPtr native__this)
        {
            // The managed property is read again on every Java call, and a new Java string is
            // returned each time.
            return JNIEnv.NewString (GetThis (jnienv, native__this).FamilyName);
        }

        static Delegate GetSetFamilyName_Ljava_lang_String_Handler ()
        {
            if (cb_setFamilyName_Ljava_lang_String_ == null)
                cb_setFamilyName_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_SetFamilyName_Ljava_lang_String_));
            return cb_setFamilyName_Ljava_lang_String_;
        }

        static void n_SetFamilyName_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_familyName)
        {
            var __this = GetThis (jnienv, native__this);
            __this.FamilyName = GetArgument (native_familyName);
        }

        /// <summary>
        /// Each get calls Java again, so two reads of FamilyName cross JNI twice and can differ if
        /// Java code changes the value between them.
        /// </summary>
        public virtual string FamilyName {
            [Register ("getFamilyName", "()Ljava/lang/String;", "GetGetFamilyNameHandler")]
            get { return GetStringProperty ("getFamilyName.()Ljava/lang/String;"); }
            [Register ("setFamilyName", "(Ljava/lang/String;)V", "GetSetFamilyName_Ljava_lang_String_Handler")]
            set { SetStringProperty ("setFamilyName.(Ljava/lang/String;)V", value); }
        }

        // GivenName
        static Delegate GetGetGivenNameHandler ()
        {
            if (cb_getGivenName == null)
                cb_getGivenName = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetGivenName));
            return cb_getGivenName;
        }

        static IntPtr n_GetGivenName (IntPtr jnienv, IntPtr native__this)
        {
            return JNIEnv.NewString (GetThis (jnienv, native__this).GivenName);
        }

        static Delegate GetSetGivenName_Ljava_lang_String_Handler ()
        {
            // The Register attribute on the GivenName setter points here, so this handler and
            // setGivenName must stay paired.
            if (cb_setGivenName_Ljava_lang_String_ == null)
                cb_setGivenName_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_SetGivenName_Ljava_lang_String_));
            return cb_setGivenName_Ljava_lang_String_;
        }

        static void n_SetGivenName_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_givenName)
        {
            var __this = GetThis (jnienv, native__this);
            __this.GivenName = GetArgument (native_givenName);
        }

        /// <summary>
        /// Same get and set route as the other properties; nothing links GivenName to FamilyName or
        /// EnglishName on the managed side.
        /// </summary>
        public virtual string GivenName {
            [Register ("getGivenName", "()Ljava/lang/String;", "GetGetGivenNameHandler")]
            get { return GetStringProperty ("getGivenName.()Ljava/lang/String;"); }
            [Register ("setGivenName", "(Ljava/lang/String;)V", "GetSetGivenName_Ljava_lang_String_Handler")]
            set { SetStringProperty ("setGivenName.(Ljava/lang/String;)V", value); }
        }

        // LocalName
        static Delegate GetGetLocalNameHandler ()
        {
            if (cb_getLocalName == null)
                cb_getLocalName = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetLocalName));
            return cb_getLocalName;
        }

        static IntPtr n_GetLocalName (IntPtr jnienv, IntPtr native__this)
        {
            return JNIEnv.NewString (GetThis (jnienv, native__this).LocalName);
        }

        static Delegate GetSetLocalName_Ljava_lang_String_Handler ()
        {
            if (cb_setLocalName_Ljava_lang_String_ == null)
                cb_setLocalName_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_SetLocalName_Ljava_lang_String_));
            return cb_setLocalName_Ljava_lang_String_;
        }

        static void n_SetLocalName_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_localName)
        {
            var __this = GetThis (jnienv, native__this);
            __this.LocalName = GetArgument (native_localName);
        }

        /// <summary>
        /// Stored and returned as whatever string the Java object holds; the binding does not
        /// convert its encoding.
        /// </summary>
        public virtual string LocalName {
            [Register ("getLocalName", "()Ljava/lang/String;", "GetGetLocalNameHandler")]
            get { return GetStringProperty ("getLocalName.()Ljava/lang/String;"); }
            [Register ("setLocalName", "(Ljava/lang/String;)V", "GetSetLocalName_Ljava_lang_String_Handler")]
            set { SetStringProperty ("setLocalName.(Ljava/lang/String;)V", value); }
        }

        // MRZ1
        static Delegate GetGetMRZ1Handler ()
        {
            if (cb_getMRZ1 == null)
                cb_getMRZ1 = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetMRZ1));
            return cb_getMRZ1;
        }

        static IntPtr n_GetMRZ1 (IntPtr jnienv, IntPtr native__this)
        {
            return JNIEnv.NewString (GetThis (jnienv, native__this).MRZ1);
        }

        static Delegate GetSetMRZ1_Ljava_lang_String_Handler ()
        {
            if (cb_setMRZ1_Ljava_lang_String_ == null)
                cb_setMRZ1_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_SetMRZ1_Ljava_lang_String_));
            return cb_setMRZ1_Ljava_lang_String_;
        }

        static void n_SetMRZ1_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_mrz1)
        {
            var __this = GetThis (jnienv, native__this);
            // The argument keeps the null-or-text form GetArgument produced and is handed to the
            // setter unchanged.
            __this.MRZ1 = GetArgument (native_mrz1);
        }

        /// <summary>
        /// MRZ1 and MRZ2 are separate Java properties; the binding does not join, split or check
        /// them against each other.
        /// </summary>
        public virtual string MRZ1 {
            [Register ("getMRZ1", "()Ljava/lang/String;", "GetGetMRZ1Handler")]
            get { return GetStringProperty ("getMRZ1.()Ljava/lang/String;"); }
            [Register ("setMRZ1", "(Ljava/lang/String;)V", "GetSetMRZ1_Ljava_lang_String_Handler")]
            set { SetStringProperty ("setMRZ1.(Ljava/lang/String;)V", value); }
        }

        // MRZ2
        static Delegate GetGetMRZ2Handler ()
        {
            if (cb_getMRZ2 == null)
                cb_getMRZ2 = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetMRZ2));
            return cb_getMRZ2;
        }

        static IntPtr n_GetMRZ2 (IntPtr jnienv, IntPtr native__this)
        {
            return JNIEnv.NewString (GetThis (jnienv, native__this).MRZ2);
        }

        static Delegate GetSetMRZ2_Ljava_lang_String_Handler ()
        {
            if (cb_setMRZ2_Ljava_lang_String_ == null)
                cb_setMRZ2_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_SetMRZ2_Ljava_lang_String_));
            return cb_setMRZ2_Ljava_lang_String_;
        }

        static void n_SetMRZ2_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_mrz2)
        {
            var __this = GetThis (jnienv, native__this);
            __this.MRZ2 = GetArgument (native_mrz2);
        }

        /// <summary>
        /// Reads and writes getMRZ2 and setMRZ2 only; setting MRZ2 does not change MRZ1 or any
        /// field derived from it.
        /// </summary>
        public virtual string MRZ2 {
            [Register ("getMRZ2", "()Ljava/lang/String;", "GetGetMRZ2Handler")]
            get { return GetStringProperty ("getMRZ2.()Ljava/lang/String;"); }
            [Register ("setMRZ2", "(Ljava/lang/String;)V", "GetSetMRZ2_Ljava_lang_String_Handler")]
            set { SetStringProperty ("setMRZ2.(Ljava/lang/String;)V", value); }
        }

        // NationalCode
        static Delegate GetGetNationalCodeHandler ()
        {
            if (cb_getNationalCode == null)
                cb_getNationalCode = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetNationalCode));
            return cb_getNationalCode;
        }

        static IntPtr n_GetNationalCode (IntPtr jnienv, IntPtr native__this)
        {
            return JNIEnv.NewString (GetThis (jnienv, native__this).NationalCode);
        }

        static Delegate GetSetNationalCode_Ljava_lang_String_Handler ()
        {
            if (cb_setNationalCode_Ljava_lang_String_ == null)
                cb_setNationalCode_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_SetNationalCode_Ljava_lang_String_));
            return cb_setNationalCode_Ljava_lang_String_;
        }

        static void n_SetNationalCode_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_nationalCode)
        {
            var __this = GetThis (jnienv, native__this);
            __this.NationalCode = GetArgument (native_nationalCode);
        }

        /// <summary>
        /// Kept as a string, so leading zeros or letters in the code survive the trip across JNI.
        /// </summary>
        public virtual string NationalCode {
            [Register ("getNationalCode", "()Ljava/lang/String;", "GetGetNationalCodeHandler")]
            get { return GetStringProperty ("getNationalCode.()Ljava/lang/String;"); }
            [Register ("setNationalCode", "(Ljava/lang/String;)V", "GetSetNationalCode_Ljava_lang_String_Handler")]
            set { SetStringProperty ("setNationalCode.(Ljava/lang/String;)V", value); }
        }

        // PassportNo
        static Delegate GetGetPassportNoHandler ()
        {
            if (cb_getPassportNo == null)
                cb_getPassportNo = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetPassportNo));
            return cb_getPassportNo;
        }

        static IntPtr n_GetPassportNo (IntPtr jnienv, IntPtr native__this)
        {
            return JNIEnv.NewString (GetThis (jnienv, native__this).PassportNo);
        }

        static Delegate GetSetPassportNo_Ljava_lang_String_Handler ()
        {
            if (cb_setPassportNo_Ljava_lang_String_ == null)
                cb_setPassportNo_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_SetPassportNo_Ljava_lang_String_));
            return cb_setPassportNo_Ljava_lang_String_;
        }

        static void n_SetPassportNo_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_passportNo)
        {
            var __this = GetThis (jnienv, native__this);
            __this.PassportNo = GetArgument (native_passportNo);
        }

        /// <summary>
        /// Same pattern as the other properties; each set creates and then frees one Java string.
        /// </summary>
        public virtual string PassportNo {
            [Register ("getPassportNo", "()Ljava/lang/String;", "GetGetPassportNoHandler")]
            get { return GetStringProperty ("getPassportNo.()Ljava/lang/String;"); }
            [Register ("setPassportNo", "(Ljava/lang/String;)V", "GetSetPassportNo_Ljava_lang_String_Handler")]
            set { SetStringProperty ("setPassportNo.(Ljava/lang/String;)V", value); }
        }

        // PassportType
        static Delegate GetGetPassportTypeHandler ()
        {
            if (cb_getPassportType == null)
                cb_getPassportType = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetPassportType));
            return cb_getPassportType;
        }

        static IntPtr n_GetPassportType (IntPtr jnienv, IntPtr native__this)
        {
            return JNIEnv.NewString (GetThis (jnienv, native__this).PassportType);
        }

        static Delegate GetSetPassportType_Ljava_lang_String_Handler ()
        {
            if (cb_setPassportType_Ljava_lang_String_ == null)
                cb_setPassportType_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_SetPassportType_Ljava_lang_String_));
            return cb_setPassportType_Ljava_lang_String_;
        }

        static void n_SetPassportType_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_passportType)
        {
            var __this = GetThis (jnienv, native__this);
            __this.PassportType = GetArgument (native_passportType);
        }

        /// <summary>
        /// Passed through as text; the binding defines no set of allowed values.
        /// </summary>
        public virtual string PassportType {
            [Register ("getPassportType", "()Ljava/lang/String;", "GetGetPassportTypeHandler")]
            get { return GetStringProperty ("getPassportType.()Ljava/lang/String;"); }
            [Register ("setPassportType", "(Ljava/lang/String;)V", "GetSetPassportType_Ljava_lang_String_Handler")]
            set { SetStringProperty ("setPassportType.(Ljava/lang/String;)V", value); }
        }

        // Sex
        static Delegate GetGetSexHandler ()
        {
            if (cb_getSex == null)
                cb_getSex = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetSex));
            return cb_getSex;
        }

        static IntPtr n_GetSex (IntPtr jnienv, IntPtr native__this)
        {
            return JNIEnv.NewString (GetThis (jnienv, native__this).Sex);
        }

        static Delegate GetSetSex_Ljava_lang_String_Handler ()
        {
            if (cb_setSex_Ljava_lang_String_ == null)
                cb_setSex_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_SetSex_Ljava_lang_String_));
            return cb_setSex_Ljava_lang_String_;
        }

        static void n_SetSex_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_sex)
        {
            var __this = GetThis (jnienv, native__this);
            __this.Sex = GetArgument (native_sex);
        }

        /// <summary>
        /// Stored as a string rather than an enum, so whatever value Java holds comes back
        /// unchanged.
        /// </summary>
        public virtual string Sex {
            [Register ("getSex", "()Ljava/lang/String;", "GetGetSexHandler")]
            get { return GetStringProperty ("getSex.()Ljava/lang/String;"); }
            [Register ("setSex", "(Ljava/lang/String;)V", "GetSetSex_Ljava_lang_String_Handler")]
            set { SetStringProperty ("setSex.(Ljava/lang/String;)V", value); }
        }

        // SignCountryCode
        static Delegate GetGetSignCountryCodeHandler ()
        {
            // This is the last of the twenty-eight lazily built delegates; it follows the same
            // null check, build and cache steps as the rest.
            if (cb_getSignCountryCode == null)
                cb_getSignCountryCode = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetSignCountryCode));
            return cb_getSignCountryCode;
        }

        static IntPtr n_GetSignCountryCode (IntPtr jnienv, IntPtr native__this)
        {
            return JNIEnv.NewString (GetThis (jnienv, native__this).SignCountryCode);
        }

        static Delegate GetSetSignCountryCode_Ljava_lang_String_Handler ()
        {
            if (cb_setSignCountryCode_Ljava_lang_String_ == null)
                cb_setSignCountryCode_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_SetSignCountryCode_Ljava_lang_String_));
            return cb_setSignCountryCode_Ljava_lang_String_;
        }

        static void n_SetSignCountryCode_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_signCountryCode)
        {
            var __this = GetThis (jnienv, native__this);
            __this.SignCountryCode = GetArgument (native_signCountryCode);
        }

        /// <summary>
        /// Like every property here, this needs a bound Java handle, which the public constructor
        /// or the wrapping constructor supplies.
        /// </summary>
        public virtual string SignCountryCode {
            [Register ("getSignCountryCode", "()Ljava/lang/String;", "GetGetSignCountryCodeHandler")]
            get { return GetStringProperty ("getSignCountryCode.()Ljava/lang/String;"); }
            [Register ("setSignCountryCode", "(Ljava/lang/String;)V", "GetSetSignCountryCode_Ljava_lang_String_Handler")]
            set { SetStringProperty ("setSignCountryCode.(Ljava/lang/String;)V", value); }
        }
    }
}
