/*
 * Makes the constants of the Java enum named in the Register attribute usable from C# by reading
 * each Java static field through JNI every time a property is read, and wraps the enum's static
 * valueOf and values methods. Every lookup goes through the single _members table, which resolves
 * the Java class from its JNI name and also backs class_ref, JniPeerMembers and the two threshold
 * members. The properties keep no state of their own, so each read is a call into the Java runtime
 * that returns a wrapper for the Java constant.
 */
using Android.Runtime;
using Java.Interop;
using Java.Lang;

namespace Com.Jalrera.Dal.Entity
{
    /// <summary>
    /// Binding for the Java enum com.jalrera.dal.entity.PosMenu, whose constants name the terminal's
    /// settings menu entries. DoNotGenerateAcw stops a Java wrapper class from being generated,
    /// because the class already exists in the device SDK.
    /// </summary>
    [global::Android.Runtime.Register("com/jalrera/dal/entity/PosMenu", DoNotGenerateAcw = true)]
    public sealed class PosMenu : Enum
    {
        /// <summary>
        /// Each property is computed, not cached. A read calls GetObjectValue with the field name
        /// and the enum's JNI type signature, then GetObject wraps the returned handle with
        /// TransferLocalRef, so the wrapper takes over and frees that local reference. The JNI
        /// lookup uses only the text inside GetObjectValue, so a typo there fails when the property
        /// is first read, not at compile time.
        /// </summary>
        [global::Android.Runtime.Register("ABOUT")]
        public static PosMenu About => GetObject<PosMenu>(_members.StaticFields.GetObjectValue("ABOUT.Lcom/jalrera/dal/entity/PosMenu;").Handle, JniHandleOwnership.TransferLocalRef);

        [global::Android.Runtime.Register("ACCESSIBILITY")]
        public static PosMenu Accessibility => GetObject<PosMenu>(_members.StaticFields.GetObjectValue("ACCESSIBILITY.Lcom/jalrera/dal/entity/PosMenu;").Handle, JniHandleOwnership.TransferLocalRef);

        [global::Android.Runtime.Register("ACCOUNTS")]
        public static PosMenu Accounts => GetObject<PosMenu>(_members.StaticFields.GetObjectValue("ACCOUNTS.Lcom/jalrera/dal/entity/PosMenu;").Handle, JniHandleOwnership.TransferLocalRef);

        [global::Android.Runtime.Register("APPS")]
        public static PosMenu Apps => GetObject<PosMenu>(_members.StaticFields.GetObjectValue("APPS.Lcom/jalrera/dal/entity/PosMenu;").Handle, JniHandleOwnership.TransferLocalRef);

        [global::Android.Runtime.Register("BATTERY")]
        public static PosMenu Battery => GetObject<PosMenu>(_members.StaticFields.GetObjectValue("BATTERY.Lcom/jalrera/dal/entity/PosMenu;").Handle, JniHandleOwnership.TransferLocalRef);

        /// <summary>
        /// The Register string and the GetObjectValue text must name the same Java field, here
        /// "BT", while the C# property name plays no part in the lookup.
        /// </summary>
        [global::Android.Runtime.Register("BT")]
        public static PosMenu Bt => GetObject<PosMenu>(_members.StaticFields.GetObjectValue("BT.Lcom/jalrera/dal/entity/PosMenu;").Handle, JniHandleOwnership.TransferLocalRef);

        [global::Android.Runtime.Register("BT_TETHER")]
        public static PosMenu BtTether => GetObject<PosMenu>(_members.StaticFields.GetObjectValue("BT_TETHER.Lcom/jalrera/dal/entity/PosMenu;").Handle, JniHandleOwnership.TransferLocalRef);

        [global::Android.Runtime.Register("DATA_USAGE")]
        public static PosMenu DataUsage => GetObject<PosMenu>(_members.StaticFields.GetObjectValue("DATA_USAGE.Lcom/jalrera/dal/entity/PosMenu;").Handle, JniHandleOwnership.TransferLocalRef);

        [global::Android.Runtime.Register("DATE")]
        public static PosMenu Date => GetObject<PosMenu>(_members.StaticFields.GetObjectValue("DATE.Lcom/jalrera/dal/entity/PosMenu;").Handle, JniHandleOwnership.TransferLocalRef);

        [global::Android.Runtime.Register("DISPLAY")]
        public static PosMenu Display => GetObject<PosMenu>(_members.StaticFields.GetObjectValue("DISPLAY.Lcom/jalrera/dal/entity/PosMenu;").Handle, JniHandleOwnership.TransferLocalRef);

