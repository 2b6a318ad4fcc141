/*
 * Wraps a Java Parcelable object of the class registered as
 * com/cydarex/retail/library/internal/interapp/models/SerializedData so managed code can build
 * one, pass it strings to get values back, and write it to a Parcel. Every member goes through the
 * static _members table, which ties that Java class name to this managed type and finds
 * constructors and methods by their JNI descriptors. Constructors create the Java object in two
 * steps and bind its handle to this wrapper between them. Each getter turns its string argument
 * into a JNI local reference, calls the Java method nonvirtually, converts the returned value and
 * deletes the argument reference in a finally block.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Android.Runtime;

namespace Com.Cydarex.Retail.Library.Internal.Interapp.Models {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.cydarex.retail.library.internal.interapp.models']/class[@name='SerializedData']"
	[global::Android.Runtime.Register ("com/cydarex/retail/library/internal/interapp/models/SerializedData", DoNotGenerateAcw=true)]
	public sealed class SerializedData : global::Java.Lang.Object, global::Android.OS.IParcelable {
		/// <summary>
		/// Handle of the SerializedData Java class as resolved by _members; it is the same value
		/// ThresholdClass returns.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Exposes the shared static _members table so the Java.Lang.Object base resolves this
		/// class's members through it.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Class handle the base object reads as ThresholdClass, fixed to the SerializedData Java
		/// class from _members rather than taken from the wrapped instance.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Managed type registered with _members, that is SerializedData itself, paired with the
		/// class handle above.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		// This constructor is included in order to make JNI's rules regarding construction-from-JNI happy.
		// This constructor is never actually called, but it gives the binding system the necessary metadata to make things work.
		internal SerializedData (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.cydarex.retail.library.internal.interapp.models']/class[@name='SerializedData']/constructor[@name='SerializedData' and count(parameter)=1 and parameter[1][@type='android.os.Parcel']]"
		[global::Android.Runtime.RegisterAttribute (".ctor", "(Landroid/os/Parcel;)V", "")]
		public unsafe SerializedData (global::Android.OS.Parcel? p0)
			: base (
				(global::System.IntPtr) 0,
				global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means a Java object is already bound to this wrapper, so
			// construction stops here instead of creating a second Java instance.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// One JNI argument slot on the stack; a null Parcel is passed as a zero handle.
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// The descriptor (Landroid/os/Parcel;)V selects the Java constructor taking a
				// single android.os.Parcel and returning void; StartCreateInstance returns a
				// reference to the new Java object for this runtime type.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/os/Parcel;)V", this.GetType (), __args);
				// The wrapper takes over the local reference here, before FinishCreateInstance, so
				// the Java object is already bound to this peer when construction completes.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/os/Parcel;)V", this, __args);
			} finally {
				// Keeps the Parcel wrapper reachable until the JNI call returns, so its Java
				// handle cannot be released by a finalizer while the constructor still uses it.
				GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.cydarex.retail.library.internal.interapp.models']/class[@name='SerializedData']/constructor[@name='SerializedData' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.util.HashMap'] and parameter[3][@type='int']]"
		[global::Android.Runtime.RegisterAttribute (".ctor", "(Ljava/lang/String;Ljava/util/HashMap;I)V", "")]
		public unsafe SerializedData (string? p0, global::System.Collections.IDictionary? p1, int p2)
			: base (
				(global::System.IntPtr) 0,
				global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// Same early exit as the Parcel constructor: an already bound handle means no new Java
			// object is made.
			if (Handle != IntPtr.Zero)
				return;

			// The managed string becomes a new JNI local reference that this constructor owns and
			// must delete.
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			// The dictionary is turned into a Java map handle for the java.util.HashMap parameter;
			// it is also a local reference owned here.
			IntPtr native_p1 = global::Android.Runtime.JavaDictionary.ToLocalJniHandle (p1);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [3];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_p1);
				// The int goes by value, so only the first two slots hold references.
				__args [2] = new global::Java.Interop.JniArgumentValue (p2);
				// Descriptor (Ljava/lang/String;Ljava/util/HashMap;I)V reads as String, HashMap
				// and int in, void out, which selects the three-argument Java constructor.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;Ljava/util/HashMap;I)V", this.GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;Ljava/util/HashMap;I)V", this, __args);
			} finally {
				// Both local references are deleted in finally, so they are freed whether or not
				// construction throws.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
				// Only the dictionary gets KeepAlive; the string was already turned into a Java
				// string before the call.
				GC.KeepAlive (p1);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.cydarex.retail.library.internal.interapp.models']/class[@name='SerializedData']/method[@name='a' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("a", "(Ljava/lang/String;)[B", "")]
		public unsafe byte[]? GetByteArray (string? p0)
		{
			// Every getter starts this way: the string argument becomes a local JNI reference that
			// the finally block releases after the call.
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
				// Descriptor (Ljava/lang/String;)[B means one String in and a byte array out; the
				// call is nonvirtual, so it runs the implementation declared on the SerializedData
				// Java class.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("a.(Ljava/lang/String;)[B", this, __args);
				// The returned Java array reference is handed over with TransferLocalRef and
				// converted to a managed byte[], with typeof(byte) giving the element type.
				return (byte[]?) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.cydarex.retail.library.internal.interapp.models']/class[@name='SerializedData']/method[@name='b' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("b", "(Ljava/lang/String;)I", "")]
		public unsafe int GetInt (string? p0)
		{
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
				var __rm = _members.InstanceMethods.InvokeNonvirtualInt32Method ("b.(Ljava/lang/String;)I", this, __args);
				return __rm;
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.cydarex.retail.library.internal.interapp.models']/class[@name='SerializedData']/method[@name='c' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("c", "(Ljava/lang/String;)J", "")]
		public unsafe long GetLong (string? p0)
		{
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
				// J is the JNI code for a 64-bit long, so the result maps straight to a C# long
				// and, as with the int getter, needs no cleanup.
				var __rm = _members.InstanceMethods.InvokeNonvirtualInt64Method ("c.(Ljava/lang/String;)J", this, __args);
				return __rm;
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.cydarex.retail.library.internal.interapp.models']/class[@name='SerializedData']/method[@name='d' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("d", "(Ljava/lang/String;)Ljava/lang/Object;", "")]
		public unsafe global::Java.Lang.Object? GetValue (string? p0)
		{
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("d.(Ljava/lang/String;)Ljava/lang/Object;", this, __args);
				// The returned java.lang.Object reference is wrapped as a Java.Lang.Object that
				// takes over the local reference; callers cast it to a more specific type if they
				// need one.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.cydarex.retail.library.internal.interapp.models']/class[@name='SerializedData']/method[@name='describeContents' and count(parameter)=0]"
		[global::Android.Runtime.Register ("describeContents", "()I", "")]
		public unsafe int DescribeContents ()
		{
			// Parcelable.describeContents takes no arguments, so the call passes null for the
			// argument array.
			const string __id = "describeContents.()I";
			var __rm = _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, null);
			return __rm;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.cydarex.retail.library.internal.interapp.models']/class[@name='SerializedData']/method[@name='e' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("e", "(Ljava/lang/String;)Lcom/cydarex/retail/library/internal/interapp/models/SerializedData;", "")]
		public unsafe global::Com.Cydarex.Retail.Library.Internal.Interapp.Models.SerializedData? GetSerializedData (string? p0)
		{
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("e.(Ljava/lang/String;)Lcom/cydarex/retail/library/internal/interapp/models/SerializedData;", this, __args);
				// The returned reference is wrapped as another SerializedData, so the result can
				// be read with the same getters as this instance.
				return global::Java.Lang.Object.GetObject<global::Com.Cydarex.Retail.Library.Internal.Interapp.Models.SerializedData> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.cydarex.retail.library.internal.interapp.models']/class[@name='SerializedData']/method[@name='f' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("f", "(Ljava/lang/String;)Ljava/lang/String;", "")]
		public unsafe string? GetString (string? p0)
		{
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("f.(Ljava/lang/String;)Ljava/lang/String;", this, __args);
				// The returned java.lang.String reference is converted to a managed string, and
				// TransferLocalRef releases that local reference.
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.cydarex.retail.library.internal.interapp.models']/class[@name='SerializedData']/method[@name='toString' and count(parameter)=0]"
		[global::Android.Runtime.Register ("toString", "()Ljava/lang/String;", "")]
		public sealed override unsafe string? ToString ()
		{
			// Overrides the managed ToString so it returns the Java toString result; sealed keeps
			// that mapping fixed for any caller.
			const string __id = "toString.()Ljava/lang/String;";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.cydarex.retail.library.internal.interapp.models']/class[@name='SerializedData']/method[@name='writeToParcel' and count(parameter)=2 and parameter[1][@type='android.os.Parcel'] and parameter[2][@type='int']]"
		[global::Android.Runtime.Register ("writeToParcel", "(Landroid/os/Parcel;I)V", "")]
		public unsafe void WriteToParcel (global::Android.OS.Parcel? p0, [global::Android.Runtime.GeneratedEnum] global::Android.OS.ParcelableWriteFlags p1)
		{
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				// A null Parcel becomes a zero handle; otherwise its handle is the first argument.
				__args [0] = new global::Java.Interop.JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new global::Java.Interop.JniArgumentValue ((int) p1);
				const string __id = "writeToParcel.(Landroid/os/Parcel;I)V";
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the Parcel wrapper alive through the call so its handle stays valid while
				// the Java side writes to it.
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Single static peer-members table for this Java class; every constructor, method and
		/// class-handle property above resolves through it, naming methods by strings of the form
		/// name.descriptor such as b.(Ljava/lang/String;)I.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members =
			new global::Android.Runtime.XAPeerMembers ("com/cydarex/retail/library/internal/interapp/models/SerializedData", typeof (SerializedData));

	}
}
