/*
 * Wraps the Java class com/jalrera/dal/entity/PiccCardInfo so .NET code can read and write its two
 * signed-byte properties and its two byte-array values, and can construct it. Managed calls go
 * through the shared _members table, which finds each Java method by a "name.signature" string and
 * invokes it on this object's handle. Calls from Java into a managed subclass go the other way:
 * they enter the static n_ callbacks, whose delegates are built lazily by the Get...Handler
 * methods named in each Register attribute. Byte arrays cross the boundary as separate Java and
 * managed arrays, so contents are copied back after each call.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Jalrera.Dal.Entity {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='PiccCardInfo']"
	[Register ("com/jalrera/dal/entity/PiccCardInfo", DoNotGenerateAcw=true)]
	public class PiccCardInfo : global::Java.Lang.Object {
		/// <summary>
		/// Every property, method and constructor below resolves its Java member through this
		/// table, so the class path string must match the Java class exactly.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/jalrera/dal/entity/PiccCardInfo", typeof (PiccCardInfo));

		/// <summary>
		/// The `new` modifier hides the inherited member of the same name and returns the JNI class
		/// handle held by _members.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "XA API should not be linked, however it might come from transient assemblies.")]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Gives the base Java.Lang.Object the same member table, so inherited calls resolve
			// against this Java class.
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "XA API should not be linked, however it might come from transient assemblies.")]
		protected override IntPtr ThresholdClass {
			// Reports this binding's Java class handle to the base class, taken from the same peer
			// type as class_ref.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "XA API should not be linked, however it might come from transient assemblies.")]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java reference without creating a new Java object; transfer states
		/// whether this wrapper takes ownership of that handle.
		/// </summary>
		protected PiccCardInfo (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Holds the delegate once it is created, so later registrations get the same instance and
		/// the static field keeps it reachable.
		/// </summary>
		static Delegate? cb_getCID;
#pragma warning disable 0169
		static Delegate GetGetCIDHandler ()
		{
			// The delegate is created on first request only; there is no lock around this check.
			if (cb_getCID == null) {
				cb_getCID = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_B) n_GetCID);
			}
			return cb_getCID;
		}

		static sbyte n_GetCID (nint jnienv, nint native__this)
		{
			// DoNotTransfer looks up the managed peer without taking ownership of the caller's
			// reference, which the Java caller still owns.
			Com.Jalrera.Dal.Entity.PiccCardInfo __this = global::Java.Lang.Object.GetObject<Com.Jalrera.Dal.Entity.PiccCardInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Reads the virtual CID property, so Java sees the value from a managed override when
			// one exists.
			return __this.CID;
		}
#pragma warning restore 0169

		static Delegate? cb_setCID_B;
#pragma warning disable 0169
		static Delegate GetSetCID_BHandler ()
		{
			if (cb_setCID_B == null) {
				cb_setCID_B = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPB_V) n_SetCID_B);
			}
			return cb_setCID_B;
		}

		static void n_SetCID_B (nint jnienv, nint native__this, sbyte cID)
		{
			Com.Jalrera.Dal.Entity.PiccCardInfo __this = global::Java.Lang.Object.GetObject<Com.Jalrera.Dal.Entity.PiccCardInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.CID = cID;
		}
#pragma warning restore 0169

		/// <summary>
		/// A Java byte and a C# sbyte both span -128 to 127, so values pass through unchanged; for
		/// example, a Java byte of -1 arrives as -1, not 255.
		/// </summary>
		public virtual unsafe sbyte CID {
			[Register ("getCID", "()B", "GetGetCIDHandler")]
			get {
				const string __id = "getCID.()B";
				var __rm = _members.InstanceMethods.InvokeVirtualSByteMethod (__id, this, null);
				return __rm;
			}

			[Register ("setCID", "(B)V", "GetSetCID_BHandler")]
			set {
				const string __id = "setCID.(B)V";
				// A one-slot argument buffer on the stack holds the value for the JNI call and
				// lasts only for this setter.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		static Delegate? cb_getCardType;
#pragma warning disable 0169
		static Delegate GetGetCardTypeHandler ()
		{
			if (cb_getCardType == null) {
				cb_getCardType = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_B) n_GetCardType);
			}
			return cb_getCardType;
		}

		static sbyte n_GetCardType (nint jnienv, nint native__this)
		{
			Com.Jalrera.Dal.Entity.PiccCardInfo __this = global::Java.Lang.Object.GetObject<Com.Jalrera.Dal.Entity.PiccCardInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Same path as n_GetCID: Java's getCardType reaches the virtual managed CardType
			// property.
			return __this.CardType;
		}
#pragma warning restore 0169

		static Delegate? cb_setCardType_B;
#pragma warning disable 0169
		static Delegate GetSetCardType_BHandler ()
		{
			if (cb_setCardType_B == null) {
				cb_setCardType_B = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPB_V) n_SetCardType_B);
			}
			return cb_setCardType_B;
		}

		static void n_SetCardType_B (nint jnienv, nint native__this, sbyte cardType)
		{
			Com.Jalrera.Dal.Entity.PiccCardInfo __this = global::Java.Lang.Object.GetObject<Com.Jalrera.Dal.Entity.PiccCardInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.CardType = cardType;
		}
#pragma warning restore 0169

		/// <summary>
		/// Same pattern as CID, bound to getCardType/setCardType with the same signed-byte range.
		/// </summary>
		public virtual unsafe sbyte CardType {
			[Register ("getCardType", "()B", "GetGetCardTypeHandler")]
			get {
				const string __id = "getCardType.()B";
				var __rm = _members.InstanceMethods.InvokeVirtualSByteMethod (__id, this, null);
				return __rm;
			}

			[Register ("setCardType", "(B)V", "GetSetCardType_BHandler")]
			set {
				const string __id = "setCardType.(B)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		static Delegate? cb_getOther;
#pragma warning disable 0169
		static Delegate GetGetOtherHandler ()
		{
			if (cb_getOther == null) {
				cb_getOther = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetOther);
			}
			return cb_getOther;
		}

		static IntPtr n_GetOther (nint jnienv, nint native__this)
		{
			Com.Jalrera.Dal.Entity.PiccCardInfo __this = global::Java.Lang.Object.GetObject<Com.Jalrera.Dal.Entity.PiccCardInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Converts the managed array returned by GetOther into a Java array and returns that
			// array's handle to the Java caller.
			return JNIEnv.NewArray (__this.GetOther ());
		}
#pragma warning restore 0169

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Calling target 'getOther' might have been removed.")]
		[Register ("getOther", "()[B", "GetGetOtherHandler")]
		public virtual unsafe byte[] GetOther ()
		{
			const string __id = "getOther.()[B";
			// The Java method is called with signature ()[B and returns an object reference to a
			// Java byte array.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// GetArray builds a managed byte[] from the Java array, and TransferLocalRef releases
			// the local reference once it has been read.
			return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

		static Delegate? cb_getSerialInfo;
#pragma warning disable 0169
		static Delegate GetGetSerialInfoHandler ()
		{
			if (cb_getSerialInfo == null) {
				cb_getSerialInfo = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSerialInfo);
			}
			return cb_getSerialInfo;
		}

		static IntPtr n_GetSerialInfo (nint jnienv, nint native__this)
		{
			Com.Jalrera.Dal.Entity.PiccCardInfo __this = global::Java.Lang.Object.GetObject<Com.Jalrera.Dal.Entity.PiccCardInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewArray (__this.GetSerialInfo ());
		}
#pragma warning restore 0169

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Calling target 'getSerialInfo' might have been removed.")]
		[Register ("getSerialInfo", "()[B", "GetGetSerialInfoHandler")]
		public virtual unsafe byte[] GetSerialInfo ()
		{
			const string __id = "getSerialInfo.()[B";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// Same conversion as GetOther: the Java array is read into a managed byte[] and its
			// local reference is released.
			return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

		static Delegate? cb_setOther_arrayB;
#pragma warning disable 0169
		static Delegate GetSetOther_arrayBHandler ()
		{
			if (cb_setOther_arrayB == null) {
				cb_setOther_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetOther_arrayB);
			}
			return cb_setOther_arrayB;
		}

		static void n_SetOther_arrayB (nint jnienv, nint native__this, nint native_other)
		{
			Com.Jalrera.Dal.Entity.PiccCardInfo __this = global::Java.Lang.Object.GetObject<Com.Jalrera.Dal.Entity.PiccCardInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Builds a managed byte[] from the incoming Java array; DoNotTransfer leaves that
			// reference with the Java caller.
			var other = (byte[]?) JNIEnv.GetArray (native_other, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.SetOther (other!);
			// Copies the managed contents back to the Java array, so changes made by an override
			// are seen by the Java caller; for example, if the override sets other[0] = 5, the
			// Java array also holds 5 afterwards.
			if (other != null)
				JNIEnv.CopyArray (other, native_other);
		}
#pragma warning restore 0169

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Calling target 'setOther' might have been removed.")]
		[Register ("setOther", "([B)V", "GetSetOther_arrayBHandler")]
		public virtual unsafe void SetOther (byte[]? other)
		{
			const string __id = "setOther.([B)V";
			// Creates a Java array from the managed bytes, and this local reference is what Java
			// receives.
			IntPtr native_other = JNIEnv.NewArray (other);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_other);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				if (other != null) {
					// Copies the Java array back into the caller's managed array, so changes Java
					// made to its contents reach the caller, and then deletes the local reference;
					// both steps are skipped when other is null.
					JNIEnv.CopyArray (native_other, other);
					JNIEnv.DeleteLocalRef (native_other);
				}
				// Keeps the managed array reachable until the native call and the copy-back have
				// finished.
				GC.KeepAlive (other);
			}
		}

		static Delegate? cb_setSerialInfo_arrayB;
#pragma warning disable 0169
		static Delegate GetSetSerialInfo_arrayBHandler ()
		{
			if (cb_setSerialInfo_arrayB == null) {
				cb_setSerialInfo_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetSerialInfo_arrayB);
			}
			return cb_setSerialInfo_arrayB;
		}

		static void n_SetSerialInfo_arrayB (nint jnienv, nint native__this, nint native_serialInfo)
		{
			Com.Jalrera.Dal.Entity.PiccCardInfo __this = global::Java.Lang.Object.GetObject<Com.Jalrera.Dal.Entity.PiccCardInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Same round trip as n_SetOther_arrayB: Java array to managed array, then the override
			// runs, then the managed contents are copied back.
			var serialInfo = (byte[]?) JNIEnv.GetArray (native_serialInfo, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.SetSerialInfo (serialInfo!);
			if (serialInfo != null)
				JNIEnv.CopyArray (serialInfo, native_serialInfo);
		}
#pragma warning restore 0169

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Calling target 'setSerialInfo' might have been removed.")]
		[Register ("setSerialInfo", "([B)V", "GetSetSerialInfo_arrayBHandler")]
		public virtual unsafe void SetSerialInfo (byte[]? serialInfo)
		{
			const string __id = "setSerialInfo.([B)V";
			// Follows SetOther: the bytes are passed to Java as a Java array, then copied back and
			// the local reference released in the finally block.
			IntPtr native_serialInfo = JNIEnv.NewArray (serialInfo);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_serialInfo);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				if (serialInfo != null) {
					JNIEnv.CopyArray (native_serialInfo, serialInfo);
					JNIEnv.DeleteLocalRef (native_serialInfo);
				}
				GC.KeepAlive (serialInfo);
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Calling target constructor '.ctor()' might have been removed.")]
		[Register (".ctor", "()V", "")]
		public unsafe PiccCardInfo () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			JniObjectReference reference;
			const string __id = "()V";

			// Uses the runtime type rather than PiccCardInfo, so a managed subclass is created as
			// its own Java peer; this starts creation and returns a local reference.
			reference = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
			// The handle must be set before FinishCreateInstance, which takes this object as its
			// target; TransferLocalRef lets the wrapper take over the local reference.
			SetHandle (reference.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		/// <summary>
		/// The signature (B[BB[B)V fixes the argument order as card type, serial info, cid, other,
		/// and the argument slots below must follow it.
		/// </summary>
		[Register (".ctor", "(B[BB[B)V", "")]
		public unsafe PiccCardInfo (sbyte cardType, byte[] serialInfo, sbyte cid, byte[] other) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			JniObjectReference reference;
			// Both Java arrays are created before the try block, so the finally block can copy
			// them back and free them whether construction succeeds or throws.
			IntPtr native_serialInfo = JNIEnv.NewArray (serialInfo);
			IntPtr native_other = JNIEnv.NewArray (other);
			try {
				const string __id = "(B[BB[B)V";

				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (cardType);
				__args [1] = new JniArgumentValue (native_serialInfo);
				__args [2] = new JniArgumentValue (cid);
				__args [3] = new JniArgumentValue (native_other);
				reference = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				SetHandle (reference.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// Each array is copied back and its local reference deleted only when its managed
				// array is non-null.
				if (serialInfo != null) {
					JNIEnv.CopyArray (native_serialInfo, serialInfo);
					JNIEnv.DeleteLocalRef (native_serialInfo);
				}

				if (other != null) {
					JNIEnv.CopyArray (native_other, other);
					JNIEnv.DeleteLocalRef (native_other);
				}

				// Keeps both managed arrays reachable until construction and the copy-back have
				// finished.
				GC.KeepAlive (serialInfo);
				GC.KeepAlive (other);
			}
		}
	}
}
