/*
 * Lets managed code call a Java object that implements com.jalrera.dal.IDAL through the managed
 * IDAL interface. The constructor checks the handle against the interface class and keeps a global
 * reference to the object's own class. Each getter or method resolves its Java method ID against
 * that class on first use, calls it through JNI, and wraps the returned local reference in a
 * managed peer. The static handler and n_ methods run in the other direction: a Java call arrives
 * with raw handles, they find the managed IDAL peer, and they hand its result back as a JNI
 * handle. Dispose releases the class reference.
 */
using Android.Runtime;
using Com.Jalrera.Dal.Entity;
using Com.Jalrera.Dal.Pedkeyisolation;
using Java.Interop;
using System;
using System.ComponentModel;
using System.Diagnostics;

namespace Com.Jalrera.Dal
{
	/// <summary>
	/// Binds this invoker to the Java interface com/jalrera/dal/IDAL. DoNotGenerateAcw stops a Java
	/// callable wrapper from being generated, because this type only wraps Java objects that
	/// already implement IDAL and is never created from the Java side.
	/// </summary>
	[Register("com/jalrera/dal/IDAL", DoNotGenerateAcw = true)]
	internal class IDALInvoker : Java.Lang.Object, IDAL
	{
		/// <summary>
		/// Shared JNI metadata for com/jalrera/dal/IDAL. It is static because the interface class is
		/// the same for every invoker instance, while class_ref differs per instance.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers("com/jalrera/dal/IDAL", typeof(IDALInvoker));

		/// <summary>
		/// Global reference to the runtime class of the wrapped object, not the IDAL interface
		/// class. The constructor creates it and Dispose deletes it. Every method ID is looked up
		/// against it, so the IDs belong to the concrete implementing class.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Each Java method has a pair of fields. The cb_ delegate is static and shared by all
		/// instances because it does not depend on any one object. The id_ method ID is per
		/// instance because it is resolved from this instance's class_ref. IntPtr.Zero in an id_
		/// field means the ID has not been looked up yet.
		/// </summary>
		static Delegate cb_getBase;
		IntPtr id_getBase;
		static Delegate cb_getCardReaderHelper;
		IntPtr id_getCardReaderHelper;
		static Delegate cb_getCashDrawer;
		IntPtr id_getCashDrawer;
		static Delegate cb_getCommManager;
		IntPtr id_getCommManager;
		static Delegate cb_getCustomerDisplay;
		IntPtr id_getCustomerDisplay;
		static Delegate cb_getDeviceInfo;
		IntPtr id_getDeviceInfo;
		static Delegate cb_getFaceDetector;
		IntPtr id_getFaceDetector;
		static Delegate cb_getFingerprintReader;
		IntPtr id_getFingerprintReader;
		/// <summary>
		/// IDReader and IDReaderEx map to two separate Java methods, getIDReader and getIDReaderEx,
		/// each with its own cached ID.
		/// </summary>
		static Delegate cb_getIDReader;
		IntPtr id_getIDReader;
		static Delegate cb_getIDReaderEx;
		IntPtr id_getIDReaderEx;
		static Delegate cb_getIcc;
		IntPtr id_getIcc;
		static Delegate cb_getKeyBoard;
		IntPtr id_getKeyBoard;
		static Delegate cb_getLPR;
		IntPtr id_getLPR;
		static Delegate cb_getLivenessDetector;
		IntPtr id_getLivenessDetector;
		static Delegate cb_getMag;
		IntPtr id_getMag;
		static Delegate cb_getNetwork;
		IntPtr id_getNetwork;
		static Delegate cb_getOCR;
		IntPtr id_getOCR;
		static Delegate cb_getP2PE;
		IntPtr id_getP2PE;
		static Delegate cb_getJalreraVpn;
		IntPtr id_getJalreraVpn;
		static Delegate cb_getPaymentDevice;
		IntPtr id_getPaymentDevice;
		static Delegate cb_getPedAuthManager;
		IntPtr id_getPedAuthManager;
		static Delegate cb_getPedBg;
		IntPtr id_getPedBg;
		static Delegate cb_getPedCustomization;
		IntPtr id_getPedCustomization;
		static Delegate cb_getPedKeyIsolationMixedManager;
		IntPtr id_getPedKeyIsolationMixedManager;
		static Delegate cb_getPedNp;
		IntPtr id_getPedNp;
		static Delegate cb_getPedTrSys;
		IntPtr id_getPedTrSys;
		static Delegate cb_getPhoneManager;
		IntPtr id_getPhoneManager;
		static Delegate cb_getPrinter;
		IntPtr id_getPrinter;
		static Delegate cb_getPuk;
		IntPtr id_getPuk;
		/// <summary>
		/// cb_getScanCodec and id_getScanCodec serve the no-argument getScanCodec(). The int
		/// overload further down has its own pair of fields, because JNI gives the two signatures
		/// different method IDs.
		/// </summary>
		static Delegate cb_getScanCodec;
		IntPtr id_getScanCodec;
		static Delegate cb_getScannerHw;
		IntPtr id_getScannerHw;
		static Delegate cb_getSignPad;
		IntPtr id_getSignPad;
		static Delegate cb_getSys;
		IntPtr id_getSys;
		static Delegate cb_getTypeA;
		IntPtr id_getTypeA;
		static Delegate cb_getWifiProbe;
		IntPtr id_getWifiProbe;
		/// <summary>
		/// From here on, the field names carry the Java parameter types as a suffix. This keeps the
		/// pairs for methods that take arguments apart from the no-argument ones.
		/// </summary>
		static Delegate cb_getPed_Lcom_jalrera_dal_entity_EPedType_;
		IntPtr id_getPed_Lcom_jalrera_dal_entity_EPedType_;
		/// <summary>
		/// The suffix ending in arrayB marks the overload that takes an EPedType and a Java byte
		/// array.
		/// </summary>
		static Delegate cb_getPedKeyIsolation_Lcom_jalrera_dal_entity_EPedType_arrayB;
		IntPtr id_getPedKeyIsolation_Lcom_jalrera_dal_entity_EPedType_arrayB;
		static Delegate cb_getPedKeyIsolationManager_Lcom_jalrera_dal_entity_EPedType_;
		IntPtr id_getPedKeyIsolationManager_Lcom_jalrera_dal_entity_EPedType_;
		static Delegate cb_getPicc_Lcom_jalrera_dal_entity_EPiccType_;
		IntPtr id_getPicc_Lcom_jalrera_dal_entity_EPiccType_;
		/// <summary>
		/// The _I suffix marks getScanCodec(int), which is separate from the no-argument
		/// getScanCodec pair above.
		/// </summary>
		static Delegate cb_getScanCodec_I;
		IntPtr id_getScanCodec_I;
		static Delegate cb_getScanner_Lcom_jalrera_dal_entity_EScannerType_;
		IntPtr id_getScanner_Lcom_jalrera_dal_entity_EScannerType_;

