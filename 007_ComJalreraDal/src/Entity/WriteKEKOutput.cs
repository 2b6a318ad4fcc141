/*
 * Wraps a Java object that holds two byte arrays, so C# can read them through getPedSnOut and
 * getRkiSnOut and Java can call managed overrides of those getters. Calls from C# go through the
 * static _members table, keyed by method name plus signature. Calls from Java reach a lazily built
 * delegate over the matching n_ method, named by the handler argument in each Register attribute.
 * The public constructor copies both arrays into Java arrays, creates the Java instance in two
 * steps, then copies the arrays back and frees them.
 */
using System;
using Android.Runtime;
using Com.Jalrera.Dal.Entity;
using Java.Interop;


namespace Com.Jalrera.Dal.Entity
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='WriteKEKOutput']"
	[Register ("com/jalrera/dal/entity/WriteKEKOutput", DoNotGenerateAcw=true)]
	public class WriteKEKOutput : global::Java.Lang.Object {

		/// <summary>
		/// Returns the same handle as ThresholdClass; `new` hides the base member of this name.
		/// </summary>
		internal static new IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Left null until the handler getter first runs, then reused for every later registration
		/// of getPedSnOut.
		/// </summary>
		static Delegate? cb_getPedSnOut;
#pragma warning disable 0169
		/// <summary>
		/// The runtime calls this, as named in GetPedSnOut's Register attribute, when it binds the
		/// Java method to managed code. The cast fixes the delegate shape: env and this in, one
		/// reference out.
		/// </summary>
		static Delegate GetGetPedSnOutHandler ()
		{
			if (cb_getPedSnOut == null)
				cb_getPedSnOut = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetPedSnOut);
			return cb_getPedSnOut;
		}

		/// <summary>
		/// This is where Java lands. DoNotTransfer leaves the incoming this reference with its Java
		/// caller, and because GetPedSnOut is virtual, any managed override runs. NewArray turns
		/// the returned byte[] into the Java array handle that is handed back.
		/// </summary>
		static IntPtr n_GetPedSnOut (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.NewArray (global::Java.Lang.Object.GetObject<Com.Jalrera.Dal.Entity.WriteKEKOutput> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.GetPedSnOut ());
		}
#pragma warning restore 0169

		static Delegate? cb_getRkiSnOut;
#pragma warning disable 0169
		static Delegate GetGetRkiSnOutHandler ()
		{
			if (cb_getRkiSnOut == null)
				cb_getRkiSnOut = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetRkiSnOut);
			return cb_getRkiSnOut;
		}

		static IntPtr n_GetRkiSnOut (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.NewArray (global::Java.Lang.Object.GetObject<Com.Jalrera.Dal.Entity.WriteKEKOutput> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.GetRkiSnOut ());
		}
#pragma warning restore 0169

		/// <summary>
		/// The instance methods and the constructor all resolve through this table. The class name
		/// string must match the Java class exactly.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/jalrera/dal/entity/WriteKEKOutput", typeof (WriteKEKOutput));

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// ThresholdClass and ThresholdType tell the base class which Java class and managed
			// type this binding level stands for.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when the runtime wraps a Java object that already exists; transfer says whether the
		/// wrapper takes over that reference.
		/// </summary>
		protected WriteKEKOutput (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='WriteKEKOutput']/constructor[@name='WriteKEKOutput' and count(parameter)=2 and parameter[1][@type='byte[]'] and parameter[2][@type='byte[]']]"
		[Register (".ctor", "([B[B)V", "")]
		public unsafe WriteKEKOutput (byte[]? pedSnOut, byte[]? rkiSnOut)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle means a Java object already exists and this peer is being attached
			// to it, so no second Java instance is created.
			if (Handle != IntPtr.Zero)
				return;

			// The ! only silences the nullable warning and has no effect at run time.
			IntPtr native_pedSnOut = JNIEnv.NewArray (pedSnOut!);
			IntPtr native_rkiSnOut = JNIEnv.NewArray (rkiSnOut!);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_pedSnOut);
				__args [1] = new JniArgumentValue (native_rkiSnOut);
				// Passing GetType() lets a managed subclass be created as its own Java class.
				// SetHandle binds this peer to the new object before FinishCreateInstance
				// completes construction with the same ([B[B)V signature.
				var __r = _members.InstanceMethods.StartCreateInstance ("([B[B)V", this.GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("([B[B)V", this, __args);
			} finally {
				// Copying back makes any writes the Java constructor made visible in the caller's
				// array, and then the local reference is freed. A null argument skips both steps.
				if (pedSnOut != null) {
					JNIEnv.CopyArray (native_pedSnOut, pedSnOut);
					JNIEnv.DeleteLocalRef (native_pedSnOut);
				}
				if (rkiSnOut != null) {
					JNIEnv.CopyArray (native_rkiSnOut, rkiSnOut);
					JNIEnv.DeleteLocalRef (native_rkiSnOut);
				}
			// Keeps the caller's arrays reachable until the Java call and the copy-back are done.
			global::System.GC.KeepAlive (pedSnOut);
			global::System.GC.KeepAlive (rkiSnOut);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='WriteKEKOutput']/method[@name='getPedSnOut' and count(parameter)=0]"
		[Register ("getPedSnOut", "()[B", "GetGetPedSnOutHandler")]
		public virtual unsafe byte[] GetPedSnOut ()
		{
			const string __id = "getPedSnOut.()[B";
			// The id is the method name plus its JNI signature. TransferLocalRef hands the
			// returned local reference to GetArray, which releases it once the managed byte[] is
			// built.
			return (byte[]) JNIEnv.GetArray (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='WriteKEKOutput']/method[@name='getRkiSnOut' and count(parameter)=0]"
		[Register ("getRkiSnOut", "()[B", "GetGetRkiSnOutHandler")]
		public virtual unsafe byte[] GetRkiSnOut ()
		{
			const string __id = "getRkiSnOut.()[B";
			return (byte[]) JNIEnv.GetArray (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

	}
}
