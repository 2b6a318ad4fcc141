// Binding types that the generated code of this library names and no other file of it declares: the peer and the members that are called.
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Izettle.Html2bitmap.Content {
	[Register ("com/izettle/html2bitmap/content/ProgressChangedListener", "", "Com.Izettle.Html2bitmap.Content.IProgressChangedListenerInvoker")]
	public partial interface IProgressChangedListener : IJavaObject, IJavaPeerable {
		[Register ("progressChanged", "()V", "GetProgressChangedHandler:Com.Izettle.Html2bitmap.Content.IProgressChangedListenerInvoker, ZenbeNia.Droid.Html2bitmapBinding")]
		void ProgressChanged ();
	}

	[global::Android.Runtime.Register ("com/izettle/html2bitmap/content/WebViewResource", DoNotGenerateAcw=true)]
	public partial class WebViewResource : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/izettle/html2bitmap/content/WebViewResource", typeof (WebViewResource));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected WebViewResource (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
