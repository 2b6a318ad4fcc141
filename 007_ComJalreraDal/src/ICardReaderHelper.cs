/*
 * Lets C# drive a Java card reader helper and lets managed implementations answer calls from Java.
 * Outbound, ICardReaderHelperInvoker finds the wrapped object's runtime class once in its
 * constructor. It then caches a method ID per call on first use and invokes it through JNI, with
 * stack-allocated JValue arguments. Inbound, each handler getter builds one cached delegate over
 * an n_ method; that method finds the managed object for the Java this, unwraps the arguments and
 * forwards to the interface member. Polling returns a PollingResult or null, while StopPolling and
 * SetIsPause return nothing.
 */
using System;
using Android.Runtime;
using Com.Jalrera.Dal;
using Com.Jalrera.Dal.Entity;
using Java.Interop;


namespace Com.Jalrera.Dal
{
	/// <summary>
	/// Binds com/jalrera/dal/ICardReaderHelper. The two Polling overloads map to distinct Java
	/// signatures, told apart by the trailing boolean.
	/// </summary>
	[Register ("com/jalrera/dal/ICardReaderHelper", "", "Com.Jalrera.Dal.ICardReaderHelperInvoker")]
	public interface ICardReaderHelper : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='ICardReaderHelper']/method[@name='polling' and count(parameter)=2 and parameter[1][@type='com.jalrera.dal.entity.EReaderType'] and parameter[2][@type='int']]"
		[Register ("polling", "(Lcom/jalrera/dal/entity/EReaderType;I)Lcom/jalrera/dal/entity/PollingResult;", "GetPolling_Lcom_jalrera_dal_entity_EReaderType_IHandler:Com.Jalrera.Dal.ICardReaderHelperInvoker, ZenbeNia.Droid.JalreraBindings")]
		global::Com.Jalrera.Dal.Entity.PollingResult? Polling (global::Com.Jalrera.Dal.Entity.EReaderType? p0, int p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='ICardReaderHelper']/method[@name='polling' and count(parameter)=3 and parameter[1][@type='com.jalrera.dal.entity.EReaderType'] and parameter[2][@type='int'] and parameter[3][@type='boolean']]"
		[Register ("polling", "(Lcom/jalrera/dal/entity/EReaderType;IZ)Lcom/jalrera/dal/entity/PollingResult;", "GetPolling_Lcom_jalrera_dal_entity_EReaderType_IZHandler:Com.Jalrera.Dal.ICardReaderHelperInvoker, ZenbeNia.Droid.JalreraBindings")]
		global::Com.Jalrera.Dal.Entity.PollingResult? Polling (global::Com.Jalrera.Dal.Entity.EReaderType? p0, int p1, bool p2);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='ICardReaderHelper']/method[@name='setIsPause' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Obsolete ("deprecated")]
		[Register ("setIsPause", "(Z)V", "GetSetIsPause_ZHandler:Com.Jalrera.Dal.ICardReaderHelperInvoker, ZenbeNia.Droid.JalreraBindings")]
		void SetIsPause (bool p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='ICardReaderHelper']/method[@name='stopPolling' and count(parameter)=0]"
		[Register ("stopPolling", "()V", "GetStopPollingHandler:Com.Jalrera.Dal.ICardReaderHelperInvoker, ZenbeNia.Droid.JalreraBindings")]
		void StopPolling ();

	}

	/// <summary>
	/// DoNotGenerateAcw keeps the build from producing a Java wrapper class for this invoker; it
	/// only wraps Java objects that already exist.
	/// </summary>
	[global::Android.Runtime.Register ("com/jalrera/dal/ICardReaderHelper", DoNotGenerateAcw=true)]
	internal class ICardReaderHelperInvoker : global::Java.Lang.Object, ICardReaderHelper {

		/// <summary>
		/// The interface class, which Validate uses; class_ref below holds the concrete class
		/// instead.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("com/jalrera/dal/ICardReaderHelper", typeof (ICardReaderHelperInvoker));

		IntPtr class_ref;

		/// <summary>
		/// For callers that hold a raw handle; the transfer flag decides whether the returned
		/// wrapper takes over that reference.
		/// </summary>
		public static ICardReaderHelper? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<ICardReaderHelper> (handle, transfer)!;
		}

		/// <summary>
		/// Called inside the base constructor argument, so a handle of the wrong Java type throws
		/// before any wrapper state is set up.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
				               JNIEnv.GetClassNameFromInstance (handle), "com.jalrera.dal.ICardReaderHelper"));
			return handle;
		}

		/// <summary>
		/// Reports the wrapped object's concrete Java class and the invoker type as this binding
		/// level.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (ICardReaderHelperInvoker); }
		}

		/// <summary>
		/// GetObjectClass returns a local reference that is valid only during this call. It is
		/// promoted to a global reference kept in class_ref, and the local one is freed; every
		/// later GetMethodID here depends on it.
		/// </summary>
		public ICardReaderHelperInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// A single delegate serves two-argument polling, reached by Java through the handler name
		/// in the interface's Register attribute.
		/// </summary>
		static Delegate? cb_polling_Lcom_jalrera_dal_entity_EReaderType_I;