        /// <summary>
        /// GL_AIRPLANE and QS_AIRPLANE are separate Java constants with separate fields, so each
        /// needs its own property even though they read alike.
        /// </summary>
        [global::Android.Runtime.Register("GL_AIRPLANE")]
        public static PosMenu GlAirplane => GetObject<PosMenu>(_members.StaticFields.GetObjectValue("GL_AIRPLANE.Lcom/jalrera/dal/entity/PosMenu;").Handle, JniHandleOwnership.TransferLocalRef);

        [global::Android.Runtime.Register("GOOGLE")]
        public static PosMenu Google => GetObject<PosMenu>(_members.StaticFields.GetObjectValue("GOOGLE.Lcom/jalrera/dal/entity/PosMenu;").Handle, JniHandleOwnership.TransferLocalRef);

        [global::Android.Runtime.Register("HOME_SETTINGS")]
        public static PosMenu HomeSettings => GetObject<PosMenu>(_members.StaticFields.GetObjectValue("HOME_SETTINGS.Lcom/jalrera/dal/entity/PosMenu;").Handle, JniHandleOwnership.TransferLocalRef);

        [global::Android.Runtime.Register("HOTSPOT_TETHERING")]
        public static PosMenu HotspotTethering => GetObject<PosMenu>(_members.StaticFields.GetObjectValue("HOTSPOT_TETHERING.Lcom/jalrera/dal/entity/PosMenu;").Handle, JniHandleOwnership.TransferLocalRef);

        [global::Android.Runtime.Register("LANGUAGE")]
        public static PosMenu Language => GetObject<PosMenu>(_members.StaticFields.GetObjectValue("LANGUAGE.Lcom/jalrera/dal/entity/PosMenu;").Handle, JniHandleOwnership.TransferLocalRef);

        [global::Android.Runtime.Register("LOCATION")]
        public static PosMenu Location => GetObject<PosMenu>(_members.StaticFields.GetObjectValue("LOCATION.Lcom/jalrera/dal/entity/PosMenu;").Handle, JniHandleOwnership.TransferLocalRef);

        [global::Android.Runtime.Register("MEMORY")]
        public static PosMenu Memory => GetObject<PosMenu>(_members.StaticFields.GetObjectValue("MEMORY.Lcom/jalrera/dal/entity/PosMenu;").Handle, JniHandleOwnership.TransferLocalRef);

        [global::Android.Runtime.Register("MORE")]
        public static PosMenu More => GetObject<PosMenu>(_members.StaticFields.GetObjectValue("MORE.Lcom/jalrera/dal/entity/PosMenu;").Handle, JniHandleOwnership.TransferLocalRef);

        [global::Android.Runtime.Register("NOTIFICATION")]
        public static PosMenu Notification => GetObject<PosMenu>(_members.StaticFields.GetObjectValue("NOTIFICATION.Lcom/jalrera/dal/entity/PosMenu;").Handle, JniHandleOwnership.TransferLocalRef);

        [global::Android.Runtime.Register("PASSWORD")]
        public static PosMenu Password => GetObject<PosMenu>(_members.StaticFields.GetObjectValue("PASSWORD.Lcom/jalrera/dal/entity/PosMenu;").Handle, JniHandleOwnership.TransferLocalRef);

        [global::Android.Runtime.Register("PRINTING")]
        public static PosMenu Printing => GetObject<PosMenu>(_members.StaticFields.GetObjectValue("PRINTING.Lcom/jalrera/dal/entity/PosMenu;").Handle, JniHandleOwnership.TransferLocalRef);

        [global::Android.Runtime.Register("PRIVACY")]
        public static PosMenu Privacy => GetObject<PosMenu>(_members.StaticFields.GetObjectValue("PRIVACY.Lcom/jalrera/dal/entity/PosMenu;").Handle, JniHandleOwnership.TransferLocalRef);

        /// <summary>
        /// The QS_ group follows the same pattern as the other constants; a new Java constant with
        /// this prefix needs its own property with matching field text.
        /// </summary>
        [global::Android.Runtime.Register("QS_AIRPLANE")]
        public static PosMenu QsAirplane => GetObject<PosMenu>(_members.StaticFields.GetObjectValue("QS_AIRPLANE.Lcom/jalrera/dal/entity/PosMenu;").Handle, JniHandleOwnership.TransferLocalRef);

        [global::Android.Runtime.Register("QS_BATTERY")]
        public static PosMenu QsBattery => GetObject<PosMenu>(_members.StaticFields.GetObjectValue("QS_BATTERY.Lcom/jalrera/dal/entity/PosMenu;").Handle, JniHandleOwnership.TransferLocalRef);

        [global::Android.Runtime.Register("QS_BT")]
        public static PosMenu QsBt => GetObject<PosMenu>(_members.StaticFields.GetObjectValue("QS_BT.Lcom/jalrera/dal/entity/PosMenu;").Handle, JniHandleOwnership.TransferLocalRef);

