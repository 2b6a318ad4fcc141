/*
 * Binds a Java cash drawer interface with one open call that returns an int. The binding works
 * outward through ICashDrawerInvoker, and inward through n_Open for managed implementations. The
 * invoker finds the object's class in its constructor and the method ID on first use.
 */
using System;
using Android.Runtime;
using Com.Jalrera.Dal;
using Com.Jalrera.Dal.Entity;
using Java.Interop;


namespace Com.Jalrera.Dal
{
	/// <summary>
	/// Binds com/jalrera/dal/ICashDrawer. Open returns the raw int from Java unchanged.
	/// </summary>
	[Register ("com/jalrera/dal/ICashDrawer", "", "Com.Jalrera.Dal.ICashDrawerInvoker")]
	public interface ICashDrawer : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='ICashDrawer']/method[@name='open' and count(parameter)=0]"
		[Register ("open", "()I", "GetOpenHandler:Com.Jalrera.Dal.ICashDrawerInvoker, ZenbeNia.Droid.JalreraBindings")]
		int Open ();

	}

	[global::Android.Runtime.Register ("com/jalrera/dal/ICashDrawer", DoNotGenerateAcw=true)]
	internal class ICashDrawerInvoker : global::Java.Lang.Object, ICashDrawer {

		static IntPtr java_class_ref = JNIEnv.FindClass ("com/jalrera/dal/ICashDrawer", typeof (ICashDrawerInvoker));

		IntPtr class_ref;

		/// <summary>
		/// A typed wrapper over Java.Lang.Object.GetObject. The ! hides a possible null from the
		/// compiler, but the return type still allows it.
		/// </summary>
		public static ICashDrawer? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<ICashDrawer> (handle, transfer)!;
		}

		/// <summary>
		/// Throws InvalidCastException when the handle's Java class does not implement the
		/// interface.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
				               JNIEnv.GetClassNameFromInstance (handle), "com.jalrera.dal.ICashDrawer"));
			return handle;
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (ICashDrawerInvoker); }
		}

		/// <summary>
		/// Validate runs before the base constructor stores the handle. class_ref is then held as a
		/// global reference for method lookups.
		/// </summary>
		public ICashDrawerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate? cb_open;
#pragma warning disable 0169
		static Delegate GetOpenHandler ()
		{
			if (cb_open == null)
				cb_open = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_Open);
			return cb_open;
		}

		static int n_Open (IntPtr jnienv, IntPtr native__this)
		{
			return GetObject<ICashDrawer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.Open ();
		}
#pragma warning restore 0169

		IntPtr id_open;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='ICashDrawer']/method[@name='open' and count(parameter)=0]"
		[Register ("open", "()I", "GetOpenHandler:Com.Jalrera.Dal.ICashDrawerInvoker, ZenbeNia.Droid.JalreraBindings")]
		public unsafe int Open ()
		{
			if (id_open == IntPtr.Zero)
				id_open = JNIEnv.GetMethodID (class_ref, "open", "()I");
			// CallIntMethod returns the Java int directly and creates no reference, so nothing
			// needs freeing.
			return JNIEnv.CallIntMethod (Handle, id_open);
		}

	}
}
