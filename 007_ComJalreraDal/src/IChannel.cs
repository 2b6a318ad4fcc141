/*
 * Binds a Java channel interface whose state is read through IsEnabled and changed through Enable
 * and Disable. IChannelInvoker wraps an existing Java object: its constructor checks the handle
 * and keeps the object's class as a global reference. Each member caches its method ID on first
 * use. The n_ methods let Java call into a managed implementation, each behind a handler getter
 * that builds its delegate once.
 */
using System;
using Android.Runtime;
using Com.Jalrera.Dal;
using Com.Jalrera.Dal.Entity;
using Java.Interop;


namespace Com.Jalrera.Dal
{
	/// <summary>
	/// Binds com/jalrera/dal/IChannel: an enabled flag plus enable and disable calls.
	/// </summary>
	[Register ("com/jalrera/dal/IChannel", "", "Com.Jalrera.Dal.IChannelInvoker")]
	public interface IChannel : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable {
		bool IsEnabled {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IChannel']/method[@name='isEnabled' and count(parameter)=0]"
			[Register ("isEnabled", "()Z", "GetIsEnabledHandler:Com.Jalrera.Dal.IChannelInvoker, ZenbeNia.Droid.JalreraBindings")]
			get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IChannel']/method[@name='disable' and count(parameter)=0]"
		[Register ("disable", "()V", "GetDisableHandler:Com.Jalrera.Dal.IChannelInvoker, ZenbeNia.Droid.JalreraBindings")]
		void Disable ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IChannel']/method[@name='enable' and count(parameter)=0]"
		[Register ("enable", "()V", "GetEnableHandler:Com.Jalrera.Dal.IChannelInvoker, ZenbeNia.Droid.JalreraBindings")]
		void Enable ();

	}

	[global::Android.Runtime.Register ("com/jalrera/dal/IChannel", DoNotGenerateAcw=true)]
	internal class IChannelInvoker : global::Java.Lang.Object, IChannel {

		/// <summary>
		/// Found once for the type and used by Validate to check handles.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("com/jalrera/dal/IChannel", typeof (IChannelInvoker));

		IntPtr class_ref;

		public static IChannel? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IChannel> (handle, transfer)!;
		}

		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
				               JNIEnv.GetClassNameFromInstance (handle), "com.jalrera.dal.IChannel"));
			return handle;
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Names the invoker, not the interface, as the managed type of this binding level.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (IChannelInvoker); }
		}

		/// <summary>
		/// Validate is called in the base constructor argument, so an object that does not
		/// implement the interface never gets a wrapper.
		/// </summary>
		public IChannelInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate? cb_isEnabled;
#pragma warning disable 0169
		static Delegate GetIsEnabledHandler ()
		{
			if (cb_isEnabled == null)
				cb_isEnabled = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsEnabled);
			return cb_isEnabled;
		}

		static bool n_IsEnabled (IntPtr jnienv, IntPtr native__this)
		{
			// Reads the managed IsEnabled of the object Java called on; DoNotTransfer leaves the
			// this reference with Java.
			return GetObject<IChannel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.IsEnabled;
		}
#pragma warning restore 0169

		IntPtr id_isEnabled;
		public bool IsEnabled {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IChannel']/method[@name='isEnabled' and count(parameter)=0]"
			[Register ("isEnabled", "()Z", "GetIsEnabledHandler:Com.Jalrera.Dal.IChannelInvoker, ZenbeNia.Droid.JalreraBindings")]
			get {
				// Only the method ID is cached. Each get makes a fresh Java call, so the result
				// reflects the Java side at that moment.
				if (id_isEnabled == IntPtr.Zero)
					id_isEnabled = JNIEnv.GetMethodID (class_ref, "isEnabled", "()Z");
				return JNIEnv.CallBooleanMethod (Handle, id_isEnabled);
			}
		}

		static Delegate? cb_disable;
#pragma warning disable 0169
		static Delegate GetDisableHandler ()
		{
			if (cb_disable == null)
				cb_disable = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Disable);
			return cb_disable;
		}

		static void n_Disable (IntPtr jnienv, IntPtr native__this)
		{
			// Forwards to the managed Disable of the object Java called on.
			GetObject<IChannel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.Disable ();
		}
#pragma warning restore 0169

		IntPtr id_disable;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IChannel']/method[@name='disable' and count(parameter)=0]"
		[Register ("disable", "()V", "GetDisableHandler:Com.Jalrera.Dal.IChannelInvoker, ZenbeNia.Droid.JalreraBindings")]
		public unsafe void Disable ()
		{
			// Uses the same per-instance ID caching as IsEnabled; the call carries no arguments,
			// so no JValue array is needed.
			if (id_disable == IntPtr.Zero)
				id_disable = JNIEnv.GetMethodID (class_ref, "disable", "()V");
			JNIEnv.CallVoidMethod (Handle, id_disable);
		}

		static Delegate? cb_enable;
#pragma warning disable 0169
		static Delegate GetEnableHandler ()
		{
			if (cb_enable == null)
				cb_enable = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Enable);
			return cb_enable;
		}

		static void n_Enable (IntPtr jnienv, IntPtr native__this)
		{
			// Inbound path for Enable, with the same ownership as n_Disable.
			GetObject<IChannel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.Enable ();
		}
#pragma warning restore 0169

		IntPtr id_enable;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IChannel']/method[@name='enable' and count(parameter)=0]"
		[Register ("enable", "()V", "GetEnableHandler:Com.Jalrera.Dal.IChannelInvoker, ZenbeNia.Droid.JalreraBindings")]
		public unsafe void Enable ()
		{
			// Cached apart from id_disable, since each Java method has its own ID.
			if (id_enable == IntPtr.Zero)
				id_enable = JNIEnv.GetMethodID (class_ref, "enable", "()V");
			JNIEnv.CallVoidMethod (Handle, id_enable);
		}

	}
}