#pragma warning disable 0169
		static Delegate GetPolling_Lcom_jalrera_dal_entity_EReaderType_IHandler ()
		{
			if (cb_polling_Lcom_jalrera_dal_entity_EReaderType_I == null)
				cb_polling_Lcom_jalrera_dal_entity_EReaderType_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_L) n_Polling_Lcom_jalrera_dal_entity_EReaderType_I);
			return cb_polling_Lcom_jalrera_dal_entity_EReaderType_I;
		}

		static IntPtr n_Polling_Lcom_jalrera_dal_entity_EReaderType_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			// Both lookups use DoNotTransfer because the Java caller still owns this and the
			// argument. ToLocalJniHandle returns a fresh local reference for Java to own.
			ICardReaderHelper __this = global::Java.Lang.Object.GetObject<ICardReaderHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Jalrera.Dal.Entity.EReaderType? p0 = global::Java.Lang.Object.GetObject<Com.Jalrera.Dal.Entity.EReaderType> (native_p0, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Polling (p0, p1));
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached per instance; it stays zero until the first two-argument Polling call.
		/// </summary>
		IntPtr id_polling_Lcom_jalrera_dal_entity_EReaderType_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='ICardReaderHelper']/method[@name='polling' and count(parameter)=2 and parameter[1][@type='com.jalrera.dal.entity.EReaderType'] and parameter[2][@type='int']]"
		[Register ("polling", "(Lcom/jalrera/dal/entity/EReaderType;I)Lcom/jalrera/dal/entity/PollingResult;", "GetPolling_Lcom_jalrera_dal_entity_EReaderType_IHandler:Com.Jalrera.Dal.ICardReaderHelperInvoker, ZenbeNia.Droid.JalreraBindings")]
		public unsafe global::Com.Jalrera.Dal.Entity.PollingResult? Polling (global::Com.Jalrera.Dal.Entity.EReaderType? p0, int p1)
		{
			// Resolved against class_ref, the object's own class, and cached after the first call.
			if (id_polling_Lcom_jalrera_dal_entity_EReaderType_I == IntPtr.Zero)
				id_polling_Lcom_jalrera_dal_entity_EReaderType_I = JNIEnv.GetMethodID (class_ref, "polling", "(Lcom/jalrera/dal/entity/EReaderType;I)Lcom/jalrera/dal/entity/PollingResult;");
			JValue* __args = stackalloc JValue [2];
			// p0 goes across as its Java handle and p1 as a Java int. TransferLocalRef gives the
			// returned reference to the PollingResult wrapper.
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			return global::Java.Lang.Object.GetObject<Com.Jalrera.Dal.Entity.PollingResult> (JNIEnv.CallObjectMethod (Handle, id_polling_Lcom_jalrera_dal_entity_EReaderType_I, __args), JniHandleOwnership.TransferLocalRef);
		}

		static Delegate? cb_polling_Lcom_jalrera_dal_entity_EReaderType_IZ;
#pragma warning disable 0169
		static Delegate GetPolling_Lcom_jalrera_dal_entity_EReaderType_IZHandler ()
		{
			if (cb_polling_Lcom_jalrera_dal_entity_EReaderType_IZ == null)
				cb_polling_Lcom_jalrera_dal_entity_EReaderType_IZ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLIZ_L) n_Polling_Lcom_jalrera_dal_entity_EReaderType_IZ);
			return cb_polling_Lcom_jalrera_dal_entity_EReaderType_IZ;
		}

		static IntPtr n_Polling_Lcom_jalrera_dal_entity_EReaderType_IZ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, bool p2)
		{
			ICardReaderHelper __this = global::Java.Lang.Object.GetObject<ICardReaderHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Jalrera.Dal.Entity.EReaderType? p0 = global::Java.Lang.Object.GetObject<Com.Jalrera.Dal.Entity.EReaderType> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Forwards p2 as given and is otherwise the same as the two-argument handler.
			return JNIEnv.ToLocalJniHandle (__this.Polling (p0, p1, p2));
		}