        [global::Android.Runtime.Register("QS_CAST")]
        public static PosMenu QsCast => GetObject<PosMenu>(_members.StaticFields.GetObjectValue("QS_CAST.Lcom/jalrera/dal/entity/PosMenu;").Handle, JniHandleOwnership.TransferLocalRef);

        [global::Android.Runtime.Register("QS_DATA")]
        public static PosMenu QsData => GetObject<PosMenu>(_members.StaticFields.GetObjectValue("QS_DATA.Lcom/jalrera/dal/entity/PosMenu;").Handle, JniHandleOwnership.TransferLocalRef);

        [global::Android.Runtime.Register("QS_DND")]
        public static PosMenu QsDnd => GetObject<PosMenu>(_members.StaticFields.GetObjectValue("QS_DND.Lcom/jalrera/dal/entity/PosMenu;").Handle, JniHandleOwnership.TransferLocalRef);

        [global::Android.Runtime.Register("QS_EDIT")]
        public static PosMenu QsEdit => GetObject<PosMenu>(_members.StaticFields.GetObjectValue("QS_EDIT.Lcom/jalrera/dal/entity/PosMenu;").Handle, JniHandleOwnership.TransferLocalRef);

        [global::Android.Runtime.Register("QS_FLASHLIGHT")]
        public static PosMenu QsFlashlight => GetObject<PosMenu>(_members.StaticFields.GetObjectValue("QS_FLASHLIGHT.Lcom/jalrera/dal/entity/PosMenu;").Handle, JniHandleOwnership.TransferLocalRef);

        [global::Android.Runtime.Register("QS_HOTSPOT")]
        public static PosMenu QsHotspot => GetObject<PosMenu>(_members.StaticFields.GetObjectValue("QS_HOTSPOT.Lcom/jalrera/dal/entity/PosMenu;").Handle, JniHandleOwnership.TransferLocalRef);

        [global::Android.Runtime.Register("QS_INVERSION")]
        public static PosMenu QsInversion => GetObject<PosMenu>(_members.StaticFields.GetObjectValue("QS_INVERSION.Lcom/jalrera/dal/entity/PosMenu;").Handle, JniHandleOwnership.TransferLocalRef);

        [global::Android.Runtime.Register("QS_LOCATION")]
        public static PosMenu QsLocation => GetObject<PosMenu>(_members.StaticFields.GetObjectValue("QS_LOCATION.Lcom/jalrera/dal/entity/PosMenu;").Handle, JniHandleOwnership.TransferLocalRef);

        [global::Android.Runtime.Register("QS_LTE")]
        public static PosMenu QsLte => GetObject<PosMenu>(_members.StaticFields.GetObjectValue("QS_LTE.Lcom/jalrera/dal/entity/PosMenu;").Handle, JniHandleOwnership.TransferLocalRef);

        [global::Android.Runtime.Register("QS_ROTATION")]
        public static PosMenu QsRotation => GetObject<PosMenu>(_members.StaticFields.GetObjectValue("QS_ROTATION.Lcom/jalrera/dal/entity/PosMenu;").Handle, JniHandleOwnership.TransferLocalRef);

        [global::Android.Runtime.Register("QS_SAVER")]
        public static PosMenu QsSaver => GetObject<PosMenu>(_members.StaticFields.GetObjectValue("QS_SAVER.Lcom/jalrera/dal/entity/PosMenu;").Handle, JniHandleOwnership.TransferLocalRef);

        [global::Android.Runtime.Register("QS_SETTING")]
        public static PosMenu QsSetting => GetObject<PosMenu>(_members.StaticFields.GetObjectValue("QS_SETTING.Lcom/jalrera/dal/entity/PosMenu;").Handle, JniHandleOwnership.TransferLocalRef);

        [global::Android.Runtime.Register("QS_WIFI")]
        public static PosMenu QsWifi => GetObject<PosMenu>(_members.StaticFields.GetObjectValue("QS_WIFI.Lcom/jalrera/dal/entity/PosMenu;").Handle, JniHandleOwnership.TransferLocalRef);

        /// <summary>
        /// As with every entry, the field signature after the dot must be the enum's own type,
        /// "Lcom/jalrera/dal/entity/PosMenu;", or the static field lookup does not match.
        /// </summary>
        [global::Android.Runtime.Register("RKI_DOWNLOAD")]
        public static PosMenu RkiDownload => GetObject<PosMenu>(_members.StaticFields.GetObjectValue("RKI_DOWNLOAD.Lcom/jalrera/dal/entity/PosMenu;").Handle, JniHandleOwnership.TransferLocalRef);

        [global::Android.Runtime.Register("SECURITY")]
        public static PosMenu Security => GetObject<PosMenu>(_members.StaticFields.GetObjectValue("SECURITY.Lcom/jalrera/dal/entity/PosMenu;").Handle, JniHandleOwnership.TransferLocalRef);

