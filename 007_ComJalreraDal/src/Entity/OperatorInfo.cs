/*
 * Wraps a Java object that holds three string values and a State enum value, so managed code can
 * build it and read or replace each value through JNI calls to the Java getters and setters. Each
 * managed getter or setter converts its arguments to JNI references, invokes the Java method
 * through the shared _members table, and frees the references it created. The reverse path runs
 * from Java through a lazily cached delegate per method into a static n_ callback. That callback
 * finds the managed peer and calls the virtual managed method, so a managed subclass can override
 * what Java sees. The nested State class exposes four constants of the Java enum, plus valueOf and
 * values.
 */
using System;

using Android.Runtime;
using Java.Interop;

namespace Com.Jalrera.Dal.Entity {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='OperatorInfo']"
	[global::Android.Runtime.Register ("com/jalrera/dal/entity/OperatorInfo", DoNotGenerateAcw=true)]
	public class OperatorInfo : global::Java.Lang.Object {
		/// <summary>
		/// Per-class JNI table keyed by the Java class name; every constructor, getter and setter
		/// here resolves its method through it by signature string, so those strings must match the
		/// Java declarations exactly or the method cannot be found when first called.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/jalrera/dal/entity/OperatorInfo", typeof (global::Com.Jalrera.Dal.Entity.OperatorInfo));
		/// <summary>
		/// Hides the base class_ref so code in this assembly gets the JNI class handle of this Java
		/// class rather than that of java.lang.Object.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification="_members.JniPeerTypes are preserved via other means")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Returning this class's table lets the base Java.Lang.Object code resolve calls
			// against this Java class instead of its own.
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when an existing Java instance is wrapped; transfer states whether this peer takes
		/// over, and later releases, the reference passed in.
		/// </summary>
		protected OperatorInfo (global::System.IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='OperatorInfo']/constructor[@name='OperatorInfo' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe OperatorInfo () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle set earlier in construction means the Java instance already exists, and
			// creating another here would leave two Java objects behind one peer.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// StartCreateInstance allocates the Java object for the runtime type, SetHandle binds
			// it and takes ownership of the returned local reference, then FinishCreateInstance
			// runs the no-argument Java constructor; the constructor call needs the handle, so
			// this order must hold.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='OperatorInfo']/constructor[@name='OperatorInfo' and count(parameter)=4]"
		[Register (".ctor", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Lcom/jalrera/dal/entity/OperatorInfo$State;)V", "")]
		public unsafe OperatorInfo (string? mOperatorAlphaLong, string? mOperatorAlphaShort, string? mOperatorNumeric, global::Com.Jalrera.Dal.Entity.OperatorInfo.State? mState) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Same early exit as the parameterless constructor, which also skips the string
			// conversions below.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// Each managed string becomes a new Java string local reference before the try, and
			// all three are deleted in the finally block whether creation succeeds or throws.
			IntPtr native_mOperatorAlphaLong = global::Android.Runtime.JNIEnv.NewString (mOperatorAlphaLong);
			IntPtr native_mOperatorAlphaShort = global::Android.Runtime.JNIEnv.NewString (mOperatorAlphaShort);
			IntPtr native_mOperatorNumeric = global::Android.Runtime.JNIEnv.NewString (mOperatorNumeric);
			try {
				// The four-slot buffer lives on the stack and is valid only during this call; slot
				// order must match the JNI signature: three strings, then the State.
				Java.Interop.JniArgumentValue* __args = stackalloc Java.Interop.JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native_mOperatorAlphaLong);
				__args [1] = new JniArgumentValue (native_mOperatorAlphaShort);
				__args [2] = new JniArgumentValue (native_mOperatorNumeric);
				// A null State is passed as a zero handle, which Java receives as null.
				__args [3] = new JniArgumentValue ((mState == null) ? IntPtr.Zero : ((global::Java.Lang.Object) mState).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Lcom/jalrera/dal/entity/OperatorInfo$State;)V", this.GetType (), __args);
				// SetHandle takes over the local reference for the new object before
				// FinishCreateInstance runs the four-argument Java constructor with the same
				// buffer.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Lcom/jalrera/dal/entity/OperatorInfo$State;)V", this, __args);
			} finally {
				// Only the string references are deleted here; the State handle belongs to its
				// managed peer and is left alone.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_mOperatorAlphaLong);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_mOperatorAlphaShort);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_mOperatorNumeric);
				// Keeps the State peer reachable until the JNI calls are done, so its handle
				// cannot be released while Java is still reading slot 3.
				global::System.GC.KeepAlive (mState);
			}
		}

		/// <summary>
		/// Delegate for the Java-to-managed getter path; it is created on the first handler request
		/// and reused after that.
		/// </summary>
		static Delegate? cb_getmOperatorAlphaLong;
#pragma warning disable 0169
		/// <summary>
		/// Named by the third argument of the Register attribute on GetmOperatorAlphaLong, so it is
		/// reached only through that string and nothing in the code calls it directly.
		/// </summary>
		static Delegate GetGetmOperatorAlphaLongHandler ()
		{
			if (cb_getmOperatorAlphaLong == null)
				cb_getmOperatorAlphaLong = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetmOperatorAlphaLong);
			return cb_getmOperatorAlphaLong;
		}

		static IntPtr n_GetmOperatorAlphaLong (IntPtr jnienv, IntPtr native__this)
		{
			// Runs when Java calls getmOperatorAlphaLong on an object backed by a managed
			// subclass: it finds the peer without taking ownership of the Java reference, calls
			// the virtual managed getter and returns the result as a new Java string.
			return JNIEnv.NewString (global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.OperatorInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).GetmOperatorAlphaLong ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='OperatorInfo']/method[@name='getmOperatorAlphaLong' and count(parameter)=0]"
		[Register ("getmOperatorAlphaLong", "()Ljava/lang/String;", "GetGetmOperatorAlphaLongHandler")]
		public virtual unsafe string? GetmOperatorAlphaLong ()
		{
			// The id joins the Java method name and its JNI signature with a dot; _members
			// resolves the method from it.
			const string __id = "getmOperatorAlphaLong.()Ljava/lang/String;";
			try {
				// The call is virtual on the Java side, so an override in a Java subclass is
				// honoured.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef makes GetString release the returned local reference after
				// copying its text into a managed string.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Lazily built delegate for Java calls to getmOperatorAlphaShort, following the same
		/// pattern as the long-name getter above.
		/// </summary>
		static Delegate? cb_getmOperatorAlphaShort;
#pragma warning disable 0169
		static Delegate GetGetmOperatorAlphaShortHandler ()
		{
			if (cb_getmOperatorAlphaShort == null)
				cb_getmOperatorAlphaShort = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetmOperatorAlphaShort);
			return cb_getmOperatorAlphaShort;
		}

		static IntPtr n_GetmOperatorAlphaShort (IntPtr jnienv, IntPtr native__this)
		{
			// Calls the virtual managed getter and hands Java a new string reference as the return
			// value.
			return JNIEnv.NewString (global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.OperatorInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).GetmOperatorAlphaShort ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='OperatorInfo']/method[@name='getmOperatorAlphaShort' and count(parameter)=0]"
		[Register ("getmOperatorAlphaShort", "()Ljava/lang/String;", "GetGetmOperatorAlphaShortHandler")]
		public virtual unsafe string? GetmOperatorAlphaShort ()
		{
			const string __id = "getmOperatorAlphaShort.()Ljava/lang/String;";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Delegate slot for Java calls to getmOperatorNumeric, filled by the handler below on
		/// first request.
		/// </summary>
		static Delegate? cb_getmOperatorNumeric;
#pragma warning disable 0169
		static Delegate GetGetmOperatorNumericHandler ()
		{
			if (cb_getmOperatorNumeric == null)
				cb_getmOperatorNumeric = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetmOperatorNumeric);
			return cb_getmOperatorNumeric;
		}

		static IntPtr n_GetmOperatorNumeric (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.NewString (global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.OperatorInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).GetmOperatorNumeric ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='OperatorInfo']/method[@name='getmOperatorNumeric' and count(parameter)=0]"
		[Register ("getmOperatorNumeric", "()Ljava/lang/String;", "GetGetmOperatorNumericHandler")]
		public virtual unsafe string? GetmOperatorNumeric ()
		{
			const string __id = "getmOperatorNumeric.()Ljava/lang/String;";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// The numeric value comes back as a Java string, not a number, and is returned to
				// the caller unparsed.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Delegate slot for Java calls to getmState; it uses the same marshal type as the string
		/// getters because a State also comes back as an object reference.
		/// </summary>
		static Delegate? cb_getmState;
#pragma warning disable 0169
		static Delegate GetGetmStateHandler ()
		{
			if (cb_getmState == null)
				cb_getmState = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetmState);
			return cb_getmState;
		}

		static IntPtr n_GetmState (IntPtr jnienv, IntPtr native__this)
		{
			// Unlike the string getters, the State result is an existing Java object, so
			// ToLocalJniHandle returns a new local reference to it instead of building a string.
			return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.OperatorInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).GetmState ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='OperatorInfo']/method[@name='getmState' and count(parameter)=0]"
		[Register ("getmState", "()Lcom/jalrera/dal/entity/OperatorInfo$State;", "GetGetmStateHandler")]
		public virtual unsafe global::Com.Jalrera.Dal.Entity.OperatorInfo.State? GetmState ()
		{
			// The JNI return type names the nested enum with $, the Java binary name of
			// OperatorInfo.State.
			const string __id = "getmState.()Lcom/jalrera/dal/entity/OperatorInfo$State;";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// GetObject maps the Java constant to its managed State peer and releases the
				// local reference.
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.OperatorInfo.State> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Delegate slot for Java calls to setmOperatorAlphaLong, filled by the handler below on
		/// first request.
		/// </summary>
		static Delegate? cb_setmOperatorAlphaLong_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetmOperatorAlphaLong_Ljava_lang_String_Handler ()
		{
			if (cb_setmOperatorAlphaLong_Ljava_lang_String_ == null)
				cb_setmOperatorAlphaLong_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetmOperatorAlphaLong_Ljava_lang_String_);
			return cb_setmOperatorAlphaLong_Ljava_lang_String_;
		}

		static void n_SetmOperatorAlphaLong_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_mOperatorAlphaLong)
		{
			// The peer and the incoming string are both read with DoNotTransfer because those
			// references belong to the Java caller and are not released here.
			global::Com.Jalrera.Dal.Entity.OperatorInfo __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.OperatorInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string? mOperatorAlphaLong = JNIEnv.GetString (native_mOperatorAlphaLong, JniHandleOwnership.DoNotTransfer);
			// Dispatches to the virtual managed setter, so a managed override sees each value Java
			// stores through this path.
			__this.SetmOperatorAlphaLong (mOperatorAlphaLong);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='OperatorInfo']/method[@name='setmOperatorAlphaLong' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setmOperatorAlphaLong", "(Ljava/lang/String;)V", "GetSetmOperatorAlphaLong_Ljava_lang_String_Handler")]
		public virtual unsafe void SetmOperatorAlphaLong (string? mOperatorAlphaLong)
		{
			const string __id = "setmOperatorAlphaLong.(Ljava/lang/String;)V";
			// The Java string is created before the try, so the finally block deletes it whether
			// the call returns or throws.
			IntPtr native_mOperatorAlphaLong = JNIEnv.NewString (mOperatorAlphaLong);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_mOperatorAlphaLong);
				// The Java setter is invoked virtually, so a Java override of
				// setmOperatorAlphaLong runs instead of the base one.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_mOperatorAlphaLong);
			}
		}

		static Delegate? cb_setmOperatorAlphaShort_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetmOperatorAlphaShort_Ljava_lang_String_Handler ()
		{
			if (cb_setmOperatorAlphaShort_Ljava_lang_String_ == null)
				cb_setmOperatorAlphaShort_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetmOperatorAlphaShort_Ljava_lang_String_);
			return cb_setmOperatorAlphaShort_Ljava_lang_String_;
		}

		static void n_SetmOperatorAlphaShort_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_mOperatorAlphaShort)
		{
			global::Com.Jalrera.Dal.Entity.OperatorInfo __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.OperatorInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string? mOperatorAlphaShort = JNIEnv.GetString (native_mOperatorAlphaShort, JniHandleOwnership.DoNotTransfer);
			__this.SetmOperatorAlphaShort (mOperatorAlphaShort);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='OperatorInfo']/method[@name='setmOperatorAlphaShort' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setmOperatorAlphaShort", "(Ljava/lang/String;)V", "GetSetmOperatorAlphaShort_Ljava_lang_String_Handler")]
		public virtual unsafe void SetmOperatorAlphaShort (string? mOperatorAlphaShort)
		{
			const string __id = "setmOperatorAlphaShort.(Ljava/lang/String;)V";
			// Same conversion and cleanup as SetmOperatorAlphaLong: the Java string made here is
			// owned by this method and deleted in finally.
			IntPtr native_mOperatorAlphaShort = JNIEnv.NewString (mOperatorAlphaShort);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_mOperatorAlphaShort);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_mOperatorAlphaShort);
			}
		}

		static Delegate? cb_setmOperatorNumeric_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetmOperatorNumeric_Ljava_lang_String_Handler ()
		{
			if (cb_setmOperatorNumeric_Ljava_lang_String_ == null)
				cb_setmOperatorNumeric_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetmOperatorNumeric_Ljava_lang_String_);
			return cb_setmOperatorNumeric_Ljava_lang_String_;
		}

		static void n_SetmOperatorNumeric_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_mOperatorNumeric)
		{
			global::Com.Jalrera.Dal.Entity.OperatorInfo __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.OperatorInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string? mOperatorNumeric = JNIEnv.GetString (native_mOperatorNumeric, JniHandleOwnership.DoNotTransfer);
			// Java-to-managed path for the numeric setter; both references are borrowed from the
			// Java caller.
			__this.SetmOperatorNumeric (mOperatorNumeric);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='OperatorInfo']/method[@name='setmOperatorNumeric' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setmOperatorNumeric", "(Ljava/lang/String;)V", "GetSetmOperatorNumeric_Ljava_lang_String_Handler")]
		public virtual unsafe void SetmOperatorNumeric (string? mOperatorNumeric)
		{
			const string __id = "setmOperatorNumeric.(Ljava/lang/String;)V";
			// The numeric value is passed as text; nothing here checks that it holds only digits.
			IntPtr native_mOperatorNumeric = JNIEnv.NewString (mOperatorNumeric);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_mOperatorNumeric);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_mOperatorNumeric);
			}
		}

		static Delegate? cb_setmState_Lcom_jalrera_dal_entity_OperatorInfo_State_;
