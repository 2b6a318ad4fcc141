/*
 * Binds the Java IScanCodec interface, which this file names IScannerCodec, and turns byte arrays
 * into DecodeResult or DecodeResultRaw entity wrappers. Init takes an Android Context and two
 * ints, and Release takes nothing. EnableFormat and DisableFormat each take a single int. The two
 * DecodeRaw overloads differ only by a trailing Java long.
 */
using System;
using Android.Runtime;

namespace Com.Jalrera.Dal
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IScanCodec']"
	[Register ("com/jalrera/dal/IScanCodec", "", "Com.Jalrera.Dal.IScanCodecInvoker")]
	public interface IScanCodec : global::Android.Runtime.IJavaObject, global::System.IDisposable
	{
		[Register ("decode", "([B)Lcom/jalrera/dal/entity/DecodeResult;", "GetDecode_arrayBHandler:Com.Jalrera.Dal.IScanCodecInvoker, ZenbeNia.Droid.JalreraBindings")]
		global::Com.Jalrera.Dal.Entity.DecodeResult Decode (byte[] p0);

		[Register ("decodeRaw", "([B)Lcom/jalrera/dal/entity/DecodeResultRaw;", "GetDecodeRaw_arrayBHandler:Com.Jalrera.Dal.IScanCodecInvoker, ZenbeNia.Droid.JalreraBindings")]
		global::Com.Jalrera.Dal.Entity.DecodeResultRaw DecodeRaw (byte[] p0);

		/// <summary>
		/// The J in the signature is a Java long, mapped to C# long; this overload has its own
		/// handler name, separate from the one-argument DecodeRaw.
		/// </summary>
		[Register ("decodeRaw", "([BJ)Lcom/jalrera/dal/entity/DecodeResultRaw;", "GetDecodeRaw_arrayBJHandler:Com.Jalrera.Dal.IScanCodecInvoker, ZenbeNia.Droid.JalreraBindings")]
		global::Com.Jalrera.Dal.Entity.DecodeResultRaw DecodeRaw (byte[] p0, long p1);

		[Register ("disableFormat", "(I)V", "GetDisableFormat_IHandler:Com.Jalrera.Dal.IScanCodecInvoker, ZenbeNia.Droid.JalreraBindings")]
		void DisableFormat (int p0);

		[Register ("enableFormat", "(I)V", "GetEnableFormat_IHandler:Com.Jalrera.Dal.IScanCodecInvoker, ZenbeNia.Droid.JalreraBindings")]
		void EnableFormat (int p0);

		/// <summary>
		/// The signature (Landroid/content/Context;II)V requires an Android Context wrapper
		/// followed by two Java ints.
		/// </summary>
		[Register ("init", "(Landroid/content/Context;II)V", "GetInit_Landroid_content_Context_IIHandler:Com.Jalrera.Dal.IScanCodecInvoker, ZenbeNia.Droid.JalreraBindings")]
		void Init (global::Android.Content.Context p0, int p1, int p2);

		[Register ("release", "()V", "GetReleaseHandler:Com.Jalrera.Dal.IScanCodecInvoker, ZenbeNia.Droid.JalreraBindings")]
		void Release ();
	}
}
