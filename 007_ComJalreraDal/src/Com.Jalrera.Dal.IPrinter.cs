/*
 * Exposes a Java object that implements com.jalrera.dal.IPrinter to managed code through
 * IPrinterInvoker, and also carries calls the other way, from Java into a managed IPrinter. For a
 * managed call, each member looks up a JNI method ID on first use and caches it in an instance
 * field. The lookup runs against class_ref, which is the object's own runtime class held as a
 * global reference. For a call from Java, the static n_ methods are the entry points; the
 * Get...Handler methods build their delegates once and keep them in static fields. Each n_ method
 * finds the managed peer for a borrowed handle and forwards to the matching IPrinter member. The
 * constructor must pass Validate before class_ref is taken, and Dispose releases class_ref before
 * the base wrapper is torn down.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

#pragma warning disable 1591

namespace Com.Jalrera.Dal
{
	/// <summary>
	/// <para>As a printer device.<br /><br /></para>
	/// </summary>
	/// <java-name>com/jalrera/dal/IPrinter</java-name>
	[global::Android.Runtime.Register ("com/jalrera/dal/IPrinter", DoNotGenerateAcw=true)]
	internal class IPrinterInvoker : global::Java.Lang.Object, global::Com.Jalrera.Dal.IPrinter {
		/// <summary>
		/// Peer members are keyed by the Java interface name, so JniPeerMembers lookups resolve
		/// against com/jalrera/dal/IPrinter rather than any concrete class behind the handle.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/jalrera/dal/IPrinter", typeof (IPrinterInvoker));

		/// <summary>
		/// Reference to the interface class itself, owned by _members and never released here,
		/// unlike class_ref. Validate tests incoming handles against this class, not against the
		/// concrete class.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		 /// <summary>
		 /// Gives the runtime the same peer-member table that is keyed by the interface name, so
		 /// any lookup made through it resolves against com/jalrera/dal/IPrinter.
		 /// </summary>
		 [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		 [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		 /// <summary>
		 /// Returns the concrete runtime class of the wrapped object rather than the interface
		 /// class. The value is set in the constructor and reads as zero once Dispose has run.
		 /// </summary>
		 [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		 [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		 [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		 [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			// ManagedPeerType is the type passed when _members was built, typeof(IPrinterInvoker).
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Turns a raw handle into an IPrinter by passing straight through to
		/// Java.Lang.Object.GetObject. The transfer argument decides whether the caller's reference
		/// passes to the returned wrapper or stays with the caller.
		/// </summary>
		public static  global::Com.Jalrera.Dal.IPrinter GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IPrinter> (handle, transfer);
		}

		/// <summary>
		/// Validate runs inside the base constructor argument, before the wrapper exists. A handle
		/// whose object does not implement com.jalrera.dal.IPrinter throws InvalidCastException before
		/// any ownership transfer or global reference is taken.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			// Fails when the object behind handle is not an instance of the interface class. The
			// exception message names the actual Java class of the instance, which helps trace
			// where the wrong object came from.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.jalrera.dal.IPrinter"));
			// The handle is returned unchanged so that the base constructor receives exactly what
			// the caller passed in.
			return handle;
		}

		/// <summary>
		/// Releases the global class reference taken in the constructor, and does so before the
		/// base Dispose tears down the wrapper itself.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			// The zero check and the reset below make a second Dispose skip DeleteGlobalRef, so
			// the same global reference is never deleted twice.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Global reference to the wrapped object's concrete Java class. Every GetMethodID call in
		/// this class resolves against it, so methods are found on the real implementing class. It
		/// is created in the constructor and released in Dispose.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Validate runs inside the base call, so an object of the wrong type throws before a
		/// wrapper or a class reference exists.
		/// </summary>
		public IPrinterInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass yields a local reference, which JNI frees when the current native
			// frame returns. It is promoted to a global reference so it outlives this call. The
			// local one is then deleted at once so it does not occupy a slot in the local
			// reference table.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}


		/// <summary>
		/// Callback delegate for Java calls to getCutMode. As a static field it is shared by every
		/// invoker instance.
		/// </summary>
		static Delegate cb_getCutMode;
		/// <summary>
		/// Method ID for getCutMode on this instance's class. Zero means the ID has not been looked
		/// up yet.
		/// </summary>
		IntPtr id_getCutMode;
#pragma warning disable 0169
		/// <summary>
		/// Returns the delegate through which Java-side calls to getCutMode reach n_GetCutMode.
		/// JNINativeWrapper.CreateDelegate wraps the static method before it is cached.
		/// </summary>
		static Delegate GetGetCutModeHandler ()
		{
			// The null test builds the delegate on the first request, and later requests reuse the
			// cached one.
			if (cb_getCutMode == null)
				cb_getCutMode = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetCutMode);
			return cb_getCutMode;
		}

		/// <summary>
		/// Entry point for Java calling into a managed IPrinter. It finds the managed object for
		/// native__this without taking ownership of the handle, then returns that object's CutMode.
		/// </summary>
		static int n_GetCutMode (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalrera.Dal.IPrinter __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IPrinter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.CutMode;
		}

		public unsafe int CutMode {
			get {
				// The descriptor "()I" means no arguments and a Java int result, which
				// CallIntMethod returns as a C# int. Only the ID is cached; each read makes a
				// fresh JNI call.
				if (id_getCutMode == IntPtr.Zero)
					id_getCutMode = JNIEnv.GetMethodID (class_ref, "getCutMode", "()I");
				return JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_getCutMode);
			}
		}
#pragma warning restore 0169

		/// <summary>
		/// Callback delegate and per-instance method ID for getDotLine, following the same lazy
		/// pattern as getCutMode.
		/// </summary>
		static Delegate cb_getDotLine;
		IntPtr id_getDotLine;
#pragma warning disable 0169
		static Delegate GetGetDotLineHandler ()
		{
			if (cb_getDotLine == null)
				cb_getDotLine = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetDotLine);
			return cb_getDotLine;
		}

		static int n_GetDotLine (IntPtr jnienv, IntPtr native__this)
		{
			// Borrows the handle with DoNotTransfer, so the caller keeps its reference to the Java
			// object.
			global::Com.Jalrera.Dal.IPrinter __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IPrinter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.DotLine;
		}

		public unsafe int DotLine {
			get {
				// Looked up with "()I" on first read; later reads go straight to CallIntMethod.
				if (id_getDotLine == IntPtr.Zero)
					id_getDotLine = JNIEnv.GetMethodID (class_ref, "getDotLine", "()I");
				return JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_getDotLine);
			}
		}
#pragma warning restore 0169

		/// <summary>
		/// Callback delegate and method ID for isLowPowerPrintEnabled, whose Java result is a
		/// boolean rather than an int.
		/// </summary>
		static Delegate cb_isLowPowerPrintEnabled;
		IntPtr id_isLowPowerPrintEnabled;
#pragma warning disable 0169
		static Delegate GetIsLowPowerPrintEnabledHandler ()
		{
			// The delegate type is Func<IntPtr, IntPtr, bool> because the Java method returns a
			// boolean.
			if (cb_isLowPowerPrintEnabled == null)
				cb_isLowPowerPrintEnabled = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsLowPowerPrintEnabled);
			return cb_isLowPowerPrintEnabled;
		}

		static bool n_IsLowPowerPrintEnabled (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalrera.Dal.IPrinter __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IPrinter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsLowPowerPrintEnabled;
		}

		public unsafe bool IsLowPowerPrintEnabled {
			get {
				// "()Z" describes a no-argument method returning a Java boolean, so
				// CallBooleanMethod is used. The Call variant must always match the return letter
				// in the descriptor.
				if (id_isLowPowerPrintEnabled == IntPtr.Zero)
					id_isLowPowerPrintEnabled = JNIEnv.GetMethodID (class_ref, "isLowPowerPrintEnabled", "()Z");
				return JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_isLowPowerPrintEnabled);
			}
		}
#pragma warning restore 0169

		/// <summary>
		/// Callback delegate and method ID for getPrinterSize. getPrinterSize and setPrinterSize
		/// are separate Java methods, each with its own cached ID field.
		/// </summary>
		static Delegate cb_getPrinterSize;
		IntPtr id_getPrinterSize;
#pragma warning disable 0169
		static Delegate GetGetPrinterSizeHandler ()
		{
			if (cb_getPrinterSize == null)
				cb_getPrinterSize = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetPrinterSize);
			return cb_getPrinterSize;
		}

		static int n_GetPrinterSize (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalrera.Dal.IPrinter __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IPrinter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.PrinterSize;
		}

		public unsafe int PrinterSize {
			get {
				// Looks up "()I" once per instance; the result is the Java int returned on each
				// call.
				if (id_getPrinterSize == IntPtr.Zero)
					id_getPrinterSize = JNIEnv.GetMethodID (class_ref, "getPrinterSize", "()I");
				return JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_getPrinterSize);
			}
		}
#pragma warning restore 0169

		/// <summary>
		/// Callback delegate and method ID for getStatus.
		/// </summary>
		static Delegate cb_getStatus;
		IntPtr id_getStatus;
#pragma warning disable 0169
		static Delegate GetGetStatusHandler ()
		{
			if (cb_getStatus == null)
				cb_getStatus = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetStatus);
			return cb_getStatus;
		}

		static int n_GetStatus (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalrera.Dal.IPrinter __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IPrinter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Status;
		}

		public unsafe int Status {
			get {
				// Each read of Status makes a new call; the returned value is never cached, only
				// the method ID.
				if (id_getStatus == IntPtr.Zero)
					id_getStatus = JNIEnv.GetMethodID (class_ref, "getStatus", "()I");
				return JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_getStatus);
			}
		}
#pragma warning restore 0169

		/// <summary>
		/// Callback delegate and method ID for cutPaper, which takes one Java int and returns
		/// nothing.
		/// </summary>
		static Delegate cb_cutPaper_I;
		IntPtr id_cutPaper_I;
#pragma warning disable 0169
		static Delegate GetCutPaper_IHandler ()
		{
			if (cb_cutPaper_I == null)
				cb_cutPaper_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_CutPaper_I);
			return cb_cutPaper_I;
		}

		/// <summary>
		/// p0 arrives as a plain int. Primitive arguments need no handle conversion, unlike the
		/// object arguments of FontSet or Print.
		/// </summary>
		static void n_CutPaper_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Jalrera.Dal.IPrinter __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IPrinter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.CutPaper (p0);
		}

		public unsafe void CutPaper (int p0)
		{
			if (id_cutPaper_I == IntPtr.Zero)
				id_cutPaper_I = JNIEnv.GetMethodID (class_ref, "cutPaper", "(I)V");
			// Argument block of one JValue on the stack, filled in the order that "(I)V" lists.
			// The stackalloc storage lives until this method returns, which comes after the JNI
			// call has finished.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_cutPaper_I, __args);
		}
#pragma warning restore 0169

		/// <summary>
		/// Callback delegate and method ID for doubleHeight, which takes two Java booleans.
		/// </summary>
		static Delegate cb_doubleHeight_ZZ;
		IntPtr id_doubleHeight_ZZ;
#pragma warning disable 0169
		static Delegate GetDoubleHeight_ZZHandler ()
		{
			if (cb_doubleHeight_ZZ == null)
				cb_doubleHeight_ZZ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool, bool>) n_DoubleHeight_ZZ);
			return cb_doubleHeight_ZZ;
		}

		static void n_DoubleHeight_ZZ (IntPtr jnienv, IntPtr native__this, bool p0, bool p1)
		{
			global::Com.Jalrera.Dal.IPrinter __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IPrinter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.DoubleHeight (p0, p1);
		}

		public unsafe void DoubleHeight (bool p0, bool p1)
		{
			if (id_doubleHeight_ZZ == IntPtr.Zero)
				id_doubleHeight_ZZ = JNIEnv.GetMethodID (class_ref, "doubleHeight", "(ZZ)V");
			// Two JValues are needed for "(ZZ)V". Index 0 takes p0 and index 1 takes p1, matching
			// the two Z letters from left to right; swapping them would swap the two flags on the
			// Java side.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_doubleHeight_ZZ, __args);
		}
#pragma warning restore 0169

		/// <summary>
		/// Callback delegate and method ID for doubleWidth. It shares only its layout with
		/// doubleHeight and keeps a separate method ID.
		/// </summary>
		static Delegate cb_doubleWidth_ZZ;
		IntPtr id_doubleWidth_ZZ;
#pragma warning disable 0169
		static Delegate GetDoubleWidth_ZZHandler ()
		{
			if (cb_doubleWidth_ZZ == null)
				cb_doubleWidth_ZZ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool, bool>) n_DoubleWidth_ZZ);
			return cb_doubleWidth_ZZ;
		}

		static void n_DoubleWidth_ZZ (IntPtr jnienv, IntPtr native__this, bool p0, bool p1)
		{
			global::Com.Jalrera.Dal.IPrinter __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IPrinter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.DoubleWidth (p0, p1);
		}

		public unsafe void DoubleWidth (bool p0, bool p1)
		{
			if (id_doubleWidth_ZZ == IntPtr.Zero)
				id_doubleWidth_ZZ = JNIEnv.GetMethodID (class_ref, "doubleWidth", "(ZZ)V");
			// Same two-boolean block as DoubleHeight; p0 goes first and p1 second, in the order of
			// "(ZZ)V".
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_doubleWidth_ZZ, __args);
		}
#pragma warning restore 0169

		/// <summary>
		/// Callback delegate and method ID for enableLowPowerPrint, a one-boolean void method.
		/// </summary>
		static Delegate cb_enableLowPowerPrint_Z;
		IntPtr id_enableLowPowerPrint_Z;
#pragma warning disable 0169
		static Delegate GetEnableLowPowerPrint_ZHandler ()
		{
			if (cb_enableLowPowerPrint_Z == null)
				cb_enableLowPowerPrint_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_EnableLowPowerPrint_Z);
			return cb_enableLowPowerPrint_Z;
		}

		static void n_EnableLowPowerPrint_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Jalrera.Dal.IPrinter __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IPrinter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.EnableLowPowerPrint (p0);
		}

		public unsafe void EnableLowPowerPrint (bool p0)
		{
			if (id_enableLowPowerPrint_Z == IntPtr.Zero)
				id_enableLowPowerPrint_Z = JNIEnv.GetMethodID (class_ref, "enableLowPowerPrint", "(Z)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_enableLowPowerPrint_Z, __args);
		}
#pragma warning restore 0169

		/// <summary>
		/// The long field names spell out the JNI signature, so overloads of a Java method always
		/// get distinct fields.
		/// </summary>
		static Delegate cb_fontSet_Lcom_jalrera_dal_entity_EFontTypeAscii_Lcom_jalrera_dal_entity_EFontTypeExtCode_;
		IntPtr id_fontSet_Lcom_jalrera_dal_entity_EFontTypeAscii_Lcom_jalrera_dal_entity_EFontTypeExtCode_;
#pragma warning disable 0169
		static Delegate GetFontSet_Lcom_jalrera_dal_entity_EFontTypeAscii_Lcom_jalrera_dal_entity_EFontTypeExtCode_Handler ()
		{
			if (cb_fontSet_Lcom_jalrera_dal_entity_EFontTypeAscii_Lcom_jalrera_dal_entity_EFontTypeExtCode_ == null)
				cb_fontSet_Lcom_jalrera_dal_entity_EFontTypeAscii_Lcom_jalrera_dal_entity_EFontTypeExtCode_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_FontSet_Lcom_jalrera_dal_entity_EFontTypeAscii_Lcom_jalrera_dal_entity_EFontTypeExtCode_);
			return cb_fontSet_Lcom_jalrera_dal_entity_EFontTypeAscii_Lcom_jalrera_dal_entity_EFontTypeExtCode_;
		}

		/// <summary>
		/// Both object arguments arrive as raw handles. They are wrapped with DoNotTransfer, so the
		/// wrappers do not take ownership of the references passed in from Java.
		/// </summary>
		static void n_FontSet_Lcom_jalrera_dal_entity_EFontTypeAscii_Lcom_jalrera_dal_entity_EFontTypeExtCode_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Jalrera.Dal.IPrinter __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IPrinter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Jalrera.Dal.Entity.EFontTypeAscii p0 = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EFontTypeAscii> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Com.Jalrera.Dal.Entity.EFontTypeExtCode p1 = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EFontTypeExtCode> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.FontSet (p0, p1);
		}

		public unsafe void FontSet (global::Com.Jalrera.Dal.Entity.EFontTypeAscii p0, global::Com.Jalrera.Dal.Entity.EFontTypeExtCode p1)
		{
			if (id_fontSet_Lcom_jalrera_dal_entity_EFontTypeAscii_Lcom_jalrera_dal_entity_EFontTypeExtCode_ == IntPtr.Zero)
				id_fontSet_Lcom_jalrera_dal_entity_EFontTypeAscii_Lcom_jalrera_dal_entity_EFontTypeExtCode_ = JNIEnv.GetMethodID (class_ref, "fontSet", "(Lcom/jalrera/dal/entity/EFontTypeAscii;Lcom/jalrera/dal/entity/EFontTypeExtCode;)V");
			JValue* __args = stackalloc JValue [2];
			// A null argument becomes IntPtr.Zero, which Java receives as null. Otherwise the
			// wrapper's existing handle is passed, so no reference is created or released here.
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_fontSet_Lcom_jalrera_dal_entity_EFontTypeAscii_Lcom_jalrera_dal_entity_EFontTypeExtCode_, __args);
		}
#pragma warning restore 0169

		/// <summary>
		/// Callback delegate and method ID for init, which takes nothing and returns nothing.
		/// </summary>
		static Delegate cb_init;
		IntPtr id_init;
#pragma warning disable 0169
		static Delegate GetInitHandler ()
		{
			if (cb_init == null)
				cb_init = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Init);
			return cb_init;
		}

		static void n_Init (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalrera.Dal.IPrinter __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IPrinter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Init ();
		}

		/// <summary>
		/// Not marked unsafe, because it builds no argument block.
		/// </summary>
		public void Init ()
		{
			if (id_init == IntPtr.Zero)
				id_init = JNIEnv.GetMethodID (class_ref, "init", "()V");
			// Uses the CallVoidMethod overload without arguments, since "()V" takes none.
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_init);
		}
#pragma warning restore 0169

		/// <summary>
		/// Callback delegate and method ID for invert, which takes one boolean.
		/// </summary>
		static Delegate cb_invert_Z;
		IntPtr id_invert_Z;
#pragma warning disable 0169
		static Delegate GetInvert_ZHandler ()
		{
			if (cb_invert_Z == null)
				cb_invert_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_Invert_Z);
			return cb_invert_Z;
		}

		static void n_Invert_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Jalrera.Dal.IPrinter __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IPrinter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Invert (p0);
		}

		public unsafe void Invert (bool p0)
		{
			if (id_invert_Z == IntPtr.Zero)
				id_invert_Z = JNIEnv.GetMethodID (class_ref, "invert", "(Z)V");
			JValue* __args = stackalloc JValue [1];
			// One JValue carries the boolean for "(Z)V".
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_invert_Z, __args);
		}
#pragma warning restore 0169

		/// <summary>
		/// Callback delegate and method ID for leftIndent, which takes one int.
		/// </summary>
		static Delegate cb_leftIndent_I;
		IntPtr id_leftIndent_I;
#pragma warning disable 0169
		static Delegate GetLeftIndent_IHandler ()
		{
			if (cb_leftIndent_I == null)
				cb_leftIndent_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_LeftIndent_I);
			return cb_leftIndent_I;
		}

		static void n_LeftIndent_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Jalrera.Dal.IPrinter __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IPrinter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.LeftIndent (p0);
		}

		public unsafe void LeftIndent (int p0)
		{
			if (id_leftIndent_I == IntPtr.Zero)
				id_leftIndent_I = JNIEnv.GetMethodID (class_ref, "leftIndent", "(I)V");
			JValue* __args = stackalloc JValue [1];
			// The int is copied into the single JValue as is; no range check is made on the
			// managed side.
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_leftIndent_I, __args);
		}
#pragma warning restore 0169

		/// <summary>
		/// Callback delegate and method ID for presetCutPaper. It is a separate Java method from
		/// cutPaper with its own ID, though both take one int.
		/// </summary>
		static Delegate cb_presetCutPaper_I;
		IntPtr id_presetCutPaper_I;
#pragma warning disable 0169
		static Delegate GetPresetCutPaper_IHandler ()
		{
			if (cb_presetCutPaper_I == null)
				cb_presetCutPaper_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_PresetCutPaper_I);
			return cb_presetCutPaper_I;
		}

		static void n_PresetCutPaper_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Jalrera.Dal.IPrinter __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IPrinter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.PresetCutPaper (p0);
		}

		public unsafe void PresetCutPaper (int p0)
		{
			if (id_presetCutPaper_I == IntPtr.Zero)
				id_presetCutPaper_I = JNIEnv.GetMethodID (class_ref, "presetCutPaper", "(I)V");
			JValue* __args = stackalloc JValue [1];
			// Same one-int block as CutPaper, here for "(I)V" on presetCutPaper.
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_presetCutPaper_I, __args);
		}
#pragma warning restore 0169

		/// <summary>
		/// The field names end in the full descriptor because print is overloaded. This pair serves
		/// the bitmap-and-listener form, and the next pair serves the form with an extra int.
		/// </summary>
		static Delegate cb_print_Landroid_graphics_Bitmap_Lcom_jalrera_dal_IPrinter_IPinterListener_;
		IntPtr id_print_Landroid_graphics_Bitmap_Lcom_jalrera_dal_IPrinter_IPinterListener_;
#pragma warning disable 0169
		static Delegate GetPrint_Landroid_graphics_Bitmap_Lcom_jalrera_dal_IPrinter_IPinterListener_Handler ()
		{
			if (cb_print_Landroid_graphics_Bitmap_Lcom_jalrera_dal_IPrinter_IPinterListener_ == null)
				cb_print_Landroid_graphics_Bitmap_Lcom_jalrera_dal_IPrinter_IPinterListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_Print_Landroid_graphics_Bitmap_Lcom_jalrera_dal_IPrinter_IPinterListener_);
			return cb_print_Landroid_graphics_Bitmap_Lcom_jalrera_dal_IPrinter_IPinterListener_;
		}

		/// <summary>
		/// The listener arrives as a handle to an IPrinter$IPinterListener object and is wrapped as
		/// IPrinterPinterListener, the managed type this binding uses for that Java parameter.
		/// </summary>
		static void n_Print_Landroid_graphics_Bitmap_Lcom_jalrera_dal_IPrinter_IPinterListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Jalrera.Dal.IPrinter __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IPrinter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Graphics.Bitmap p0 = global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Com.Jalrera.Dal.IPrinterPinterListener p1 = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IPrinterPinterListener> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.Print (p0, p1);
		}

		public unsafe void Print (global::Android.Graphics.Bitmap p0, global::Com.Jalrera.Dal.IPrinterPinterListener p1)
		{
			// Both print overloads share the Java name "print"; only the descriptor decides which
			// one GetMethodID returns.
			if (id_print_Landroid_graphics_Bitmap_Lcom_jalrera_dal_IPrinter_IPinterListener_ == IntPtr.Zero)
				id_print_Landroid_graphics_Bitmap_Lcom_jalrera_dal_IPrinter_IPinterListener_ = JNIEnv.GetMethodID (class_ref, "print", "(Landroid/graphics/Bitmap;Lcom/jalrera/dal/IPrinter$IPinterListener;)V");
			JValue* __args = stackalloc JValue [2];
			// Null bitmap or listener arguments are sent as IntPtr.Zero, so Java sees null for
			// them.
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_print_Landroid_graphics_Bitmap_Lcom_jalrera_dal_IPrinter_IPinterListener_, __args);
		}
#pragma warning restore 0169

		/// <summary>
		/// Callback delegate and method ID for the three-argument print overload.
		/// </summary>
		static Delegate cb_print_Landroid_graphics_Bitmap_ILcom_jalrera_dal_IPrinter_IPinterListener_;
		IntPtr id_print_Landroid_graphics_Bitmap_ILcom_jalrera_dal_IPrinter_IPinterListener_;
#pragma warning disable 0169
		static Delegate GetPrint_Landroid_graphics_Bitmap_ILcom_jalrera_dal_IPrinter_IPinterListener_Handler ()
		{
			if (cb_print_Landroid_graphics_Bitmap_ILcom_jalrera_dal_IPrinter_IPinterListener_ == null)
				cb_print_Landroid_graphics_Bitmap_ILcom_jalrera_dal_IPrinter_IPinterListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int, IntPtr>) n_Print_Landroid_graphics_Bitmap_ILcom_jalrera_dal_IPrinter_IPinterListener_);
			return cb_print_Landroid_graphics_Bitmap_ILcom_jalrera_dal_IPrinter_IPinterListener_;
		}

		/// <summary>
		/// p1 is a primitive int and is passed straight through, while p0 and p2 are wrapped from
		/// handles without taking ownership.
		/// </summary>
		static void n_Print_Landroid_graphics_Bitmap_ILcom_jalrera_dal_IPrinter_IPinterListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, IntPtr native_p2)
		{
			global::Com.Jalrera.Dal.IPrinter __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IPrinter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Graphics.Bitmap p0 = global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Com.Jalrera.Dal.IPrinterPinterListener p2 = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IPrinterPinterListener> (native_p2, JniHandleOwnership.DoNotTransfer);
			__this.Print (p0, p1, p2);
		}

		/// <summary>
		/// In this overload the int sits between the bitmap and the listener. The JValue order
		/// 0,1,2 must follow the descriptor
		/// "(Landroid/graphics/Bitmap;ILcom/jalrera/dal/IPrinter$IPinterListener;)V" exactly.
		/// </summary>
		public unsafe void Print (global::Android.Graphics.Bitmap p0, int p1, global::Com.Jalrera.Dal.IPrinterPinterListener p2)
		{
			if (id_print_Landroid_graphics_Bitmap_ILcom_jalrera_dal_IPrinter_IPinterListener_ == IntPtr.Zero)
				id_print_Landroid_graphics_Bitmap_ILcom_jalrera_dal_IPrinter_IPinterListener_ = JNIEnv.GetMethodID (class_ref, "print", "(Landroid/graphics/Bitmap;ILcom/jalrera/dal/IPrinter$IPinterListener;)V");
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_print_Landroid_graphics_Bitmap_ILcom_jalrera_dal_IPrinter_IPinterListener_, __args);
		}
#pragma warning restore 0169

		/// <summary>
		/// Callback delegate and method ID for printBitmap, which takes a single Bitmap.
		/// </summary>
		static Delegate cb_printBitmap_Landroid_graphics_Bitmap_;
		IntPtr id_printBitmap_Landroid_graphics_Bitmap_;
#pragma warning disable 0169
		static Delegate GetPrintBitmap_Landroid_graphics_Bitmap_Handler ()
		{
			if (cb_printBitmap_Landroid_graphics_Bitmap_ == null)
				cb_printBitmap_Landroid_graphics_Bitmap_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_PrintBitmap_Landroid_graphics_Bitmap_);
			return cb_printBitmap_Landroid_graphics_Bitmap_;
		}

		static void n_PrintBitmap_Landroid_graphics_Bitmap_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Jalrera.Dal.IPrinter __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IPrinter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Graphics.Bitmap p0 = global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.PrintBitmap (p0);
		}

		public unsafe void PrintBitmap (global::Android.Graphics.Bitmap p0)
		{
			if (id_printBitmap_Landroid_graphics_Bitmap_ == IntPtr.Zero)
				id_printBitmap_Landroid_graphics_Bitmap_ = JNIEnv.GetMethodID (class_ref, "printBitmap", "(Landroid/graphics/Bitmap;)V");
			JValue* __args = stackalloc JValue [1];
			// A null bitmap becomes IntPtr.Zero; otherwise the Bitmap wrapper's existing handle is
			// passed.
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_printBitmap_Landroid_graphics_Bitmap_, __args);
		}
#pragma warning restore 0169

		/// <summary>
		/// Callback delegate and method ID for printBitmapWithMonoThreshold, which takes a Bitmap
		/// followed by an int.
		/// </summary>
		static Delegate cb_printBitmapWithMonoThreshold_Landroid_graphics_Bitmap_I;
		IntPtr id_printBitmapWithMonoThreshold_Landroid_graphics_Bitmap_I;
#pragma warning disable 0169
		static Delegate GetPrintBitmapWithMonoThreshold_Landroid_graphics_Bitmap_IHandler ()
		{
			if (cb_printBitmapWithMonoThreshold_Landroid_graphics_Bitmap_I == null)
				cb_printBitmapWithMonoThreshold_Landroid_graphics_Bitmap_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int>) n_PrintBitmapWithMonoThreshold_Landroid_graphics_Bitmap_I);
			return cb_printBitmapWithMonoThreshold_Landroid_graphics_Bitmap_I;
		}

		static void n_PrintBitmapWithMonoThreshold_Landroid_graphics_Bitmap_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			global::Com.Jalrera.Dal.IPrinter __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IPrinter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Graphics.Bitmap p0 = global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.PrintBitmapWithMonoThreshold (p0, p1);
		}

		public unsafe void PrintBitmapWithMonoThreshold (global::Android.Graphics.Bitmap p0, int p1)
		{
			if (id_printBitmapWithMonoThreshold_Landroid_graphics_Bitmap_I == IntPtr.Zero)
				id_printBitmapWithMonoThreshold_Landroid_graphics_Bitmap_I = JNIEnv.GetMethodID (class_ref, "printBitmapWithMonoThreshold", "(Landroid/graphics/Bitmap;I)V");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// The int goes in slot 1 after the bitmap, matching "(Landroid/graphics/Bitmap;I)V".
			__args [1] = new JValue (p1);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_printBitmapWithMonoThreshold_Landroid_graphics_Bitmap_I, __args);
		}
#pragma warning restore 0169

		/// <summary>
		/// Callback delegate and method ID for printStr, which takes two Java strings.
		/// </summary>
		static Delegate cb_printStr_Ljava_lang_String_Ljava_lang_String_;
		IntPtr id_printStr_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetPrintStr_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_printStr_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_printStr_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_PrintStr_Ljava_lang_String_Ljava_lang_String_);
			return cb_printStr_Ljava_lang_String_Ljava_lang_String_;
		}

		static void n_PrintStr_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Jalrera.Dal.IPrinter __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IPrinter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// GetString copies the Java string into a managed string. DoNotTransfer leaves the
			// caller's reference untouched.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.PrintStr (p0, p1);
		}

		public unsafe void PrintStr (string p0, string p1)
		{
			if (id_printStr_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_printStr_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "printStr", "(Ljava/lang/String;Ljava/lang/String;)V");
			// Unlike wrapped objects, managed strings have no Java handle, so NewString creates
			// new Java string objects as local references owned by this method.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (native_p1);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_printStr_Ljava_lang_String_Ljava_lang_String_, __args);
			// The local references are deleted only after CallVoidMethod returns, because Java
			// reads the strings during the call; deleting them earlier would hand Java dead
			// references.
			JNIEnv.DeleteLocalRef (native_p0);
			JNIEnv.DeleteLocalRef (native_p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Callback delegate and method ID for setAlignMode, which takes a Java short.
		/// </summary>
		static Delegate cb_setAlignMode_S;
		IntPtr id_setAlignMode_S;
#pragma warning disable 0169
		static Delegate GetSetAlignMode_SHandler ()
		{
			if (cb_setAlignMode_S == null)
				cb_setAlignMode_S = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, short>) n_SetAlignMode_S);
			return cb_setAlignMode_S;
		}

		static void n_SetAlignMode_S (IntPtr jnienv, IntPtr native__this, short p0)
		{
			global::Com.Jalrera.Dal.IPrinter __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IPrinter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetAlignMode (p0);
		}

		public unsafe void SetAlignMode (short p0)
		{
			if (id_setAlignMode_S == IntPtr.Zero)
				id_setAlignMode_S = JNIEnv.GetMethodID (class_ref, "setAlignMode", "(S)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_setAlignMode_S, __args);
		}
#pragma warning restore 0169

		/// <summary>
		/// Callback delegate and method ID for setFontPath, which takes one Java string.
		/// </summary>
		static Delegate cb_setFontPath_Ljava_lang_String_;
		IntPtr id_setFontPath_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetFontPath_Ljava_lang_String_Handler ()
		{
			if (cb_setFontPath_Ljava_lang_String_ == null)
				cb_setFontPath_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetFontPath_Ljava_lang_String_);
			return cb_setFontPath_Ljava_lang_String_;
		}

		static void n_SetFontPath_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Jalrera.Dal.IPrinter __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IPrinter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetFontPath (p0);
		}

		public unsafe void SetFontPath (string p0)
		{
			if (id_setFontPath_Ljava_lang_String_ == IntPtr.Zero)
				id_setFontPath_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setFontPath", "(Ljava/lang/String;)V");
			// Handled the same way as PrintStr, with one string: the local reference is created
			// here and deleted once the call returns.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_setFontPath_Ljava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Callback delegate and method ID for setGray, which takes one int.
		/// </summary>
		static Delegate cb_setGray_I;
		IntPtr id_setGray_I;
#pragma warning disable 0169
		static Delegate GetSetGray_IHandler ()
		{
			if (cb_setGray_I == null)
				cb_setGray_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetGray_I);
			return cb_setGray_I;
		}

		static void n_SetGray_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Jalrera.Dal.IPrinter __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IPrinter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetGray (p0);
		}

		public unsafe void SetGray (int p0)
		{
			if (id_setGray_I == IntPtr.Zero)
				id_setGray_I = JNIEnv.GetMethodID (class_ref, "setGray", "(I)V");
			JValue* __args = stackalloc JValue [1];
			// One JValue carries the int for "(I)V".
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_setGray_I, __args);
		}
#pragma warning restore 0169

		/// <summary>
		/// Callback delegate and method ID for setPrinterSize. Unlike the other setters here, this
		/// method returns a value.
		/// </summary>
		static Delegate cb_setPrinterSize_I;
		IntPtr id_setPrinterSize_I;
#pragma warning disable 0169
		static Delegate GetSetPrinterSize_IHandler ()
		{
			if (cb_setPrinterSize_I == null)
				cb_setPrinterSize_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, bool>) n_SetPrinterSize_I);
			return cb_setPrinterSize_I;
		}

		static bool n_SetPrinterSize_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Jalrera.Dal.IPrinter __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IPrinter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.SetPrinterSize (p0);
		}

		public unsafe bool SetPrinterSize (int p0)
		{
			if (id_setPrinterSize_I == IntPtr.Zero)
				id_setPrinterSize_I = JNIEnv.GetMethodID (class_ref, "setPrinterSize", "(I)Z");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// The boolean from Java is returned directly; CallBooleanMethod matches the Z return
			// letter.
			return JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_setPrinterSize_I, __args);
		}
#pragma warning restore 0169

		/// <summary>
		/// Callback delegate and method ID for spaceSet, which takes two Java bytes.
		/// </summary>
		static Delegate cb_spaceSet_BB;
		IntPtr id_spaceSet_BB;
#pragma warning disable 0169
		static Delegate GetSpaceSet_BBHandler ()
		{
			if (cb_spaceSet_BB == null)
				cb_spaceSet_BB = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, sbyte, sbyte>) n_SpaceSet_BB);
			return cb_spaceSet_BB;
		}

		static void n_SpaceSet_BB (IntPtr jnienv, IntPtr native__this, sbyte p0, sbyte p1)
		{
			global::Com.Jalrera.Dal.IPrinter __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IPrinter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SpaceSet (p0, p1);
		}

		/// <summary>
		/// B in "(BB)V" is a Java byte, which is signed. sbyte matches it, so each value runs from
		/// -128 to 127; a value such as 200 cannot be passed.
		/// </summary>
		public unsafe void SpaceSet (sbyte p0, sbyte p1)
		{
			if (id_spaceSet_BB == IntPtr.Zero)
				id_spaceSet_BB = JNIEnv.GetMethodID (class_ref, "spaceSet", "(BB)V");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_spaceSet_BB, __args);
		}
#pragma warning restore 0169

		/// <summary>
		/// Callback delegate and method ID for start, which returns a Java int.
		/// </summary>
		static Delegate cb_start;
		IntPtr id_start;
#pragma warning disable 0169
		static Delegate GetStartHandler ()
		{
			if (cb_start == null)
				cb_start = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_Start);
			return cb_start;
		}

		static int n_Start (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalrera.Dal.IPrinter __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IPrinter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Start ();
		}

		/// <summary>
		/// Start returns a Java int through "()I", like the getters above, but it is a method
		/// rather than a property.
		/// </summary>
		public unsafe int Start ()
		{
			if (id_start == IntPtr.Zero)
				id_start = JNIEnv.GetMethodID (class_ref, "start", "()I");
			return JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_start);
		}
#pragma warning restore 0169

		/// <summary>
		/// Callback delegate and method ID for step, which takes one int and returns nothing.
		/// </summary>
		static Delegate cb_step_I;
		IntPtr id_step_I;
#pragma warning disable 0169
		static Delegate GetStep_IHandler ()
		{
			if (cb_step_I == null)
				cb_step_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_Step_I);
			return cb_step_I;
		}

		static void n_Step_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Jalrera.Dal.IPrinter __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IPrinter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Step (p0);
		}

		public unsafe void Step (int p0)
		{
			if (id_step_I == IntPtr.Zero)
				id_step_I = JNIEnv.GetMethodID (class_ref, "step", "(I)V");
			JValue* __args = stackalloc JValue [1];
			// Same one-int block as LeftIndent, sent with "(I)V" to the step method.
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_step_I, __args);
		}
#pragma warning restore 0169
	}
}

#pragma warning restore 1591
