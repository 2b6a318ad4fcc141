// Binding types that the generated code of this library names but the first commit lacks: the peer and the members that are called.
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Izettle.Html2bitmap {
	[Register ("com/izettle/html2bitmap/BitmapCallback", "", "Com.Izettle.Html2bitmap.IBitmapCallbackInvoker")]
	public partial interface IBitmapCallback : IJavaObject, IJavaPeerable {
		[Register ("error", "(Ljava/lang/Throwable;)V", "GetError_Ljava_lang_Throwable_Handler:Com.Izettle.Html2bitmap.IBitmapCallbackInvoker, ZenbeNia.Droid.Html2bitmapBinding")]
		void Error (global::Java.Lang.Throwable? p0);

		[Register ("finished", "(Landroid/graphics/Bitmap;)V", "GetFinished_Landroid_graphics_Bitmap_Handler:Com.Izettle.Html2bitmap.IBitmapCallbackInvoker, ZenbeNia.Droid.Html2bitmapBinding")]
		void Finished (global::Android.Graphics.Bitmap p0);
	}
}