#pragma warning restore 0169

		IntPtr id_polling_Lcom_jalrera_dal_entity_EReaderType_IZ;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='ICardReaderHelper']/method[@name='polling' and count(parameter)=3 and parameter[1][@type='com.jalrera.dal.entity.EReaderType'] and parameter[2][@type='int'] and parameter[3][@type='boolean']]"
		[Register ("polling", "(Lcom/jalrera/dal/entity/EReaderType;IZ)Lcom/jalrera/dal/entity/PollingResult;", "GetPolling_Lcom_jalrera_dal_entity_EReaderType_IZHandler:Com.Jalrera.Dal.ICardReaderHelperInvoker, ZenbeNia.Droid.JalreraBindings")]
		public unsafe global::Com.Jalrera.Dal.Entity.PollingResult? Polling (global::Com.Jalrera.Dal.Entity.EReaderType? p0, int p1, bool p2)
		{
			if (id_polling_Lcom_jalrera_dal_entity_EReaderType_IZ == IntPtr.Zero)
				id_polling_Lcom_jalrera_dal_entity_EReaderType_IZ = JNIEnv.GetMethodID (class_ref, "polling", "(Lcom/jalrera/dal/entity/EReaderType;IZ)Lcom/jalrera/dal/entity/PollingResult;");
			// Three slots in signature order; swapping them would hand Java the int where it reads
			// the boolean.
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			return global::Java.Lang.Object.GetObject<Com.Jalrera.Dal.Entity.PollingResult> (JNIEnv.CallObjectMethod (Handle, id_polling_Lcom_jalrera_dal_entity_EReaderType_IZ, __args), JniHandleOwnership.TransferLocalRef);
		}

		static Delegate? cb_setIsPause_Z;
#pragma warning disable 0169
		static Delegate GetSetIsPause_ZHandler ()
		{
			if (cb_setIsPause_Z == null)
				cb_setIsPause_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetIsPause_Z);
			return cb_setIsPause_Z;
		}

		static void n_SetIsPause_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			ICardReaderHelper __this = global::Java.Lang.Object.GetObject<ICardReaderHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SetIsPause (p0);
		}
#pragma warning restore 0169

		IntPtr id_setIsPause_Z;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='ICardReaderHelper']/method[@name='setIsPause' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setIsPause", "(Z)V", "GetSetIsPause_ZHandler:Com.Jalrera.Dal.ICardReaderHelperInvoker, ZenbeNia.Droid.JalreraBindings")]
		[Obsolete ("deprecated")]
		public unsafe void SetIsPause (bool p0)
		{
			// Uses the same lazy ID lookup as the other members; the bool reaches Java in a single
			// JValue slot.
			if (id_setIsPause_Z == IntPtr.Zero)
				id_setIsPause_Z = JNIEnv.GetMethodID (class_ref, "setIsPause", "(Z)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (Handle, id_setIsPause_Z, __args);
		}

		static Delegate? cb_stopPolling;
#pragma warning disable 0169
		static Delegate GetStopPollingHandler ()
		{
			if (cb_stopPolling == null)
				cb_stopPolling = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_StopPolling);
			return cb_stopPolling;
		}

		static void n_StopPolling (IntPtr jnienv, IntPtr native__this)
		{
			// The unqualified GetObject here is the three-argument static inherited from
			// Java.Lang.Object, not this class's two-argument GetObject, since it passes jnienv
			// first.
			GetObject<ICardReaderHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.StopPolling ();
		}
#pragma warning restore 0169

		IntPtr id_stopPolling;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='ICardReaderHelper']/method[@name='stopPolling' and count(parameter)=0]"
		[Register ("stopPolling", "()V", "GetStopPollingHandler:Com.Jalrera.Dal.ICardReaderHelperInvoker, ZenbeNia.Droid.JalreraBindings")]
		public unsafe void StopPolling ()
		{
			// stopPolling takes and returns nothing, so no JValue array is built.
			if (id_stopPolling == IntPtr.Zero)
				id_stopPolling = JNIEnv.GetMethodID (class_ref, "stopPolling", "()V");
			JNIEnv.CallVoidMethod (Handle, id_stopPolling);
		}

	}
}