#pragma warning disable 0169
		static Delegate GetSetmState_Lcom_jalrera_dal_entity_OperatorInfo_State_Handler ()
		{
			if (cb_setmState_Lcom_jalrera_dal_entity_OperatorInfo_State_ == null)
				cb_setmState_Lcom_jalrera_dal_entity_OperatorInfo_State_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetmState_Lcom_jalrera_dal_entity_OperatorInfo_State_);
			return cb_setmState_Lcom_jalrera_dal_entity_OperatorInfo_State_;
		}

		static void n_SetmState_Lcom_jalrera_dal_entity_OperatorInfo_State_ (IntPtr jnienv, IntPtr native__this, IntPtr native_mState)
		{
			global::Com.Jalrera.Dal.Entity.OperatorInfo __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.OperatorInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The State argument is wrapped without taking ownership, since the Java caller still
			// owns that reference.
			global::Com.Jalrera.Dal.Entity.OperatorInfo.State? mState = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.OperatorInfo.State> (native_mState, JniHandleOwnership.DoNotTransfer);
			__this.SetmState (mState);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='OperatorInfo']/method[@name='setmState' and count(parameter)=1 and parameter[1][@type='com.jalrera.dal.entity.OperatorInfo.State']]"
		[Register ("setmState", "(Lcom/jalrera/dal/entity/OperatorInfo$State;)V", "GetSetmState_Lcom_jalrera_dal_entity_OperatorInfo_State_Handler")]
		public virtual unsafe void SetmState (global::Com.Jalrera.Dal.Entity.OperatorInfo.State? mState)
		{
			const string __id = "setmState.(Lcom/jalrera/dal/entity/OperatorInfo$State;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Null is sent as a zero handle, which Java receives as null; no Java object is
				// created for the argument.
				__args [0] = new JniArgumentValue ((mState == null) ? IntPtr.Zero : ((global::Java.Lang.Object) mState).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps mState alive until Java has received it, so the handle read above stays
				// valid through the call.
				global::System.GC.KeepAlive (mState);
			}
		}
		
		// Metadata.xml XPath class reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='OperatorInfo.State']"
		[Register ("com/jalrera/dal/entity/OperatorInfo$State", DoNotGenerateAcw=true)]
		public sealed class State : global::Java.Lang.Enum {
			/// <summary>
			/// Lookup table for the nested Java enum; managed State values are not constructed here
			/// directly but wrap references that Java hands back.
			/// </summary>
			static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/jalrera/dal/entity/OperatorInfo$State", typeof (global::Com.Jalrera.Dal.Entity.OperatorInfo.State));

			// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='OperatorInfo.State']/field[@name='AVAILABLE']"
			[Register ("AVAILABLE")]
			public static global::Com.Jalrera.Dal.Entity.OperatorInfo.State Available {
				get {
					const string __id = "AVAILABLE.Lcom/jalrera/dal/entity/OperatorInfo$State;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					// Each read looks up the Java static field and wraps the constant again, so
					// reading a constant in a loop costs a JNI call every time; the ! only
					// silences the nullable warning, and nothing checks the value.
					return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.OperatorInfo.State> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='OperatorInfo.State']/field[@name='CURRENT']"
			[Register ("CURRENT")]
			public static global::Com.Jalrera.Dal.Entity.OperatorInfo.State Current {
				get {
					// Same lookup as Available; the id carries the Java constant's exact spelling,
					// so renaming this property does not affect which field is read.
					const string __id = "CURRENT.Lcom/jalrera/dal/entity/OperatorInfo$State;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.OperatorInfo.State> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='OperatorInfo.State']/field[@name='FORBIDDEN']"
			[Register ("FORBIDDEN")]
			public static global::Com.Jalrera.Dal.Entity.OperatorInfo.State Forbidden {
				get {
					const string __id = "FORBIDDEN.Lcom/jalrera/dal/entity/OperatorInfo$State;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.OperatorInfo.State> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='OperatorInfo.State']/field[@name='UNKNOWN']"
			[Register ("UNKNOWN")]
			public static global::Com.Jalrera.Dal.Entity.OperatorInfo.State Unknown {
				get {
					const string __id = "UNKNOWN.Lcom/jalrera/dal/entity/OperatorInfo$State;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.OperatorInfo.State> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
				}
			}

			/// <summary>
			/// Returns the JNI class of the nested Java enum, whose name uses $ to separate it from
			/// OperatorInfo.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification="_members.JniPeerTypes are preserved via other means")]
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Internal, so code outside this assembly gets State values by wrapping Java
			/// references, as the field getters, ValueOf and GetmState do.
			/// </summary>
			internal State (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='OperatorInfo.State']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("valueOf", "(Ljava/lang/String;)Lcom/jalrera/dal/entity/OperatorInfo$State;", "")]
			public static unsafe global::Com.Jalrera.Dal.Entity.OperatorInfo.State ValueOf (string? name)
			{
				const string __id = "valueOf.(Ljava/lang/String;)Lcom/jalrera/dal/entity/OperatorInfo$State;";
				// The name must spell a Java constant exactly, for example "FORBIDDEN" rather than
				// the property name "Forbidden"; Java's enum valueOf throws
				// IllegalArgumentException for a name that matches no constant.
				IntPtr native_name = JNIEnv.NewString (name);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_name);
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
					// The constant is wrapped with TransferLocalRef, so its local reference is
					// released once the peer holds it.
					return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.OperatorInfo.State> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
					// The argument string is deleted even when valueOf throws.
					JNIEnv.DeleteLocalRef (native_name);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='OperatorInfo.State']/method[@name='values' and count(parameter)=0]"
			[Register ("values", "()[Lcom/jalrera/dal/entity/OperatorInfo$State;", "")]
			public static unsafe global::Com.Jalrera.Dal.Entity.OperatorInfo.State[] Values ()
			{
				const string __id = "values.()[Lcom/jalrera/dal/entity/OperatorInfo$State;";
				try {
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
					// Java's values() returns an array of all the enum's constants; GetArray turns
					// it into a managed State[] and takes over the array's local reference.
					return (global::Com.Jalrera.Dal.Entity.OperatorInfo.State[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Jalrera.Dal.Entity.OperatorInfo.State));
				} finally {
				}
			}
			
		}
	}
}
