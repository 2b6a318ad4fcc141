/*
 * Exposes the Java enum com/jalrera/dal/IDeviceInfo$ESupported as a .NET class by going through
 * JNI. One static JniPeerMembers instance, keyed on the JNI class name, backs every member: the
 * class handle, the static field reads and the static method calls. Each constant property reads
 * its Java static field again on every access and wraps the returned local reference through
 * GetObject. ValueOf and Values forward to the Java enum's own static valueOf and values methods.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Jalrera.Dal {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.jalrera.dal']/class[@name='IDeviceInfo.ESupported']"
	[global::Android.Runtime.Register ("com/jalrera/dal/IDeviceInfo$ESupported", DoNotGenerateAcw=true)]
	public sealed class DeviceInfoESupported : global::Java.Lang.Enum {
		/// <summary>
		/// The JNI name must match the Java class exactly, because every field, method and
		/// class-handle lookup below resolves through this one instance.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/jalrera/dal/IDeviceInfo$ESupported", typeof (DeviceInfoESupported));

		/// <summary>
		/// Gives the raw JNI class handle; `new` hides the inherited member of the same name.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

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

		internal DeviceInfoESupported (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal']/class[@name='IDeviceInfo.ESupported']/field[@name='INVALID']"
		[Register ("INVALID")]
		public static global::Com.Jalrera.Dal.DeviceInfoESupported Invalid {
			get {
				// The lookup key is "field name.JNI signature". TransferLocalRef passes ownership
				// of the local reference to the wrapper, so it is not deleted here.
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.DeviceInfoESupported> (_members.StaticFields.GetObjectValue ("INVALID.Lcom/jalrera/dal/IDeviceInfo$ESupported;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal']/class[@name='IDeviceInfo.ESupported']/field[@name='NO']"
		[Register ("NO")]
		public static global::Com.Jalrera.Dal.DeviceInfoESupported No {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.DeviceInfoESupported> (_members.StaticFields.GetObjectValue ("NO.Lcom/jalrera/dal/IDeviceInfo$ESupported;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal']/class[@name='IDeviceInfo.ESupported']/field[@name='UNKNOWN']"
		[Register ("UNKNOWN")]
		public static global::Com.Jalrera.Dal.DeviceInfoESupported Unknown {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.DeviceInfoESupported> (_members.StaticFields.GetObjectValue ("UNKNOWN.Lcom/jalrera/dal/IDeviceInfo$ESupported;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal']/class[@name='IDeviceInfo.ESupported']/field[@name='YES']"
		[Register ("YES")]
		public static global::Com.Jalrera.Dal.DeviceInfoESupported Yes {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.DeviceInfoESupported> (_members.StaticFields.GetObjectValue ("YES.Lcom/jalrera/dal/IDeviceInfo$ESupported;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/class[@name='IDeviceInfo.ESupported']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/jalrera/dal/IDeviceInfo$ESupported;", "")]
		public static unsafe global::Com.Jalrera.Dal.DeviceInfoESupported ValueOf (string? name)
		{
			// NewString creates a Java string local reference; the finally block deletes it
			// whether the call returns or throws.
			IntPtr native_name = global::Android.Runtime.JNIEnv.NewString (name);
			try {
				// A one-slot stack buffer holds the single JNI argument for the call.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_name);
				// Java's enum valueOf throws IllegalArgumentException when the name matches no
				// constant, so an unknown name does not return null.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/jalrera/dal/IDeviceInfo$ESupported;", __args);
				// The `!` only silences the nullable warning; it adds no runtime check.
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.DeviceInfoESupported> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_name);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/class[@name='IDeviceInfo.ESupported']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lcom/jalrera/dal/IDeviceInfo$ESupported;", "")]
		public static unsafe global::Com.Jalrera.Dal.DeviceInfoESupported[] Values ()
		{
			// Calls Java values() with no arguments and converts the returned Java array into a
			// managed array of this type, handing over ownership of the array's local reference.
			return (global::Com.Jalrera.Dal.DeviceInfoESupported[]) global::Android.Runtime.JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/jalrera/dal/IDeviceInfo$ESupported;", null).Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Jalrera.Dal.DeviceInfoESupported));
		}
	}
}
