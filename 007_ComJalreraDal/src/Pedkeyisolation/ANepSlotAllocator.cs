/*
 * Exposes a Java abstract class to .NET in both directions. When Java calls one of its methods on
 * an object backed by a managed subclass, the runtime finds the matching Get*Handler named in that
 * member's Register attribute. That handler returns a cached delegate to an n_* callback, which
 * looks up the managed peer and calls the abstract member. ANepSlotAllocatorInvoker goes the other
 * way: it wraps a Java object with no managed subclass and forwards each override to the Java
 * method by name and JNI signature. All calls and the Key* string fields go through the static
 * _members of each type.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Jalrera.Dal.Pedkeyisolation {
	/// <summary>
	/// <para>!! Obsoleted API !!</para>
	/// </summary>
	/// <java-name>
	/// com/jalrera/dal/pedkeyisolation/ANepSlotAllocator
	/// </java-name>
	[global::System.Obsolete (@"This class is obsoleted in this android platform")]
	[global::Android.Runtime.Register ("com/jalrera/dal/pedkeyisolation/ANepSlotAllocator", DoNotGenerateAcw=true)]
	public abstract class ANepSlotAllocator : global::Java.Lang.Object, global::Com.Jalrera.Dal.Pedkeyisolation.ISlotAllocator {
		/// <summary>
		/// Hands out the JNI class handle held by _members, the same object every call below uses;
		/// `new` hides the base class's member of the same name.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Points the base Java.Lang.Object machinery at this type's _members, so member lookups
		/// run against the Java class named in the Register attribute; the invoker overrides this
		/// with its own instance.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports the Java class handle for this binding layer, taken from the same _members as
		/// class_ref.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Reports the managed type registered in _members; the invoker's override reports
		/// ANepSlotAllocatorInvoker instead.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java reference instead of creating a Java object; transfer says
		/// whether this wrapper takes ownership of javaReference or leaves it with the caller.
		/// </summary>
		protected ANepSlotAllocator (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Creates a new Java instance through the no-argument Java constructor, whose JNI
		/// signature is "()V".
		/// </summary>
		[Register (".ctor", "()V", "")]
		public unsafe ANepSlotAllocator () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "()V";

			// A non-zero handle means a Java object is already attached to this peer before the
			// body runs, so a second Java instance must not be created.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// Passes the runtime type rather than ANepSlotAllocator, so construction follows the
			// concrete managed subclass; the result is a local reference.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
			// Gives this peer ownership of the local reference just returned, so the caller must
			// not delete it separately.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			// Completes the construction begun by StartCreateInstance with the same "()V" id; the
			// two calls must stay paired and in this order, with SetHandle between them.
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		/// <summary>
		/// Caches the getProvider callback delegate; it stays null until the first lookup, and
		/// without a lock two racing threads may each build one, either of which works.
		/// </summary>
		static Delegate? cb_getProvider;
#pragma warning disable 0169
		/// <summary>
		/// Found by the name given in the Provider getter's Register attribute, so renaming this
		/// method breaks that link.
		/// </summary>
		static Delegate GetGetProviderHandler ()
		{
			if (cb_getProvider == null)
				cb_getProvider = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L)n_GetProvider);
			return cb_getProvider;
		}

		/// <summary>
		/// Resolves native__this to its managed peer without taking ownership of that reference,
		/// reads Provider, and returns it to Java as a new local JNI handle.
		/// </summary>
		static IntPtr n_GetProvider (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Pedkeyisolation.ANepSlotAllocator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.Provider);
		}
#pragma warning restore 0169

		/// <summary>
		/// Holds the changeKeyOwner callback delegate, built lazily in the same way as
		/// cb_getProvider.
		/// </summary>
		static Delegate? cb_changeKeyOwner_ILjava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Linked by name from ChangeKeyOwner's Register attribute; the cast fixes the native shape
		/// as two pointers, an int and an object reference, returning int.
		/// </summary>
		static Delegate GetChangeKeyOwner_ILjava_lang_String_Handler ()
		{
			if (cb_changeKeyOwner_ILjava_lang_String_ == null)
				cb_changeKeyOwner_ILjava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIL_I)n_ChangeKeyOwner_ILjava_lang_String_);
			return cb_changeKeyOwner_ILjava_lang_String_;
		}

		/// <summary>
		/// Converts the incoming Java string to a managed string without taking its reference,
		/// which Java still owns. The call then forwards both arguments in their original order and
		/// passes the int result back unchanged.
		/// </summary>
		static int n_ChangeKeyOwner_ILjava_lang_String_ (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1)
		{
			global::Com.Jalrera.Dal.Pedkeyisolation.ANepSlotAllocator __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Pedkeyisolation.ANepSlotAllocator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.ChangeKeyOwner (p0, p1);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Holds the deallocate callback delegate, created on first request.
		/// </summary>
		static Delegate? cb_deallocate_I;
#pragma warning disable 0169
		/// <summary>
		/// Linked by name from Deallocate's Register attribute; the cast fixes the shape to one int
		/// argument with an int result.
		/// </summary>
		static Delegate GetDeallocate_IHandler ()
		{
			if (cb_deallocate_I == null)
				cb_deallocate_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I)n_Deallocate_I);
			return cb_deallocate_I;
		}

		/// <summary>
		/// The int argument needs no conversion and goes straight to the managed override, whose
		/// result returns to Java as is.
		/// </summary>
		static int n_Deallocate_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Jalrera.Dal.Pedkeyisolation.ANepSlotAllocator __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Pedkeyisolation.ANepSlotAllocator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			int __ret = __this.Deallocate (p0);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Holds the deallocateAll callback delegate, created on first request.
		/// </summary>
		static Delegate? cb_deallocateAll;
#pragma warning disable 0169
		/// <summary>
		/// Linked by name from DeallocateAll's Register attribute; the shape takes no arguments
		/// beyond the environment and the target.
		/// </summary>
		static Delegate GetDeallocateAllHandler ()
		{
			if (cb_deallocateAll == null)
				cb_deallocateAll = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I)n_DeallocateAll);
			return cb_deallocateAll;
		}

		/// <summary>
		/// Looks up the managed peer and returns its DeallocateAll result directly to Java.
		/// </summary>
		static int n_DeallocateAll (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalrera.Dal.Pedkeyisolation.ANepSlotAllocator __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Pedkeyisolation.ANepSlotAllocator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			int __ret = __this.DeallocateAll ();
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Holds the find callback delegate, created on first request.
		/// </summary>
		static Delegate? cb_find_I;
#pragma warning disable 0169
		/// <summary>
		/// Linked by name from Find's Register attribute, with the same int-to-int shape as
		/// deallocate.
		/// </summary>
		static Delegate GetFind_IHandler ()
		{
			if (cb_find_I == null)
				cb_find_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I)n_Find_I);
			return cb_find_I;
		}

		/// <summary>
		/// Passes the int argument unchanged to Find and returns its int result.
		/// </summary>
		static int n_Find_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Jalrera.Dal.Pedkeyisolation.ANepSlotAllocator __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Pedkeyisolation.ANepSlotAllocator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			int __ret = __this.Find (p0);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Holds the preallocate callback delegate, created on first request.
		/// </summary>
		static Delegate? cb_preallocate;
#pragma warning disable 0169
		/// <summary>
		/// Linked by name from Preallocate's Register attribute, with no extra arguments.
		/// </summary>
		static Delegate GetPreallocateHandler ()
		{
			if (cb_preallocate == null)
				cb_preallocate = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I)n_Preallocate);
			return cb_preallocate;
		}

		/// <summary>
		/// Returns the managed Preallocate result to Java unchanged.
		/// </summary>
		static int n_Preallocate (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalrera.Dal.Pedkeyisolation.ANepSlotAllocator __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Pedkeyisolation.ANepSlotAllocator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			int __ret = __this.Preallocate ();
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Holds the setAllocated callback delegate, created on first request.
		/// </summary>
		static Delegate? cb_setAllocated_II;
#pragma warning disable 0169
		/// <summary>
		/// Linked by name from SetAllocated's Register attribute; the shape carries two int
		/// arguments.
		/// </summary>
		static Delegate GetSetAllocated_IIHandler ()
		{
			if (cb_setAllocated_II == null)
				cb_setAllocated_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPII_I)n_SetAllocated_II);
			return cb_setAllocated_II;
		}

		/// <summary>
		/// Forwards p0 and p1 in the same order they arrive from Java.
		/// </summary>
		static int n_SetAllocated_II (IntPtr jnienv, IntPtr native__this, int p0, int p1)
		{
			global::Com.Jalrera.Dal.Pedkeyisolation.ANepSlotAllocator __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Pedkeyisolation.ANepSlotAllocator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			int __ret = __this.SetAllocated (p0, p1);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// One shared instance for every ANepSlotAllocator, keyed by the JNI class name, which must
		/// match the Register attribute on the class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/jalrera/dal/pedkeyisolation/ANepSlotAllocator", typeof (ANepSlotAllocator));
		/// <summary>
		/// Each subclass supplies the provider; Java's getProvider reaches this getter through
		/// GetGetProviderHandler.
		/// </summary>
		public abstract global::Com.Jalrera.Dal.Pedkeyisolation.ISlotAllocatorProvider? Provider {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.pedkeyisolation']/class[@name='ANepSlotAllocator']/method[@name='getProvider' and count(parameter)=0]"
			[Register ("getProvider", "()Lcom/jalrera/dal/pedkeyisolation/ISlotAllocatorProvider;", "GetGetProviderHandler")]
			get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.pedkeyisolation']/class[@name='ANepSlotAllocator']/method[@name='changeKeyOwner' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='java.lang.String']]"
		[Register ("changeKeyOwner", "(ILjava/lang/String;)I", "GetChangeKeyOwner_ILjava_lang_String_Handler")]
		public abstract int ChangeKeyOwner (int p0, string? p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.pedkeyisolation']/class[@name='ANepSlotAllocator']/method[@name='deallocate' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("deallocate", "(I)I", "GetDeallocate_IHandler")]
		public abstract int Deallocate (int p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.pedkeyisolation']/class[@name='ANepSlotAllocator']/method[@name='deallocateAll' and count(parameter)=0]"
		[Register ("deallocateAll", "()I", "GetDeallocateAllHandler")]
		public abstract int DeallocateAll ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.pedkeyisolation']/class[@name='ANepSlotAllocator']/method[@name='find' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("find", "(I)I", "GetFind_IHandler")]
		public abstract int Find (int p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.pedkeyisolation']/class[@name='ANepSlotAllocator']/method[@name='preallocate' and count(parameter)=0]"
		[Register ("preallocate", "()I", "GetPreallocateHandler")]
		public abstract int Preallocate ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.pedkeyisolation']/class[@name='ANepSlotAllocator']/method[@name='setAllocated' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
		[Register ("setAllocated", "(II)I", "GetSetAllocated_IIHandler")]
		public abstract int SetAllocated (int p0, int p1);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.pedkeyisolation']/class[@name='ANepSlotAllocator']/field[@name='KEY_LOGICAL_ID']"
		[Register ("KEY_LOGICAL_ID")]
		public string? KeyLogicalId {
			// Reads the Java instance field by its name and type descriptor; TransferLocalRef lets
			// GetString release the returned local reference once it has converted the value.
			get {
				return JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("KEY_LOGICAL_ID.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef)!;
			}
			// Creates a temporary Java string, stores it in the field, and deletes the temporary
			// in finally so the local reference is freed even if SetValue throws.
			set {
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue ("KEY_LOGICAL_ID.Ljava/lang/String;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.pedkeyisolation']/class[@name='ANepSlotAllocator']/field[@name='KEY_NEW_OWNER_NAME']"
		[Register ("KEY_NEW_OWNER_NAME")]
		public string? KeyNewOwnerName {
			// Reads KEY_NEW_OWNER_NAME with the same field access and reference release as
			// KeyLogicalId.
			get {
				return JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("KEY_NEW_OWNER_NAME.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef)!;
			}
			// Stores a new Java string in KEY_NEW_OWNER_NAME and always frees the temporary local
			// reference.
			set {
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue ("KEY_NEW_OWNER_NAME.Ljava/lang/String;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.pedkeyisolation']/class[@name='ANepSlotAllocator']/field[@name='KEY_PACKAGE_NAME']"
		[Register ("KEY_PACKAGE_NAME")]
		public string? KeyPackageName {
			// Reads the KEY_PACKAGE_NAME instance field and hands the returned local reference to
			// GetString.
			get {
				return JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("KEY_PACKAGE_NAME.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef)!;
			}
			// Writes KEY_PACKAGE_NAME, deleting the temporary reference afterwards.
			set {
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue ("KEY_PACKAGE_NAME.Ljava/lang/String;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.pedkeyisolation']/class[@name='ANepSlotAllocator']/field[@name='KEY_PHYSICAL_ID']"
		[Register ("KEY_PHYSICAL_ID")]
		public string? KeyPhysicalId {
			// Reads the KEY_PHYSICAL_ID instance field, converting it to a managed string.
			get {
				return JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("KEY_PHYSICAL_ID.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef)!;
			}
			// Writes KEY_PHYSICAL_ID through a temporary Java string that is always deleted.
			set {
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue ("KEY_PHYSICAL_ID.Ljava/lang/String;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.pedkeyisolation']/class[@name='ANepSlotAllocator']/field[@name='KEY_SESSION_ID']"
		[Register ("KEY_SESSION_ID")]
		public string? KeySessionId {
			// Reads the KEY_SESSION_ID instance field from the Java object.
			get {
				return JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("KEY_SESSION_ID.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef)!;
			}
			// Writes KEY_SESSION_ID with the same create, store and delete order.
			set {
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue ("KEY_SESSION_ID.Ljava/lang/String;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.pedkeyisolation']/class[@name='ANepSlotAllocator']/field[@name='KEY_SUB_TYPE']"
		[Register ("KEY_SUB_TYPE")]
		public string? KeySubType {
			// Reads the KEY_SUB_TYPE instance field from the Java object.
			get {
				return JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("KEY_SUB_TYPE.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef)!;
			}
			// Writes KEY_SUB_TYPE; the finally block releases the local reference whether or not
			// the store succeeds.
			set {
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue ("KEY_SUB_TYPE.Ljava/lang/String;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.pedkeyisolation']/class[@name='ANepSlotAllocator']/field[@name='KEY_TYPE']"
		[Register ("KEY_TYPE")]
		public string? KeyType {
			// Reads the KEY_TYPE instance field from the Java object.
			get {
				return JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("KEY_TYPE.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef)!;
			}
			// Writes KEY_TYPE, releasing the temporary Java string afterwards.
			set {
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue ("KEY_TYPE.Ljava/lang/String;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}
	}

	/// <summary>
	/// Concrete wrapper for Java objects of this class that have no managed subclass;
	/// DoNotGenerateAcw stops a Java-side class from being produced for it.
	/// </summary>
	[global::Android.Runtime.Register ("com/jalrera/dal/pedkeyisolation/ANepSlotAllocator", DoNotGenerateAcw=true)]
	internal class ANepSlotAllocatorInvoker : ANepSlotAllocator {

		/// <summary>
		/// Only wraps existing references, so it never creates a Java instance itself.
		/// </summary>
		public ANepSlotAllocatorInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (handle, transfer) {}

		/// <summary>
		/// Separate from the base class's _members: same Java class, but registered with the
		/// invoker type, so ThresholdType reports ANepSlotAllocatorInvoker.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/jalrera/dal/pedkeyisolation/ANepSlotAllocator", typeof (ANepSlotAllocatorInvoker));

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		public override unsafe global::Com.Jalrera.Dal.Pedkeyisolation.ISlotAllocatorProvider? Provider {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.pedkeyisolation']/class[@name='ANepSlotAllocator']/method[@name='getProvider' and count(parameter)=0]"
			[Register ("getProvider", "()Lcom/jalrera/dal/pedkeyisolation/ISlotAllocatorProvider;", "GetGetProviderHandler")]
			get {
				// Calls the Java getProvider. The local reference it returns is given to GetObject
				// with TransferLocalRef, which produces the managed ISlotAllocatorProvider for it.
				const string __id = "getProvider.()Lcom/jalrera/dal/pedkeyisolation/ISlotAllocatorProvider;";
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Pedkeyisolation.ISlotAllocatorProvider> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.pedkeyisolation']/class[@name='ANepSlotAllocator']/method[@name='changeKeyOwner' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='java.lang.String']]"
		[Register ("changeKeyOwner", "(ILjava/lang/String;)I", "GetChangeKeyOwner_ILjava_lang_String_Handler")]
		public override unsafe int ChangeKeyOwner (int p0, string? p1)
		{
			// Converts p1 to a Java string first, because the argument array can only carry a JNI
			// reference.
			const string __id = "changeKeyOwner.(ILjava/lang/String;)I";
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				// Places the two arguments on the stack in signature order, int then String;
				// swapping them would not match "(ILjava/lang/String;)I".
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (native_p1);
				var __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, __args);
				return __rm;
			} finally {
				// Frees the temporary string reference whether or not the Java call throws.
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.pedkeyisolation']/class[@name='ANepSlotAllocator']/method[@name='deallocate' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("deallocate", "(I)I", "GetDeallocate_IHandler")]
		public override unsafe int Deallocate (int p0)
		{
			// Passes p0 as the single int argument to Java's deallocate and returns its int
			// result.
			const string __id = "deallocate.(I)I";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			var __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, __args);
			return __rm;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.pedkeyisolation']/class[@name='ANepSlotAllocator']/method[@name='deallocateAll' and count(parameter)=0]"
		[Register ("deallocateAll", "()I", "GetDeallocateAllHandler")]
		public override unsafe int DeallocateAll ()
		{
			// Calls Java's deallocateAll with no arguments, so a null argument pointer is passed.
			const string __id = "deallocateAll.()I";
			var __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
			return __rm;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.pedkeyisolation']/class[@name='ANepSlotAllocator']/method[@name='find' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("find", "(I)I", "GetFind_IHandler")]
		public override unsafe int Find (int p0)
		{
			// Passes p0 as the single int argument to Java's find and returns its int result.
			const string __id = "find.(I)I";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			var __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, __args);
			return __rm;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.pedkeyisolation']/class[@name='ANepSlotAllocator']/method[@name='preallocate' and count(parameter)=0]"
		[Register ("preallocate", "()I", "GetPreallocateHandler")]
		public override unsafe int Preallocate ()
		{
			// Calls Java's preallocate with no arguments and returns its int result.
			const string __id = "preallocate.()I";
			var __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
			return __rm;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.pedkeyisolation']/class[@name='ANepSlotAllocator']/method[@name='setAllocated' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
		[Register ("setAllocated", "(II)I", "GetSetAllocated_IIHandler")]
		public override unsafe int SetAllocated (int p0, int p1)
		{
			// Packs p0 and p1 in order to match "(II)I", then returns the int result of Java's
			// setAllocated.
			const string __id = "setAllocated.(II)I";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			var __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, __args);
			return __rm;
		}

	}
}