        [global::Android.Runtime.Register("SIM")]
        public static PosMenu Sim => GetObject<PosMenu>(_members.StaticFields.GetObjectValue("SIM.Lcom/jalrera/dal/entity/PosMenu;").Handle, JniHandleOwnership.TransferLocalRef);

        [global::Android.Runtime.Register("STORAGE")]
        public static PosMenu Storage => GetObject<PosMenu>(_members.StaticFields.GetObjectValue("STORAGE.Lcom/jalrera/dal/entity/PosMenu;").Handle, JniHandleOwnership.TransferLocalRef);

        [global::Android.Runtime.Register("UPDATES")]
        public static PosMenu Updates => GetObject<PosMenu>(_members.StaticFields.GetObjectValue("UPDATES.Lcom/jalrera/dal/entity/PosMenu;").Handle, JniHandleOwnership.TransferLocalRef);

        [global::Android.Runtime.Register("USER_SETTINGS")]
        public static PosMenu UserSettings => GetObject<PosMenu>(_members.StaticFields.GetObjectValue("USER_SETTINGS.Lcom/jalrera/dal/entity/PosMenu;").Handle, JniHandleOwnership.TransferLocalRef);

        /// <summary>
        /// A constant added to the Java enum gets no property here automatically, but it can still
        /// be reached through ValueOf or Values.
        /// </summary>
        [global::Android.Runtime.Register("WIFI")]
        public static PosMenu Wifi => GetObject<PosMenu>(_members.StaticFields.GetObjectValue("WIFI.Lcom/jalrera/dal/entity/PosMenu;").Handle, JniHandleOwnership.TransferLocalRef);

        /// <summary>
        /// Raw JNI handle of the Java class taken from the shared peer type; `new` marks that it
        /// hides an inherited member of the same name.
        /// </summary>
        internal static new System.IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;

        /// <summary>
        /// Returns the shared _members so that members inherited from the base Enum binding resolve
        /// against this Java class rather than the base class.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

        /// <summary>
        /// ThresholdClass and ThresholdType both point at this binding's own peer type, which the
        /// base Java.Lang.Object uses when it decides how to invoke inherited Java methods on this
        /// instance.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        protected override System.IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        protected override global::System.Type ThresholdType => _members.ManagedPeerType;

        /// <summary>
        /// Used by GetObject to wrap an existing Java handle; transfer says whether the wrapper
        /// takes ownership of the reference. Because it is internal, code outside this assembly
        /// gets instances only from the properties, ValueOf or Values.
        /// </summary>
        internal PosMenu(System.IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Looks up a constant by its Java name through the enum's static valueOf, converting the
        /// C# string to a Java string first and freeing it afterwards.
        /// </summary>
        [global::Android.Runtime.Register("valueOf", "(Ljava/lang/String;)Lcom/jalrera/dal/entity/PosMenu;", "")]
        public static unsafe PosMenu ValueOf(string name)
        {
            // Creates a Java string from name as a JNI local reference, which must be deleted by
            // hand, hence the try/finally.
            System.IntPtr native_name = JNIEnv.NewString(name);
            try
            {
                // The single-argument buffer lives on the stack and is valid only for the call
                // below.
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_name);
                // The name must be the Java constant text, for example "QS_WIFI", not the C#
                // property name QsWifi; Java's Enum.valueOf is case-sensitive and throws
                // IllegalArgumentException for a name that matches no constant.
                var __rm = _members.StaticMethods.InvokeObjectMethod("valueOf.(Ljava/lang/String;)Lcom/jalrera/dal/entity/PosMenu;", __args);
                // TransferLocalRef hands the returned local reference to the wrapper, so no
                // separate delete is needed here.
                return GetObject<PosMenu>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                // Runs even when valueOf throws, so repeated failed lookups do not pile up local
                // references.
                JNIEnv.DeleteLocalRef(native_name);
            }
        }

        [global::Android.Runtime.Register("values", "()[Lcom/jalrera/dal/entity/PosMenu;", "")]
        public static unsafe PosMenu[] Values()
        {
            // Java's values() returns a new array of all constants in the Java enum's declaration
            // order; GetArray turns it into a PosMenu[] and takes ownership of the array's local
            // reference.
            return (PosMenu[])JNIEnv.GetArray(_members.StaticMethods.InvokeObjectMethod("values.()[Lcom/jalrera/dal/entity/PosMenu;", null).Handle, JniHandleOwnership.TransferLocalRef, typeof(PosMenu));
        }

        /// <summary>
        /// Built once per type; the JNI class name must match the Java class exactly, since every
        /// field and method lookup above goes through it.
        /// </summary>
        private static readonly global::Java.Interop.JniPeerMembers _members = new Android.Runtime.XAPeerMembers("com/jalrera/dal/entity/PosMenu", typeof(PosMenu));
    }
}