		static IntPtr java_class_ref
		{
			// Handle of the IDAL interface class, taken from the shared _members metadata. This
			// type does not own it, so Dispose never deletes it. Validate is its only user here.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override JniPeerMembers JniPeerMembers
		{
			// Returns the same static metadata for every instance, since all instances describe
			// the one Java interface.
			get { return _members; }
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass
		{
			// Reports the instance's own class reference. After Dispose this is IntPtr.Zero.
			get { return class_ref; }
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected override Type ThresholdType
		{
			// The managed type recorded in _members, which is IDALInvoker.
			get { return _members.ManagedPeerType; }
		}

		public static IDAL GetObject(IntPtr handle, JniHandleOwnership transfer)
		{
			// Hands the work to the runtime's generic GetObject, which yields a managed IDAL for
			// the handle. The transfer value says whether the caller's reference passes to the
			// result.
			return global::Java.Lang.Object.GetObject<IDAL>(handle, transfer);
		}

		/// <summary>
		/// Checks against the interface class, so any Java class that implements com.jalrera.dal.IDAL
		/// is accepted. The class name goes into the message only for diagnostics.
		/// </summary>
		static IntPtr Validate(IntPtr handle)
		{
			// The check is against the interface, so an instance of any implementing class passes.
			// A handle to an unrelated class throws InvalidCastException here.
			if (!JNIEnv.IsInstanceOf(handle, java_class_ref))
				throw new InvalidCastException("Unable to convert instance of type '" + JNIEnv.GetClassNameFromInstance(handle) + "' to type 'com.jalrera.dal.IDAL'.");
			// Returns the handle unchanged, so the call can sit inside the base constructor's
			// argument list.
			return handle;
		}

		protected override void Dispose(bool disposing)
		{
			// The guard together with the reset below makes a second Dispose a no-op for
			// class_ref, so the global reference is deleted at most once.
			if (class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef(class_ref);
			class_ref = IntPtr.Zero;
			// The base class is disposed only after the class reference is released, so the object
			// handle is still in place while this instance cleans up its own state.
			base.Dispose(disposing);
		}

		/// <summary>
		/// Validate runs as the base constructor argument, so an incompatible handle throws before
		/// the base constructor receives it with the given transfer mode.
		/// </summary>
		public IDALInvoker(IntPtr handle, JniHandleOwnership transfer) : base(Validate(handle), transfer)
		{
			// GetObjectClass returns a local reference, which stays valid only for the current JNI
			// frame. It is promoted to a global reference so it can be kept in class_ref, and the
			// local one is deleted straight away.
			IntPtr local_ref = JNIEnv.GetObjectClass(Handle);
			class_ref = JNIEnv.NewGlobalRef(local_ref);
			JNIEnv.DeleteLocalRef(local_ref);
		}

		static Delegate GetGetBaseHandler()
		{
			// The delegate is built on first request and kept in a static field. Later requests
			// return the same instance, and the static field keeps it reachable for as long as
			// native code may call it.
			if (cb_getBase == null)
				cb_getBase = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetBase));
			return cb_getBase;
		}

		static IntPtr n_GetBase(IntPtr jnienv, IntPtr native__this)
		{
			// Java-to-managed path: DoNotTransfer leaves native__this owned by the JNI caller. The
			// Base value read from the managed peer goes back to Java as a new local handle.
			return JNIEnv.ToLocalJniHandle(global::Java.Lang.Object.GetObject<IDAL>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).Base);
		}

		public IBase Base
		{
			get
			{
				// The ID is looked up once per instance. The descriptor means no arguments and an
				// IBase return.
				if (id_getBase == IntPtr.Zero)
					id_getBase = JNIEnv.GetMethodID(class_ref, "getBase", "()Lcom/jalrera/dal/IBase;");
				// CallObjectMethod returns a local reference. TransferLocalRef gives it to the
				// wrapper that GetObject returns, so this code does not delete it. A null Java
				// result gives a null IBase.
				return global::Java.Lang.Object.GetObject<IBase>(JNIEnv.CallObjectMethod(Handle, id_getBase), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetGetCardReaderHelperHandler()
		{
			if (cb_getCardReaderHelper == null)
				cb_getCardReaderHelper = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetCardReaderHelper));
			return cb_getCardReaderHelper;
		}

		static IntPtr n_GetCardReaderHelper(IntPtr jnienv, IntPtr native__this)
		{
			// Same shape as n_GetBase: it reads CardReaderHelper from the managed peer and returns
			// it to Java as a local handle.
			return JNIEnv.ToLocalJniHandle(global::Java.Lang.Object.GetObject<IDAL>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).CardReaderHelper);
		}

		public ICardReaderHelper CardReaderHelper
		{
			get
			{
				// Resolved against class_ref on first use. A class without getCardReaderHelper
				// makes GetMethodID fail here, not in the constructor.
				if (id_getCardReaderHelper == IntPtr.Zero)
					id_getCardReaderHelper = JNIEnv.GetMethodID(class_ref, "getCardReaderHelper", "()Lcom/jalrera/dal/ICardReaderHelper;");
				// The local reference from the call is handed to the returned wrapper.
				return global::Java.Lang.Object.GetObject<ICardReaderHelper>(JNIEnv.CallObjectMethod(Handle, id_getCardReaderHelper), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetGetCashDrawerHandler()
		{
			if (cb_getCashDrawer == null)
				cb_getCashDrawer = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetCashDrawer));
			return cb_getCashDrawer;
		}

		static IntPtr n_GetCashDrawer(IntPtr jnienv, IntPtr native__this)
		{
			// The Java-side call reaches the managed CashDrawer getter through the peer looked up
			// from native__this.
			return JNIEnv.ToLocalJniHandle(global::Java.Lang.Object.GetObject<IDAL>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).CashDrawer);
		}

		public ICashDrawer CashDrawer
		{
			get
			{
				// Cached per instance, so two invokers over objects of different classes each hold
				// their own ID.
				if (id_getCashDrawer == IntPtr.Zero)
					id_getCashDrawer = JNIEnv.GetMethodID(class_ref, "getCashDrawer", "()Lcom/jalrera/dal/ICashDrawer;");
				// Ownership of the returned local reference passes to the ICashDrawer wrapper.
				return global::Java.Lang.Object.GetObject<ICashDrawer>(JNIEnv.CallObjectMethod(Handle, id_getCashDrawer), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetGetCommManagerHandler()
		{
			if (cb_getCommManager == null)
				cb_getCommManager = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetCommManager));
			return cb_getCommManager;
		}

		static IntPtr n_GetCommManager(IntPtr jnienv, IntPtr native__this)
		{
			// Returns the managed CommManager result to Java as a local handle.
			return JNIEnv.ToLocalJniHandle(global::Java.Lang.Object.GetObject<IDAL>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).CommManager);
		}

		public IDalCommManager CommManager
		{
			get
			{
				// The Java return type in the descriptor is IDalCommManager, which matches the
				// managed property type.
				if (id_getCommManager == IntPtr.Zero)
					id_getCommManager = JNIEnv.GetMethodID(class_ref, "getCommManager", "()Lcom/jalrera/dal/IDalCommManager;");
				return global::Java.Lang.Object.GetObject<IDalCommManager>(JNIEnv.CallObjectMethod(Handle, id_getCommManager), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetGetCustomerDisplayHandler()
		{
			if (cb_getCustomerDisplay == null)
				cb_getCustomerDisplay = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetCustomerDisplay));
			return cb_getCustomerDisplay;
		}

		static IntPtr n_GetCustomerDisplay(IntPtr jnienv, IntPtr native__this)
		{
			// The peer lookup does not take ownership of native__this, which the JNI caller still
			// owns.
			return JNIEnv.ToLocalJniHandle(global::Java.Lang.Object.GetObject<IDAL>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).CustomerDisplay);
		}

		public ICustomerDisplay CustomerDisplay
		{
			get
			{
				// First use of CustomerDisplay resolves getCustomerDisplay. Later calls reuse the
				// cached ID.
				if (id_getCustomerDisplay == IntPtr.Zero)
					id_getCustomerDisplay = JNIEnv.GetMethodID(class_ref, "getCustomerDisplay", "()Lcom/jalrera/dal/ICustomerDisplay;");
				return global::Java.Lang.Object.GetObject<ICustomerDisplay>(JNIEnv.CallObjectMethod(Handle, id_getCustomerDisplay), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetGetDeviceInfoHandler()
		{
			if (cb_getDeviceInfo == null)
				cb_getDeviceInfo = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetDeviceInfo));
			return cb_getDeviceInfo;
		}

		static IntPtr n_GetDeviceInfo(IntPtr jnienv, IntPtr native__this)
		{
			// Reads DeviceInfo from the managed peer and converts it to a local handle for Java.
			return JNIEnv.ToLocalJniHandle(global::Java.Lang.Object.GetObject<IDAL>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).DeviceInfo);
		}

		public IDeviceInfo DeviceInfo
		{
			get
			{
				// The descriptor requires a getDeviceInfo with no parameters that returns
				// IDeviceInfo.
				if (id_getDeviceInfo == IntPtr.Zero)
					id_getDeviceInfo = JNIEnv.GetMethodID(class_ref, "getDeviceInfo", "()Lcom/jalrera/dal/IDeviceInfo;");
				return global::Java.Lang.Object.GetObject<IDeviceInfo>(JNIEnv.CallObjectMethod(Handle, id_getDeviceInfo), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetGetFaceDetectorHandler()
		{
			if (cb_getFaceDetector == null)
				cb_getFaceDetector = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetFaceDetector));
			return cb_getFaceDetector;
		}

		static IntPtr n_GetFaceDetector(IntPtr jnienv, IntPtr native__this)
		{
			// Java-to-managed callback for getFaceDetector. It has the same two-handle shape as
			// the other no-argument callbacks.
			return JNIEnv.ToLocalJniHandle(global::Java.Lang.Object.GetObject<IDAL>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).FaceDetector);
		}

		public IFaceDetector FaceDetector
		{
			get
			{
				// Looked up only when FaceDetector is first read, not in the constructor.
				if (id_getFaceDetector == IntPtr.Zero)
					id_getFaceDetector = JNIEnv.GetMethodID(class_ref, "getFaceDetector", "()Lcom/jalrera/dal/IFaceDetector;");
				return global::Java.Lang.Object.GetObject<IFaceDetector>(JNIEnv.CallObjectMethod(Handle, id_getFaceDetector), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetGetFingerprintReaderHandler()
		{
			if (cb_getFingerprintReader == null)
				cb_getFingerprintReader = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetFingerprintReader));
			return cb_getFingerprintReader;
		}

		static IntPtr n_GetFingerprintReader(IntPtr jnienv, IntPtr native__this)
		{
			// Forwards to the managed FingerprintReader property of the peer for native__this.
			return JNIEnv.ToLocalJniHandle(global::Java.Lang.Object.GetObject<IDAL>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).FingerprintReader);
		}

		public IFingerprintReader FingerprintReader
		{
			get
			{
				// The cached ID is tied to class_ref and is never reset, even by Dispose.
				if (id_getFingerprintReader == IntPtr.Zero)
					id_getFingerprintReader = JNIEnv.GetMethodID(class_ref, "getFingerprintReader", "()Lcom/jalrera/dal/IFingerprintReader;");
				return global::Java.Lang.Object.GetObject<IFingerprintReader>(JNIEnv.CallObjectMethod(Handle, id_getFingerprintReader), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetGetIDReaderHandler()
		{
			if (cb_getIDReader == null)
				cb_getIDReader = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetIDReader));
			return cb_getIDReader;
		}

		static IntPtr n_GetIDReader(IntPtr jnienv, IntPtr native__this)
		{
			// The managed IDReader value goes back to Java as a new local reference.
			return JNIEnv.ToLocalJniHandle(global::Java.Lang.Object.GetObject<IDAL>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).IDReader);
		}

		public IIDReader IDReader
		{
			get
			{
				// Resolves getIDReader, which is separate from getIDReaderEx below.
				if (id_getIDReader == IntPtr.Zero)
					id_getIDReader = JNIEnv.GetMethodID(class_ref, "getIDReader", "()Lcom/jalrera/dal/IIDReader;");
				return global::Java.Lang.Object.GetObject<IIDReader>(JNIEnv.CallObjectMethod(Handle, id_getIDReader), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetGetIDReaderExHandler()
		{
			if (cb_getIDReaderEx == null)
				cb_getIDReaderEx = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetIDReaderEx));
			return cb_getIDReaderEx;
		}

		static IntPtr n_GetIDReaderEx(IntPtr jnienv, IntPtr native__this)
		{
			// Forwards to IDReaderEx and returns a local handle.
			return JNIEnv.ToLocalJniHandle(global::Java.Lang.Object.GetObject<IDAL>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).IDReaderEx);
		}

		public IIDReaderEx IDReaderEx
		{
			get
			{
				// Its own ID field, so reading IDReader never reuses this lookup.
				if (id_getIDReaderEx == IntPtr.Zero)
					id_getIDReaderEx = JNIEnv.GetMethodID(class_ref, "getIDReaderEx", "()Lcom/jalrera/dal/IIDReaderEx;");
				return global::Java.Lang.Object.GetObject<IIDReaderEx>(JNIEnv.CallObjectMethod(Handle, id_getIDReaderEx), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetGetIccHandler()
		{
			if (cb_getIcc == null)
				cb_getIcc = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetIcc));
			return cb_getIcc;
		}

		static IntPtr n_GetIcc(IntPtr jnienv, IntPtr native__this)
		{
			// Returns the managed Icc result to Java as a local handle.
			return JNIEnv.ToLocalJniHandle(global::Java.Lang.Object.GetObject<IDAL>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).Icc);
		}

		public IIcc Icc
		{
			get
			{
				// The descriptor names IIcc as the return type, so the Java method must return
				// that interface.
				if (id_getIcc == IntPtr.Zero)
					id_getIcc = JNIEnv.GetMethodID(class_ref, "getIcc", "()Lcom/jalrera/dal/IIcc;");
				return global::Java.Lang.Object.GetObject<IIcc>(JNIEnv.CallObjectMethod(Handle, id_getIcc), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetGetKeyBoardHandler()
		{
			if (cb_getKeyBoard == null)
				cb_getKeyBoard = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetKeyBoard));
			return cb_getKeyBoard;
		}

		static IntPtr n_GetKeyBoard(IntPtr jnienv, IntPtr native__this)
		{
			// The Java call is passed on to the managed KeyBoard getter.
			return JNIEnv.ToLocalJniHandle(global::Java.Lang.Object.GetObject<IDAL>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).KeyBoard);
		}

		public IKeyBoard KeyBoard
		{
			get
			{
				// The lookup happens once, when KeyBoard is first read on this instance.
				if (id_getKeyBoard == IntPtr.Zero)
					id_getKeyBoard = JNIEnv.GetMethodID(class_ref, "getKeyBoard", "()Lcom/jalrera/dal/IKeyBoard;");
				return global::Java.Lang.Object.GetObject<IKeyBoard>(JNIEnv.CallObjectMethod(Handle, id_getKeyBoard), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetGetLPRHandler()
		{
			if (cb_getLPR == null)
				cb_getLPR = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetLPR));
			return cb_getLPR;
		}

		static IntPtr n_GetLPR(IntPtr jnienv, IntPtr native__this)
		{
			// The peer's LPR value goes back to Java as a local handle.
			return JNIEnv.ToLocalJniHandle(global::Java.Lang.Object.GetObject<IDAL>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).LPR);
		}

		public ILPR LPR
		{
			get
			{
				// Resolves getLPR against the concrete class.
				if (id_getLPR == IntPtr.Zero)
					id_getLPR = JNIEnv.GetMethodID(class_ref, "getLPR", "()Lcom/jalrera/dal/ILPR;");
				return global::Java.Lang.Object.GetObject<ILPR>(JNIEnv.CallObjectMethod(Handle, id_getLPR), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetGetLivenessDetectorHandler()
		{
			if (cb_getLivenessDetector == null)
				cb_getLivenessDetector = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetLivenessDetector));
			return cb_getLivenessDetector;
		}

		static IntPtr n_GetLivenessDetector(IntPtr jnienv, IntPtr native__this)
		{
			// Forwards to LivenessDetector, without taking ownership of the incoming this
			// reference.
			return JNIEnv.ToLocalJniHandle(global::Java.Lang.Object.GetObject<IDAL>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).LivenessDetector);
		}

		public ILivenessDetector LivenessDetector
		{
			get
			{
				// The ID is cached after the first read of LivenessDetector.
				if (id_getLivenessDetector == IntPtr.Zero)
					id_getLivenessDetector = JNIEnv.GetMethodID(class_ref, "getLivenessDetector", "()Lcom/jalrera/dal/ILivenessDetector;");
				return global::Java.Lang.Object.GetObject<ILivenessDetector>(JNIEnv.CallObjectMethod(Handle, id_getLivenessDetector), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetGetMagHandler()
		{
			if (cb_getMag == null)
				cb_getMag = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetMag));
			return cb_getMag;
		}

		static IntPtr n_GetMag(IntPtr jnienv, IntPtr native__this)
		{
			// The managed Mag result is turned into a local handle for Java.
			return JNIEnv.ToLocalJniHandle(global::Java.Lang.Object.GetObject<IDAL>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).Mag);
		}

		public IMag Mag
		{
			get
			{
				// The descriptor means no arguments and an IMag return.
				if (id_getMag == IntPtr.Zero)
					id_getMag = JNIEnv.GetMethodID(class_ref, "getMag", "()Lcom/jalrera/dal/IMag;");
				return global::Java.Lang.Object.GetObject<IMag>(JNIEnv.CallObjectMethod(Handle, id_getMag), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetGetNetworkHandler()
		{
			if (cb_getNetwork == null)
				cb_getNetwork = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetNetwork));
			return cb_getNetwork;
		}

		static IntPtr n_GetNetwork(IntPtr jnienv, IntPtr native__this)
		{
			// The Java-side call to getNetwork reaches the managed Network property.
			return JNIEnv.ToLocalJniHandle(global::Java.Lang.Object.GetObject<IDAL>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).Network);
		}

		public INetwork Network
		{
			get
			{
				// Resolved per instance on first read.
				if (id_getNetwork == IntPtr.Zero)
					id_getNetwork = JNIEnv.GetMethodID(class_ref, "getNetwork", "()Lcom/jalrera/dal/INetwork;");
				return global::Java.Lang.Object.GetObject<INetwork>(JNIEnv.CallObjectMethod(Handle, id_getNetwork), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetGetOCRHandler()
		{
			if (cb_getOCR == null)
				cb_getOCR = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetOCR));
			return cb_getOCR;
		}

		static IntPtr n_GetOCR(IntPtr jnienv, IntPtr native__this)
		{
			// Returns the peer's OCR value to Java.
			return JNIEnv.ToLocalJniHandle(global::Java.Lang.Object.GetObject<IDAL>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).OCR);
		}

		public IOCR OCR
		{
			get
			{
				// Resolves getOCR. The ID stays cached for the life of this instance.
				if (id_getOCR == IntPtr.Zero)
					id_getOCR = JNIEnv.GetMethodID(class_ref, "getOCR", "()Lcom/jalrera/dal/IOCR;");
				return global::Java.Lang.Object.GetObject<IOCR>(JNIEnv.CallObjectMethod(Handle, id_getOCR), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetGetP2PEHandler()
		{
			if (cb_getP2PE == null)
				cb_getP2PE = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetP2PE));
			return cb_getP2PE;
		}

		static IntPtr n_GetP2PE(IntPtr jnienv, IntPtr native__this)
		{
			// Forwards to the managed P2PE getter and returns a local handle.
			return JNIEnv.ToLocalJniHandle(global::Java.Lang.Object.GetObject<IDAL>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).P2PE);
		}

		public IP2PE P2PE
		{
			get
			{
				// The descriptor names IP2PE as the Java return type.
				if (id_getP2PE == IntPtr.Zero)
					id_getP2PE = JNIEnv.GetMethodID(class_ref, "getP2PE", "()Lcom/jalrera/dal/IP2PE;");
				return global::Java.Lang.Object.GetObject<IP2PE>(JNIEnv.CallObjectMethod(Handle, id_getP2PE), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetGetJalreraVpnHandler()
		{
			if (cb_getJalreraVpn == null)
				cb_getJalreraVpn = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetJalreraVpn));
			return cb_getJalreraVpn;
		}

		static IntPtr n_GetJalreraVpn(IntPtr jnienv, IntPtr native__this)
		{
			// The managed JalreraVpn result is returned to Java as a local reference.
			return JNIEnv.ToLocalJniHandle(global::Java.Lang.Object.GetObject<IDAL>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).JalreraVpn);
		}

		public IJalreraVpn JalreraVpn
		{
			get
			{
				// The ID is looked up once when JalreraVpn is first read.
				if (id_getJalreraVpn == IntPtr.Zero)
					id_getJalreraVpn = JNIEnv.GetMethodID(class_ref, "getJalreraVpn", "()Lcom/jalrera/dal/IJalreraVpn;");
				return global::Java.Lang.Object.GetObject<IJalreraVpn>(JNIEnv.CallObjectMethod(Handle, id_getJalreraVpn), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetGetPaymentDeviceHandler()
		{
			if (cb_getPaymentDevice == null)
				cb_getPaymentDevice = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetPaymentDevice));
			return cb_getPaymentDevice;
		}

		static IntPtr n_GetPaymentDevice(IntPtr jnienv, IntPtr native__this)
		{
			// Passes the Java call on to the managed PaymentDevice property.
			return JNIEnv.ToLocalJniHandle(global::Java.Lang.Object.GetObject<IDAL>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).PaymentDevice);
		}

		public IPaymentDevice PaymentDevice
		{
			get
			{
				// Resolved against class_ref, not the interface class.
				if (id_getPaymentDevice == IntPtr.Zero)
					id_getPaymentDevice = JNIEnv.GetMethodID(class_ref, "getPaymentDevice", "()Lcom/jalrera/dal/IPaymentDevice;");
				return global::Java.Lang.Object.GetObject<IPaymentDevice>(JNIEnv.CallObjectMethod(Handle, id_getPaymentDevice), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetGetPedAuthManagerHandler()
		{
			if (cb_getPedAuthManager == null)
				cb_getPedAuthManager = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetPedAuthManager));
			return cb_getPedAuthManager;
		}

		static IntPtr n_GetPedAuthManager(IntPtr jnienv, IntPtr native__this)
		{
			// Returns the peer's PedAuthManager to Java as a local handle.
			return JNIEnv.ToLocalJniHandle(global::Java.Lang.Object.GetObject<IDAL>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).PedAuthManager);
		}

		public IPedAuthManager PedAuthManager
		{
			get
			{
				// Cached lookup of getPedAuthManager, which has no parameters.
				if (id_getPedAuthManager == IntPtr.Zero)
					id_getPedAuthManager = JNIEnv.GetMethodID(class_ref, "getPedAuthManager", "()Lcom/jalrera/dal/IPedAuthManager;");
				return global::Java.Lang.Object.GetObject<IPedAuthManager>(JNIEnv.CallObjectMethod(Handle, id_getPedAuthManager), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetGetPedBgHandler()
		{
			if (cb_getPedBg == null)
				cb_getPedBg = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetPedBg));
			return cb_getPedBg;
		}

		static IntPtr n_GetPedBg(IntPtr jnienv, IntPtr native__this)
		{
			// Forwards to the managed PedBg getter.
			return JNIEnv.ToLocalJniHandle(global::Java.Lang.Object.GetObject<IDAL>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).PedBg);
		}

		public IPedBg PedBg
		{
			get
			{
				// The lookup happens on the first read of PedBg.
				if (id_getPedBg == IntPtr.Zero)
					id_getPedBg = JNIEnv.GetMethodID(class_ref, "getPedBg", "()Lcom/jalrera/dal/IPedBg;");
				return global::Java.Lang.Object.GetObject<IPedBg>(JNIEnv.CallObjectMethod(Handle, id_getPedBg), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetGetPedCustomizationHandler()
		{
			if (cb_getPedCustomization == null)
				cb_getPedCustomization = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetPedCustomization));
			return cb_getPedCustomization;
		}

		static IntPtr n_GetPedCustomization(IntPtr jnienv, IntPtr native__this)
		{
			// The managed PedCustomization result goes back to Java as a local handle.
			return JNIEnv.ToLocalJniHandle(global::Java.Lang.Object.GetObject<IDAL>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).PedCustomization);
		}

		public IPedCustomization PedCustomization
		{
			get
			{
				// The descriptor means no arguments and an IPedCustomization return.
				if (id_getPedCustomization == IntPtr.Zero)
					id_getPedCustomization = JNIEnv.GetMethodID(class_ref, "getPedCustomization", "()Lcom/jalrera/dal/IPedCustomization;");
				return global::Java.Lang.Object.GetObject<IPedCustomization>(JNIEnv.CallObjectMethod(Handle, id_getPedCustomization), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetGetPedNpHandler()
		{
			if (cb_getPedNp == null)
				cb_getPedNp = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetPedNp));
			return cb_getPedNp;
		}

		static IntPtr n_GetPedNp(IntPtr jnienv, IntPtr native__this)
		{
			// Forwards the Java call to PedNp on the managed peer.
			return JNIEnv.ToLocalJniHandle(global::Java.Lang.Object.GetObject<IDAL>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).PedNp);
		}

		public IPedNp PedNp
		{
			get
			{
				// The ID is cached per instance.
				if (id_getPedNp == IntPtr.Zero)
					id_getPedNp = JNIEnv.GetMethodID(class_ref, "getPedNp", "()Lcom/jalrera/dal/IPedNp;");
				return global::Java.Lang.Object.GetObject<IPedNp>(JNIEnv.CallObjectMethod(Handle, id_getPedNp), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetGetPedTrSysHandler()
		{
			if (cb_getPedTrSys == null)
				cb_getPedTrSys = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetPedTrSys));
			return cb_getPedTrSys;
		}

		static IntPtr n_GetPedTrSys(IntPtr jnienv, IntPtr native__this)
		{
			// Returns the managed PedTrSys value to Java.
			return JNIEnv.ToLocalJniHandle(global::Java.Lang.Object.GetObject<IDAL>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).PedTrSys);
		}

		public IPedTrSys PedTrSys
		{
			get
			{
				// Resolves getPedTrSys on first use.
				if (id_getPedTrSys == IntPtr.Zero)
					id_getPedTrSys = JNIEnv.GetMethodID(class_ref, "getPedTrSys", "()Lcom/jalrera/dal/IPedTrSys;");
				return global::Java.Lang.Object.GetObject<IPedTrSys>(JNIEnv.CallObjectMethod(Handle, id_getPedTrSys), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetGetPhoneManagerHandler()
		{
			if (cb_getPhoneManager == null)
				cb_getPhoneManager = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetPhoneManager));
			return cb_getPhoneManager;
		}

		static IntPtr n_GetPhoneManager(IntPtr jnienv, IntPtr native__this)
		{
			// Passes the Java call on to the managed PhoneManager getter.
			return JNIEnv.ToLocalJniHandle(global::Java.Lang.Object.GetObject<IDAL>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).PhoneManager);
		}

		public IPhoneManager PhoneManager
		{
			get
			{
				// The descriptor names IPhoneManager as the return type.
				if (id_getPhoneManager == IntPtr.Zero)
					id_getPhoneManager = JNIEnv.GetMethodID(class_ref, "getPhoneManager", "()Lcom/jalrera/dal/IPhoneManager;");
				return global::Java.Lang.Object.GetObject<IPhoneManager>(JNIEnv.CallObjectMethod(Handle, id_getPhoneManager), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetGetPrinterHandler()
		{
			if (cb_getPrinter == null)
				cb_getPrinter = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetPrinter));
			return cb_getPrinter;
		}

		static IntPtr n_GetPrinter(IntPtr jnienv, IntPtr native__this)
		{
			// Returns the peer's Printer as a local handle for Java.
			return JNIEnv.ToLocalJniHandle(global::Java.Lang.Object.GetObject<IDAL>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).Printer);
		}

		public IPrinter Printer
		{
			get
			{
				// The lookup happens once, on the first read of Printer.
				if (id_getPrinter == IntPtr.Zero)
					id_getPrinter = JNIEnv.GetMethodID(class_ref, "getPrinter", "()Lcom/jalrera/dal/IPrinter;");
				return global::Java.Lang.Object.GetObject<IPrinter>(JNIEnv.CallObjectMethod(Handle, id_getPrinter), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetGetPukHandler()
		{
			if (cb_getPuk == null)
				cb_getPuk = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetPuk));
			return cb_getPuk;
		}

		static IntPtr n_GetPuk(IntPtr jnienv, IntPtr native__this)
		{
			// Forwards to the managed Puk getter.
			return JNIEnv.ToLocalJniHandle(global::Java.Lang.Object.GetObject<IDAL>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).Puk);
		}

		public IPuk Puk
		{
			get
			{
				// Resolved against the concrete class of the wrapped object.
				if (id_getPuk == IntPtr.Zero)
					id_getPuk = JNIEnv.GetMethodID(class_ref, "getPuk", "()Lcom/jalrera/dal/IPuk;");
				return global::Java.Lang.Object.GetObject<IPuk>(JNIEnv.CallObjectMethod(Handle, id_getPuk), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetGetScanCodecHandler()
		{
			if (cb_getScanCodec == null)
				cb_getScanCodec = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetScanCodec));
			return cb_getScanCodec;
		}

		static IntPtr n_GetScanCodec(IntPtr jnienv, IntPtr native__this)
		{
			// This callback is for the no-argument getScanCodec. n_GetScanCodec_I handles the int
			// overload.
			return JNIEnv.ToLocalJniHandle(global::Java.Lang.Object.GetObject<IDAL>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ScanCodec);
		}

		public IScanCodec ScanCodec
		{
			get
			{
				// The descriptor has empty parentheses, which picks the no-argument overload and
				// not getScanCodec(int).
				if (id_getScanCodec == IntPtr.Zero)
					id_getScanCodec = JNIEnv.GetMethodID(class_ref, "getScanCodec", "()Lcom/jalrera/dal/IScanCodec;");
				return global::Java.Lang.Object.GetObject<IScanCodec>(JNIEnv.CallObjectMethod(Handle, id_getScanCodec), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetGetScannerHwHandler()
		{
			if (cb_getScannerHw == null)
				cb_getScannerHw = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetScannerHw));
			return cb_getScannerHw;
		}

		static IntPtr n_GetScannerHw(IntPtr jnienv, IntPtr native__this)
		{
			// Returns the managed ScannerHw value to Java.
			return JNIEnv.ToLocalJniHandle(global::Java.Lang.Object.GetObject<IDAL>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ScannerHw);
		}

		public IScannerHw ScannerHw
		{
			get
			{
				// The ID is cached after the first read of ScannerHw.
				if (id_getScannerHw == IntPtr.Zero)
					id_getScannerHw = JNIEnv.GetMethodID(class_ref, "getScannerHw", "()Lcom/jalrera/dal/IScannerHw;");
				return global::Java.Lang.Object.GetObject<IScannerHw>(JNIEnv.CallObjectMethod(Handle, id_getScannerHw), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetGetSignPadHandler()
		{
			if (cb_getSignPad == null)
				cb_getSignPad = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetSignPad));
			return cb_getSignPad;
		}

		static IntPtr n_GetSignPad(IntPtr jnienv, IntPtr native__this)
		{
			// Forwards the Java call to the managed SignPad getter.
			return JNIEnv.ToLocalJniHandle(global::Java.Lang.Object.GetObject<IDAL>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).SignPad);
		}

		public ISignPad SignPad
		{
			get
			{
				// Resolves getSignPad, which takes no arguments and returns ISignPad.
				if (id_getSignPad == IntPtr.Zero)
					id_getSignPad = JNIEnv.GetMethodID(class_ref, "getSignPad", "()Lcom/jalrera/dal/ISignPad;");
				return global::Java.Lang.Object.GetObject<ISignPad>(JNIEnv.CallObjectMethod(Handle, id_getSignPad), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetGetSysHandler()
		{
			if (cb_getSys == null)
				cb_getSys = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetSys));
			return cb_getSys;
		}

		static IntPtr n_GetSys(IntPtr jnienv, IntPtr native__this)
		{
			// Returns the peer's Sys value as a local handle.
			return JNIEnv.ToLocalJniHandle(global::Java.Lang.Object.GetObject<IDAL>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).Sys);
		}

		public ISys Sys
		{
			get
			{
				// The lookup happens on the first read of Sys.
				if (id_getSys == IntPtr.Zero)
					id_getSys = JNIEnv.GetMethodID(class_ref, "getSys", "()Lcom/jalrera/dal/ISys;");
				return global::Java.Lang.Object.GetObject<ISys>(JNIEnv.CallObjectMethod(Handle, id_getSys), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetGetTypeAHandler()
		{
			if (cb_getTypeA == null)
				cb_getTypeA = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetTypeA));
			return cb_getTypeA;
		}

		static IntPtr n_GetTypeA(IntPtr jnienv, IntPtr native__this)
		{
			// Forwards to the managed TypeA getter.
			return JNIEnv.ToLocalJniHandle(global::Java.Lang.Object.GetObject<IDAL>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).TypeA);
		}

		public ITypeA TypeA
		{
			get
			{
				// Cached per instance, like every other ID in this type.
				if (id_getTypeA == IntPtr.Zero)
					id_getTypeA = JNIEnv.GetMethodID(class_ref, "getTypeA", "()Lcom/jalrera/dal/ITypeA;");
				return global::Java.Lang.Object.GetObject<ITypeA>(JNIEnv.CallObjectMethod(Handle, id_getTypeA), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetGetWifiProbeHandler()
		{
			if (cb_getWifiProbe == null)
				cb_getWifiProbe = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetWifiProbe));
			return cb_getWifiProbe;
		}

		static IntPtr n_GetWifiProbe(IntPtr jnienv, IntPtr native__this)
		{
			// Returns the managed WifiProbe value to Java.
			return JNIEnv.ToLocalJniHandle(global::Java.Lang.Object.GetObject<IDAL>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).WifiProbe);
		}

		public IWifiProbe WifiProbe
		{
			get
			{
				// The descriptor names IWifiProbe as the return type.
				if (id_getWifiProbe == IntPtr.Zero)
					id_getWifiProbe = JNIEnv.GetMethodID(class_ref, "getWifiProbe", "()Lcom/jalrera/dal/IWifiProbe;");
				return global::Java.Lang.Object.GetObject<IWifiProbe>(JNIEnv.CallObjectMethod(Handle, id_getWifiProbe), JniHandleOwnership.TransferLocalRef);
			}
		}

		#region IDAL Members

		/// <summary>
		/// Unlike the callbacks above, this one wraps a callback that takes one more handle, the
		/// EPedType argument.
		/// </summary>
		static Delegate GetGetPed_Lcom_jalrera_dal_entity_EPedType_Handler()
		{
			if (cb_getPed_Lcom_jalrera_dal_entity_EPedType_ == null)
				cb_getPed_Lcom_jalrera_dal_entity_EPedType_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_L(n_GetPed_Lcom_jalrera_dal_entity_EPedType_));
			return cb_getPed_Lcom_jalrera_dal_entity_EPedType_;
		}

		static IntPtr n_GetPed_Lcom_jalrera_dal_entity_EPedType_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// Both the this pointer and the argument stay owned by the JNI caller, so the lookups
			// use DoNotTransfer.
			IDAL __this = global::Java.Lang.Object.GetObject<IDAL>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Java EPedType object becomes its managed peer before it is passed to GetPed.
			EPedType p0 = global::Java.Lang.Object.GetObject<EPedType>(native_p0, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle(__this.GetPed(p0));
		}

		public IPed GetPed(EPedType p0)
		{
			if (id_getPed_Lcom_jalrera_dal_entity_EPedType_ == IntPtr.Zero)
				id_getPed_Lcom_jalrera_dal_entity_EPedType_ = JNIEnv.GetMethodID(class_ref, "getPed", "(Lcom/jalrera/dal/entity/EPedType;)Lcom/jalrera/dal/IPed;");
			// Despite its name, ret holds the call's arguments, one JValue per Java parameter.
			// Here there is one, the EPedType.
			JValue[] ret = new JValue[1];
			// A null p0 is passed as IntPtr.Zero, so the Java method receives null. Otherwise the
			// cast gives access to the JNI handle of the bound object.
			ret[0] = new JValue(p0 == null ? IntPtr.Zero : ((Java.Lang.Object)p0).Handle);
			// The returned local reference passes to the IPed wrapper. A null result from Java
			// gives null.
			global::Com.Jalrera.Dal.IPed __ret = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IPed>(JNIEnv.CallObjectMethod(Handle, id_getPed_Lcom_jalrera_dal_entity_EPedType_, ret), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

		[Obsolete]
		static Delegate GetGetPedKeyIsolation_Lcom_jalrera_dal_entity_EPedType_arrayBHandler()
		{
			// This delegate's callback takes two extra handles: the EPedType object and the Java
			// byte array.
			if (cb_getPedKeyIsolation_Lcom_jalrera_dal_entity_EPedType_arrayB == null)
				cb_getPedKeyIsolation_Lcom_jalrera_dal_entity_EPedType_arrayB = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPLL_L(n_GetPedKeyIsolation_Lcom_jalrera_dal_entity_EPedType_arrayB));
			return cb_getPedKeyIsolation_Lcom_jalrera_dal_entity_EPedType_arrayB;
		}

		[Obsolete]
		static IntPtr n_GetPedKeyIsolation_Lcom_jalrera_dal_entity_EPedType_arrayB(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			IDAL __this = global::Java.Lang.Object.GetObject<IDAL>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			EPedType p0 = global::Java.Lang.Object.GetObject<EPedType>(native_p0, JniHandleOwnership.DoNotTransfer);
			// GetArray copies the Java byte array into a new managed byte[]. Changes made by the
			// managed implementation land in that copy, not in the Java array.
			byte[] p1 = (byte[])JNIEnv.GetArray(native_p1, JniHandleOwnership.DoNotTransfer, typeof(byte));
			// The result is converted first, and only then is the array synchronized.
			IntPtr __ret = JNIEnv.ToLocalJniHandle(__this.GetPedKeyIsolation(p0, p1));
			// The copy back makes the managed implementation's writes to p1 visible to the Java
			// caller. For example, if it sets p1[0] to 5, the Java array's first element reads 5
			// after the call.
			if (p1 != null)
				JNIEnv.CopyArray(p1, native_p1);
			return __ret;
		}

		public IPedKeyIsolation GetPedKeyIsolation(EPedType p0, byte[] p1)
		{
			if (id_getPedKeyIsolation_Lcom_jalrera_dal_entity_EPedType_arrayB == IntPtr.Zero)
				id_getPedKeyIsolation_Lcom_jalrera_dal_entity_EPedType_arrayB = JNIEnv.GetMethodID(class_ref, "getPedKeyIsolation", "(Lcom/jalrera/dal/entity/EPedType;[B)Lcom/jalrera/dal/pedkeyisolation/IPedKeyIsolation;");
			// NewArray copies the managed bytes into a new Java byte array, so Java works on its
			// own copy, not on p1 itself.
			IntPtr native_p1 = JNIEnv.NewArray(p1);
			JValue[] ret = new JValue[2];
			ret[0] = new JValue(p0 == null ? IntPtr.Zero : ((Java.Lang.Object)p0).Handle);
			// The second JValue carries the new Java array, matching the [B in the descriptor.
			ret[1] = new JValue(native_p1);
			global::Com.Jalrera.Dal.Pedkeyisolation.IPedKeyIsolation __ret = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Pedkeyisolation.IPedKeyIsolation>(JNIEnv.CallObjectMethod(Handle, id_getPedKeyIsolation_Lcom_jalrera_dal_entity_EPedType_arrayB, ret), JniHandleOwnership.TransferLocalRef);
			// The copy back and release take place only when p1 is not null.
			if (p1 != null)
			{
				// Bytes that Java wrote into its array are copied into p1. A caller that passes a
				// 16-byte buffer therefore sees Java's changes in those 16 bytes when the call
				// returns. The local array reference is then deleted.
				JNIEnv.CopyArray(native_p1, p1);
				JNIEnv.DeleteLocalRef(native_p1);
			}
			// The wrapper was created before the copy back, so its lifetime does not depend on the
			// array.
			return __ret;
		}

		static Delegate GetGetPedKeyIsolationMixedManagerHandler()
		{
			if (cb_getPedKeyIsolationMixedManager == null)
				cb_getPedKeyIsolationMixedManager = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetPedKeyIsolationMixedManager));
			return cb_getPedKeyIsolationMixedManager;
		}

		static IntPtr n_GetPedKeyIsolationMixedManager(IntPtr jnienv, IntPtr native__this)
		{
			// Java-to-managed callback for the no-argument getPedKeyIsolationMixedManager.
			return JNIEnv.ToLocalJniHandle(global::Java.Lang.Object.GetObject<IDAL>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).PedKeyIsolationMixedManager);
		}

