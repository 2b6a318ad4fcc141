/*
 * Declares IPrepareTransactionError, the managed side of the Java PrepareTransactionError
 * interface that the error classes here implement, plus an invoker that wraps Java objects of that
 * interface. The Register attribute names the invoker type to use for such objects. Creating an
 * invoker first checks the handle's Java type, then keeps a global reference to the object's own
 * Java class. ThresholdClass returns that reference, and Dispose releases it.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Cydarex.Retail.Library.Api.Models
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.cydarex.retail.library.api.models']/interface[@name='PrepareTransactionError']"
	[Register ("com/cydarex/retail/library/api/models/PrepareTransactionError", "", "Com.Cydarex.Retail.Library.Api.Models.IPrepareTransactionErrorInvoker")]
	public interface IPrepareTransactionError : IJavaObject, IJavaPeerable {
		
	}

	[global::Android.Runtime.Register ("com/cydarex/retail/library/api/models/PrepareTransactionError", DoNotGenerateAcw=true)]
	internal class IPrepareTransactionErrorInvoker : global::Java.Lang.Object, IPrepareTransactionError {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/cydarex/retail/library/api/models/PrepareTransactionError", typeof (IPrepareTransactionErrorInvoker));

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			get { return _members; }
		}

		IntPtr class_ref;

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java handle as IPrepareTransactionError, with transfer deciding who owns the
		/// reference.
		/// </summary>
		public static global::Com.Cydarex.Retail.Library.Api.Models.IPrepareTransactionError? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Cydarex.Retail.Library.Api.Models.IPrepareTransactionError> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Throws InvalidCastException, naming the object's actual Java class, when the handle
			// is not an instance of the PrepareTransactionError interface.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.cydarex.retail.library.api.models.PrepareTransactionError"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Frees the global class reference and zeroes it, so a second Dispose does not delete
			// it again.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Validate runs before the base constructor takes the handle, so an object of the wrong
		/// Java type is rejected before it is wrapped.
		/// </summary>
		public IPrepareTransactionErrorInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// Pins the object's runtime class as a global reference, because a JNI local reference
			// is valid only in the current native frame, and deletes the local reference right
			// after.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}
	}
}
