/*
 * Exposes two Java classes as .NET binding wrappers. Every static member follows the same path: it
 * packs its arguments into JniArgumentValue slots, calls the Java static method named by an id
 * string through that class's shared _members table, and converts the JNI result into a .NET bool,
 * double, long, string or wrapper object. Java references that come back are adopted with
 * TransferLocalRef, so the conversion step owns and releases them. References created only to pass
 * an argument are released in finally blocks, so they are freed even when the Java call throws.
 * The public constructors instead create a new Java instance and attach its handle to the managed
 * object.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace System.Runtime.Versioning {
	/// <summary>
	/// Internal helper attribute that enables compiler to suppress diagnostic warnings related to the use of platform-specific APIs
	/// as the attribute is used in bindings of platform-specific libraries.
	/// </summary>
	[global::System.Diagnostics.ConditionalAttribute("NEVER")]
	[global::System.AttributeUsageAttribute((global::System.AttributeTargets)2047, AllowMultiple = true, Inherited = false)]
	sealed internal class SupportedOSPlatformAttribute : global::System.Attribute {
		/// <summary>
		/// The platformName argument is accepted but not stored. Because of the Conditional
		/// attribute, uses of this attribute are dropped at compile time unless the NEVER symbol is
		/// defined.
		/// </summary>
		public SupportedOSPlatformAttribute (string platformName)
		{
		}
	}
}

namespace Com.Imin.Library {
	/// <summary>
	/// The Register name must match the Java class path given to _members at the end of the class,
	/// because both identify the same Java class.
	/// </summary>
	[global::Android.Runtime.Register ("com/imin/library/IminSDKManager", DoNotGenerateAcw=true)]
	public class IminSDKManager : global::Java.Lang.Object {
		/// <summary>
		/// Hides the base class_ref and returns the JNI class handle resolved by _members for this
		/// binding's Java class.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Gives the Java.Lang.Object base access to this class's own member table, so inherited
		/// calls resolve against this Java class and not the base one.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
		}
		/// <summary>
		/// Reports the managed peer type from _members; together with ThresholdClass it tells the
		/// base which class this binding level belongs to.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
		}
		
		/// <summary>
		/// Wraps an existing Java reference; transfer tells the base whether this object takes
		/// ownership of that reference or only borrows it.
		/// </summary>
		protected IminSDKManager (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe IminSDKManager () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a Java peer is already attached by the time this body runs, the object already
			// has its Java side and no second instance is created.
			if (Handle != IntPtr.Zero)
				return;

			global::Java.Interop.JniObjectReference o;
			// The "()V" signature selects the Java no-argument constructor; passing GetType()
			// rather than a fixed type lets a derived managed class be taken into account.
			o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			// Hands ownership of the new local reference to this object. It must come before
			// FinishCreateInstance, which receives this and works through its handle.
			SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}
		
		[global::Android.Runtime.Register ("connectLightDevice", "(Landroid/content/Context;)Z", "")]
		public static unsafe bool ConnectLightDevice (global::Android.Content.Context? p0)
		{
			// The id is the Java method name, a dot, then its JNI descriptor;
			// "(Landroid/content/Context;)Z" means one Context parameter and a boolean result. It
			// must match the Register attribute exactly or the method lookup fails.
			const string __id = "connectLightDevice.(Landroid/content/Context;)Z";
			try {
				var __args = stackalloc JniArgumentValue [1];
				// A null Context is sent as IntPtr.Zero, which Java receives as null. Any non-null
				// Context is cast to Java.Lang.Object so its JNI handle can be read.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				var __rm = _members.StaticMethods.InvokeBooleanMethod (__id, __args);
				return __rm;
			} finally {
				// Keeps p0 reachable until the Java call has returned; otherwise the collector
				// could finalize it and release the handle while Java is still using it.
				GC.KeepAlive (p0);
			}
		}
		
		[global::Android.Runtime.Register ("disconnectLightDevice", "(Landroid/content/Context;)V", "")]
		public static unsafe void DisconnectLightDevice (global::Android.Content.Context? p0)
		{
			const string __id = "disconnectLightDevice.(Landroid/content/Context;)V";
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}
		
		[global::Android.Runtime.Register ("getLightDevice", "(Landroid/content/Context;)Landroid/hardware/usb/UsbDevice;", "")]
		public static unsafe global::Android.Hardware.Usb.UsbDevice? GetLightDevice (global::Android.Content.Context? p0)
		{
			const string __id = "getLightDevice.(Landroid/content/Context;)Landroid/hardware/usb/UsbDevice;";
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// TransferLocalRef hands the returned local reference to GetObject, which wraps it
				// as a UsbDevice. A zero handle, meaning Java returned null, yields null.
				return global::Java.Lang.Object.GetObject<global::Android.Hardware.Usb.UsbDevice> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (p0);
			}
		}
		
		[global::Android.Runtime.Register ("isCashBoxOpen", "(Landroid/content/Context;)Z", "")]
		public static unsafe bool IsCashBoxOpen (global::Android.Content.Context? p0)
		{
			const string __id = "isCashBoxOpen.(Landroid/content/Context;)Z";
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				var __rm = _members.StaticMethods.InvokeBooleanMethod (__id, __args);
				return __rm;
			} finally {
				GC.KeepAlive (p0);
			}
		}
		
		[global::Android.Runtime.Register ("opencashBox", "()V", "")]
		public static unsafe void OpencashBox ()
		{
			const string __id = "opencashBox.()V";
			try {
				// This overload passes no arguments, so null is given for the argument list and
				// there is no object to keep alive in the finally block.
				_members.StaticMethods.InvokeVoidMethod (__id, null);
			} finally {
			}
		}
		
		[global::Android.Runtime.Register ("opencashBox", "(Landroid/content/Context;)V", "")]
		public static unsafe void OpencashBox (global::Android.Content.Context? p0)
		{
			const string __id = "opencashBox.(Landroid/content/Context;)V";
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}
		
		[global::Android.Runtime.Register ("turnOffLight", "(Landroid/content/Context;)V", "")]
		public static unsafe void TurnOffLight (global::Android.Content.Context? p0)
		{
			const string __id = "turnOffLight.(Landroid/content/Context;)V";
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}
		
		[global::Android.Runtime.Register ("turnOnGreenLight", "(Landroid/content/Context;)V", "")]
		public static unsafe void TurnOnGreenLight (global::Android.Content.Context? p0)
		{
			const string __id = "turnOnGreenLight.(Landroid/content/Context;)V";
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}
		
		[global::Android.Runtime.Register ("turnOnRedLight", "(Landroid/content/Context;)V", "")]
		public static unsafe void TurnOnRedLight (global::Android.Content.Context? p0)
		{
			const string __id = "turnOnRedLight.(Landroid/content/Context;)V";
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}
		
		/// <summary>
		/// Built once at type initialization and shared by every member of the class; it caches the
		/// Java class and method lookups that the id strings select.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/imin/library/IminSDKManager", typeof (IminSDKManager));
	}
}

namespace Com.Imin.Library {
	/// <summary>
	/// Same wrapper pattern as IminSDKManager, but most members are static property getters that
	/// call parameterless Java methods and so need no argument cleanup.
	/// </summary>
	[global::Android.Runtime.Register ("com/imin/library/SystemPropManager", DoNotGenerateAcw=true)]
	public class SystemPropManager : global::Java.Lang.Object {
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
		}
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
		}
		
		protected SystemPropManager (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe SystemPropManager () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			global::Java.Interop.JniObjectReference o;
			o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}
		
		public static unsafe string? Brand {
			[global::Android.Runtime.Register ("getBrand", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getBrand.()Ljava/lang/String;";
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// Converts the returned Java String to a .NET string and, through
				// TransferLocalRef, releases the local reference; a null Java result comes back as
				// null. Cup, Model, Plaform, Sn, CpuMaxFreq and DualscreenProp follow the same
				// steps.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		
		public static unsafe string? CpuMaxFreq {
			[global::Android.Runtime.Register ("getCpuMaxFreq", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getCpuMaxFreq.()Ljava/lang/String;";
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		
		public static unsafe string? Cup {
			[global::Android.Runtime.Register ("getCup", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getCup.()Ljava/lang/String;";
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		
		public static unsafe string? DualscreenProp {
			[global::Android.Runtime.Register ("getDualscreenProp", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getDualscreenProp.()Ljava/lang/String;";
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		
		public static unsafe bool IsSupperCashBox {
			[global::Android.Runtime.Register ("isSupperCashBox", "()Z", "")]
			get {
				const string __id = "isSupperCashBox.()Z";
				// A boolean result is a JNI primitive, so no reference has to be converted or
				// released.
				return _members.StaticMethods.InvokeBooleanMethod (__id, null);
			}
		}
		
		public static unsafe bool IsSupperSecondTouch {
			[global::Android.Runtime.Register ("isSupperSecondTouch", "()Z", "")]
			get {
				const string __id = "isSupperSecondTouch.()Z";
				return _members.StaticMethods.InvokeBooleanMethod (__id, null);
			}
		}
		
		public static unsafe bool IsSupperSweep {
			[global::Android.Runtime.Register ("isSupperSweep", "()Z", "")]
			get {
				const string __id = "isSupperSweep.()Z";
				return _members.StaticMethods.InvokeBooleanMethod (__id, null);
			}
		}
		
		public static unsafe bool IsUseImimPrintLibs {
			[global::Android.Runtime.Register ("isUseImimPrintLibs", "()Z", "")]
			get {
				const string __id = "isUseImimPrintLibs.()Z";
				return _members.StaticMethods.InvokeBooleanMethod (__id, null);
			}
		}
		
		public static unsafe string? Model {
			[global::Android.Runtime.Register ("getModel", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getModel.()Ljava/lang/String;";
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		
		public static unsafe string? Plaform {
			[global::Android.Runtime.Register ("getPlaform", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getPlaform.()Ljava/lang/String;";
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		
		public static unsafe double ScreenSize {
			[global::Android.Runtime.Register ("getScreenSize", "()D", "")]
			get {
				const string __id = "getScreenSize.()D";
				// Returns the Java double result directly, with no conversion step.
				return _members.StaticMethods.InvokeDoubleMethod (__id, null);
			}
		}
		
		public static unsafe string? Sn {
			[global::Android.Runtime.Register ("getSn", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getSn.()Ljava/lang/String;";
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		
		[global::Android.Runtime.Register ("fakeStorageSize", "(J)J", "")]
		public static unsafe long FakeStorageSize (long p0)
		{
			const string __id = "fakeStorageSize.(J)J";
			
			// The long goes into the argument slot as a JNI 64-bit primitive, so no reference is
			// created and no try/finally is needed; the result comes back through
			// InvokeInt64Method.
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			var __rm = _members.StaticMethods.InvokeInt64Method (__id, __args);
			return __rm;
		}
		
		[global::Android.Runtime.Register ("getSystemProperties", "(Ljava/lang/String;)Ljava/lang/String;", "")]
		public static unsafe string? GetSystemProperties (string? p0)
		{
			const string __id = "getSystemProperties.(Ljava/lang/String;)Ljava/lang/String;";
			// Creates a Java String local reference from p0. It is created before the try so the
			// finally block always has a value to delete.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Deletes the argument's local reference even if the call throws, so repeated
				// calls do not accumulate local references on the current JNI frame.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}
		
		/// <summary>
		/// The Java class path here must match the class's Register attribute; all getters and
		/// methods above resolve their ids through this table.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/imin/library/SystemPropManager", typeof (SystemPropManager));
	}
}