		/// <summary>
		/// The return type is qualified with the Com.Jalrera.Dal namespace. This keeps the interface in
		/// Com.Jalrera.Dal distinct from anything with the same name brought in through the
		/// Pedkeyisolation namespace.
		/// </summary>
		public IPedKeyIsolationMixedManager PedKeyIsolationMixedManager
		{
			get
			{
				// The descriptor's return type is com/jalrera/dal/IPedKeyIsolationMixedManager,
				// which matches the qualified managed type.
				if (id_getPedKeyIsolationMixedManager == IntPtr.Zero)
					id_getPedKeyIsolationMixedManager = JNIEnv.GetMethodID(class_ref, "getPedKeyIsolationMixedManager", "()Lcom/jalrera/dal/IPedKeyIsolationMixedManager;");
				// The local reference passes to the returned wrapper. A null Java result gives
				// null.
				return global::Java.Lang.Object.GetObject<Com.Jalrera.Dal.IPedKeyIsolationMixedManager>(JNIEnv.CallObjectMethod(Handle, id_getPedKeyIsolationMixedManager), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetGetPedKeyIsolationManager_Lcom_jalrera_dal_entity_EPedType_Handler()
		{
			if (cb_getPedKeyIsolationManager_Lcom_jalrera_dal_entity_EPedType_ == null)
				cb_getPedKeyIsolationManager_Lcom_jalrera_dal_entity_EPedType_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_L(n_GetPedKeyIsolationManager_Lcom_jalrera_dal_entity_EPedType_));
			return cb_getPedKeyIsolationManager_Lcom_jalrera_dal_entity_EPedType_;
		}

		static IntPtr n_GetPedKeyIsolationManager_Lcom_jalrera_dal_entity_EPedType_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// The peer for native__this is found without taking ownership.
			IDAL __this = global::Java.Lang.Object.GetObject<IDAL>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The EPedType handle is mapped to its managed peer. The JNI caller keeps ownership of
			// the handle.
			EPedType p0 = global::Java.Lang.Object.GetObject<EPedType>(native_p0, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle(__this.GetPedKeyIsolationManager(p0));
		}

		/// <summary>
		/// Looks up the key-isolation manager for one PED type. The returned interface is from
		/// com.jalrera.dal, not from the pedkeyisolation package.
		/// </summary>
		public IPedKeyIsolationManager GetPedKeyIsolationManager(EPedType p0)
		{
			if (id_getPedKeyIsolationManager_Lcom_jalrera_dal_entity_EPedType_ == IntPtr.Zero)
				id_getPedKeyIsolationManager_Lcom_jalrera_dal_entity_EPedType_ = JNIEnv.GetMethodID(class_ref, "getPedKeyIsolationManager", "(Lcom/jalrera/dal/entity/EPedType;)Lcom/jalrera/dal/IPedKeyIsolationManager;");
			JValue[] ret = new JValue[1];
			// Null p0 becomes IntPtr.Zero, which Java receives as null.
			ret[0] = new JValue(p0 == null ? IntPtr.Zero : ((Java.Lang.Object)p0).Handle);
			// The descriptor and the GetObject type both use the com.jalrera.dal interface, so the
			// two sides agree on the type.
			global::Com.Jalrera.Dal.IPedKeyIsolationManager __ret = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IPedKeyIsolationManager>(JNIEnv.CallObjectMethod(Handle, id_getPedKeyIsolationManager_Lcom_jalrera_dal_entity_EPedType_, ret), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

		static Delegate GetGetPicc_Lcom_jalrera_dal_entity_EPiccType_Handler()
		{
			if (cb_getPicc_Lcom_jalrera_dal_entity_EPiccType_ == null)
				cb_getPicc_Lcom_jalrera_dal_entity_EPiccType_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_L(n_GetPicc_Lcom_jalrera_dal_entity_EPiccType_));
			return cb_getPicc_Lcom_jalrera_dal_entity_EPiccType_;
		}

		static IntPtr n_GetPicc_Lcom_jalrera_dal_entity_EPiccType_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// Finds the managed peer for the Java this pointer.
			IDAL __this = global::Java.Lang.Object.GetObject<IDAL>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Turns the EPiccType argument handle into its managed peer without taking ownership.
			EPiccType p0 = global::Java.Lang.Object.GetObject<EPiccType>(native_p0, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle(__this.GetPicc(p0));
		}

		public IPicc GetPicc(EPiccType p0)
		{
			if (id_getPicc_Lcom_jalrera_dal_entity_EPiccType_ == IntPtr.Zero)
				id_getPicc_Lcom_jalrera_dal_entity_EPiccType_ = JNIEnv.GetMethodID(class_ref, "getPicc", "(Lcom/jalrera/dal/entity/EPiccType;)Lcom/jalrera/dal/IPicc;");
			JValue[] ret = new JValue[1];
			// A null EPiccType is passed on as a Java null.
			ret[0] = new JValue(p0 == null ? IntPtr.Zero : ((Java.Lang.Object)p0).Handle);
			// The returned local reference passes to the IPicc wrapper.
			global::Com.Jalrera.Dal.IPicc __ret = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IPicc>(JNIEnv.CallObjectMethod(Handle, id_getPicc_Lcom_jalrera_dal_entity_EPiccType_, ret), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

		static Delegate GetGetScanCodec_IHandler()
		{
			if (cb_getScanCodec_I == null)
				cb_getScanCodec_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPI_L(n_GetScanCodec_I));
			return cb_getScanCodec_I;
		}

		static IntPtr n_GetScanCodec_I(IntPtr jnienv, IntPtr native__this, int p0)
		{
			// The int arrives as a plain value, so no handle lookup or ownership applies to it.
			return JNIEnv.ToLocalJniHandle(global::Java.Lang.Object.GetObject<IDAL>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).GetScanCodec(p0));
		}

		public IScanCodec GetScanCodec(int p0)
		{
			// The (I) descriptor picks the overload that takes a Java int. The cached ID is
			// separate from the one for the no-argument getScanCodec.
			if (id_getScanCodec_I == IntPtr.Zero)
				id_getScanCodec_I = JNIEnv.GetMethodID(class_ref, "getScanCodec", "(I)Lcom/jalrera/dal/IScanCodec;");
			JValue[] ret = new JValue[1];
			// The int is wrapped directly in a JValue. No handle or null check is involved.
			ret[0] = new JValue(p0);
			// The result is wrapped as IScanCodec, the same interface the no-argument overload
			// returns.
			global::Com.Jalrera.Dal.IScanCodec __ret = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IScanCodec>(JNIEnv.CallObjectMethod(Handle, id_getScanCodec_I, ret), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

		static Delegate GetGetScanner_Lcom_jalrera_dal_entity_EScannerType_Handler()
		{
			if (cb_getScanner_Lcom_jalrera_dal_entity_EScannerType_ == null)
				cb_getScanner_Lcom_jalrera_dal_entity_EScannerType_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_L(n_GetScanner_Lcom_jalrera_dal_entity_EScannerType_));
			return cb_getScanner_Lcom_jalrera_dal_entity_EScannerType_;
		}

		static IntPtr n_GetScanner_Lcom_jalrera_dal_entity_EScannerType_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// Finds the managed peer for the Java this pointer.
			IDAL __this = global::Java.Lang.Object.GetObject<IDAL>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The EScannerType handle is mapped to its managed peer without taking ownership.
			EScannerType p0 = global::Java.Lang.Object.GetObject<EScannerType>(native_p0, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle(__this.GetScanner(p0));
		}

		public IScanner GetScanner(EScannerType p0)
		{
			if (id_getScanner_Lcom_jalrera_dal_entity_EScannerType_ == IntPtr.Zero)
				id_getScanner_Lcom_jalrera_dal_entity_EScannerType_ = JNIEnv.GetMethodID(class_ref, "getScanner", "(Lcom/jalrera/dal/entity/EScannerType;)Lcom/jalrera/dal/IScanner;");
			JValue[] ret = new JValue[1];
			// A null EScannerType becomes IntPtr.Zero, and Java receives null.
			ret[0] = new JValue(p0 == null ? IntPtr.Zero : ((Java.Lang.Object)p0).Handle);
			// Ownership of the returned local reference passes to the IScanner wrapper. A null
			// result from Java gives null.
			global::Com.Jalrera.Dal.IScanner __ret = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IScanner>(JNIEnv.CallObjectMethod(Handle, id_getScanner_Lcom_jalrera_dal_entity_EScannerType_, ret), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

		#endregion
	}
}
