// Binding types that the generated code of this library names and no other file of it declares: the peer and the members that are called.
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Izettle.Html2bitmap {
	[Register ("com/izettle/html2bitmap/BitmapCallback", "", "Com.Izettle.Html2bitmap.IBitmapCallbackInvoker")]
	public partial interface IBitmapCallback : IJavaObject, IJavaPeerable {
		/// <summary>
		/// Binds the Java callback method error(Throwable). The third argument names the handler
		/// getter and the invoker type in the binding assembly that carry Java calls to this
		/// member, so renaming either breaks the link at run time.
		/// </summary>
		[Register ("error", "(Ljava/lang/Throwable;)V", "GetError_Ljava_lang_Throwable_Handler:Com.Izettle.Html2bitmap.IBitmapCallbackInvoker, ZenbeNia.Droid.Html2bitmapBinding")]
		void Error (global::Java.Lang.Throwable? p0);

		/// <summary>
		/// The name and the JNI signature, which takes an android.graphics.Bitmap and returns void,
		/// must match the Java interface exactly.
		/// </summary>
		[Register ("finished", "(Landroid/graphics/Bitmap;)V", "GetFinished_Landroid_graphics_Bitmap_Handler:Com.Izettle.Html2bitmap.IBitmapCallbackInvoker, ZenbeNia.Droid.Html2bitmapBinding")]
		void Finished (global::Android.Graphics.Bitmap p0);
	}

	[global::Android.Runtime.Register ("com/izettle/html2bitmap/Html2Bitmap", DoNotGenerateAcw=true)]
	public partial class Html2Bitmap : global::Java.Lang.Object {
		/// <summary>
		/// One member table per Java class, kept static. Every call below looks up its Java method
		/// in it by name and JNI signature.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/izettle/html2bitmap/Html2Bitmap", typeof (Html2Bitmap));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Used by the runtime to wrap an existing Java object; transfer tells whether this wrapper
		/// takes over the JNI reference.
		/// </summary>
		protected Html2Bitmap (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// The rendered bitmap; Java renders the content on first read and waits for it.
		public unsafe global::Android.Graphics.Bitmap? Bitmap {
			// This is a non-virtual call, so the method declared on this Java class runs even if a
			// Java subclass overrides getBitmap.
			[Register ("getBitmap", "()Landroid/graphics/Bitmap;", "")] get {
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("getBitmap.()Landroid/graphics/Bitmap;", this, null);
				// The returned local reference is handed to the wrapper, which takes ownership of
				// it; a null Java result gives null.
				return global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("com/izettle/html2bitmap/Html2Bitmap$Builder", DoNotGenerateAcw=true)]
		public partial class Builder : global::Java.Lang.Object {
			/// <summary>
			/// The nested Java class is named with the JVM's "$" separator.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/izettle/html2bitmap/Html2Bitmap$Builder", typeof (Builder));

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			protected Builder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			[Register (".ctor", "()V", "")]
			public unsafe Builder () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// A non-zero handle means the runtime is already wrapping an existing Java object,
				// so no new Java instance is made.
				if (Handle != IntPtr.Zero)
					return;
				// The Java object is allocated first and attached to this wrapper;
				// FinishCreateInstance then runs the Java no-argument constructor on it.
				var __o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			}

			[Register ("build", "()Lcom/izettle/html2bitmap/Html2Bitmap;", "")]
			public unsafe global::Com.Izettle.Html2bitmap.Html2Bitmap? Build ()
			{
				// Wraps the Java object that build returns; the builder's settings must be made
				// before this call.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("build.()Lcom/izettle/html2bitmap/Html2Bitmap;", this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Izettle.Html2bitmap.Html2Bitmap> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			[Register ("setBitmapWidth", "(I)Lcom/izettle/html2bitmap/Html2Bitmap$Builder;", "")]
			public unsafe global::Com.Izettle.Html2bitmap.Html2Bitmap.Builder? SetBitmapWidth (int p0)
			{
				// The single argument sits in a one-slot stack buffer and goes to Java as a plain
				// int.
				var __a = stackalloc JniArgumentValue [1];
				__a [0] = new JniArgumentValue (p0);
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("setBitmapWidth.(I)Lcom/izettle/html2bitmap/Html2Bitmap$Builder;", this, __a);
				// Java returns a builder, so calls can be chained; the result is a wrapper for
				// that returned object.
				return global::Java.Lang.Object.GetObject<global::Com.Izettle.Html2bitmap.Html2Bitmap.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			[Register ("setContent", "(Lcom/izettle/html2bitmap/content/WebViewContent;)Lcom/izettle/html2bitmap/Html2Bitmap$Builder;", "")]
			public unsafe global::Com.Izettle.Html2bitmap.Html2Bitmap.Builder? SetContent (global::Com.Izettle.Html2bitmap.Content.WebViewContent? p0)
			{
				try {
					var __a = stackalloc JniArgumentValue [1];
					// A null argument is passed to Java as a null reference.
					__a [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("setContent.(Lcom/izettle/html2bitmap/content/WebViewContent;)Lcom/izettle/html2bitmap/Html2Bitmap$Builder;", this, __a);
					return global::Java.Lang.Object.GetObject<global::Com.Izettle.Html2bitmap.Html2Bitmap.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Keeps the argument's wrapper alive until the Java call returns, so its
					// handle stays valid during the call.
					global::System.GC.KeepAlive (p0);
				}
			}

			[Register ("setContext", "(Landroid/content/Context;)Lcom/izettle/html2bitmap/Html2Bitmap$Builder;", "")]
			public unsafe global::Com.Izettle.Html2bitmap.Html2Bitmap.Builder? SetContext (global::Android.Content.Context? p0)
			{
				try {
					var __a = stackalloc JniArgumentValue [1];
					// Same conversion as in SetContent: a null context goes to Java as a null
					// reference.
					__a [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("setContext.(Landroid/content/Context;)Lcom/izettle/html2bitmap/Html2Bitmap$Builder;", this, __a);
					return global::Java.Lang.Object.GetObject<global::Com.Izettle.Html2bitmap.Html2Bitmap.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// The context wrapper must also outlive the Java call.
					global::System.GC.KeepAlive (p0);
				}
			}
		}
	}
}
