/*
 * Exposes a Java printer object to C# as an interface. Each member forwards, by the Java name and
 * JNI type signature in its Register attribute, to one Java method. Getters read values such as
 * getStatus and getPrinterSize, and void methods change print settings or feed and cut paper.
 * Print reports back through an IPrinterPinterListener, while Start returns an int directly. A
 * Java instance is wrapped through the invoker type named on the interface, and the handler names
 * let Java call into a C# implementation.
 */
using System;
using Android.Runtime;

namespace Com.Jalrera.Dal
{
	/// <summary>
	/// Binds the interface to the Java type given first; the third argument names the invoker class
	/// the runtime uses to wrap a Java object implementing it, so calls on the wrapper reach Java.
	/// </summary>
	[Register ("com/jalrera/dal/IPrinter", "", "Com.Jalrera.Dal.IPrinterInvoker")]
	public interface IPrinter : global::Android.Runtime.IJavaObject, global::System.IDisposable
	{
		int CutMode {
			// Only a getter is registered, mapped to getCutMode with signature ()I, so the value
			// is a Java int and cannot be set from C#.
			[Register ("getCutMode", "()I", "GetGetCutModeHandler:Com.Jalrera.Dal.IPrinterInvoker, ZenbeNia.Droid.JalreraBindings")] get;
		}

		int DotLine {
			[Register ("getDotLine", "()I", "GetGetDotLineHandler:Com.Jalrera.Dal.IPrinterInvoker, ZenbeNia.Droid.JalreraBindings")] get;
		}

		bool IsLowPowerPrintEnabled {
			[Register ("isLowPowerPrintEnabled", "()Z", "GetIsLowPowerPrintEnabledHandler:Com.Jalrera.Dal.IPrinterInvoker, ZenbeNia.Droid.JalreraBindings")] get;
		}

		/// <summary>
		/// Read-only here; changing the size goes through SetPrinterSize, which returns a Java
		/// boolean (I)Z instead of being a property setter.
		/// </summary>
		int PrinterSize {
			[Register ("getPrinterSize", "()I", "GetGetPrinterSizeHandler:Com.Jalrera.Dal.IPrinterInvoker, ZenbeNia.Droid.JalreraBindings")] get;
		}

		int Status {
			[Register ("getStatus", "()I", "GetGetStatusHandler:Com.Jalrera.Dal.IPrinterInvoker, ZenbeNia.Droid.JalreraBindings")] get;
		}

		[Register ("cutPaper", "(I)V", "GetCutPaper_IHandler:Com.Jalrera.Dal.IPrinterInvoker, ZenbeNia.Droid.JalreraBindings")]
		void CutPaper (int p0);

		[Register ("doubleHeight", "(ZZ)V", "GetDoubleHeight_ZZHandler:Com.Jalrera.Dal.IPrinterInvoker, ZenbeNia.Droid.JalreraBindings")]
		void DoubleHeight (bool p0, bool p1);

		[Register ("doubleWidth", "(ZZ)V", "GetDoubleWidth_ZZHandler:Com.Jalrera.Dal.IPrinterInvoker, ZenbeNia.Droid.JalreraBindings")]
		void DoubleWidth (bool p0, bool p1);

		[Register ("enableLowPowerPrint", "(Z)V", "GetEnableLowPowerPrint_ZHandler:Com.Jalrera.Dal.IPrinterInvoker, ZenbeNia.Droid.JalreraBindings")]
		void EnableLowPowerPrint (bool p0);

		/// <summary>
		/// The signature names both Java entity classes, so each argument must be the bound wrapper
		/// of that exact Java type.
		/// </summary>
		[Register ("fontSet", "(Lcom/jalrera/dal/entity/EFontTypeAscii;Lcom/jalrera/dal/entity/EFontTypeExtCode;)V", "GetFontSet_Lcom_jalrera_dal_entity_EFontTypeAscii_Lcom_jalrera_dal_entity_EFontTypeExtCode_Handler:Com.Jalrera.Dal.IPrinterInvoker, ZenbeNia.Droid.JalreraBindings")]
		void FontSet (global::Com.Jalrera.Dal.Entity.EFontTypeAscii p0, global::Com.Jalrera.Dal.Entity.EFontTypeExtCode p1);

		[Register ("init", "()V", "GetInitHandler:Com.Jalrera.Dal.IPrinterInvoker, ZenbeNia.Droid.JalreraBindings")]
		void Init ();

		[Register ("invert", "(Z)V", "GetInvert_ZHandler:Com.Jalrera.Dal.IPrinterInvoker, ZenbeNia.Droid.JalreraBindings")]
		void Invert (bool p0);

		[Register ("leftIndent", "(I)V", "GetLeftIndent_IHandler:Com.Jalrera.Dal.IPrinterInvoker, ZenbeNia.Droid.JalreraBindings")]
		void LeftIndent (int p0);

		[Register ("presetCutPaper", "(I)V", "GetPresetCutPaper_IHandler:Com.Jalrera.Dal.IPrinterInvoker, ZenbeNia.Droid.JalreraBindings")]
		void PresetCutPaper (int p0);

		[Register ("print", "(Landroid/graphics/Bitmap;Lcom/jalrera/dal/IPrinter$IPinterListener;)V", "GetPrint_Landroid_graphics_Bitmap_Lcom_jalrera_dal_IPrinter_IPinterListener_Handler:Com.Jalrera.Dal.IPrinterInvoker, ZenbeNia.Droid.JalreraBindings")]
		void Print (global::Android.Graphics.Bitmap p0, global::Com.Jalrera.Dal.IPrinterPinterListener p1);

		[Register ("print", "(Landroid/graphics/Bitmap;ILcom/jalrera/dal/IPrinter$IPinterListener;)V", "GetPrint_Landroid_graphics_Bitmap_ILcom_jalrera_dal_IPrinter_IPinterListener_Handler:Com.Jalrera.Dal.IPrinterInvoker, ZenbeNia.Droid.JalreraBindings")]
		void Print (global::Android.Graphics.Bitmap p0, int p1, global::Com.Jalrera.Dal.IPrinterPinterListener p2);

		[Register ("printBitmap", "(Landroid/graphics/Bitmap;)V", "GetPrintBitmap_Landroid_graphics_Bitmap_Handler:Com.Jalrera.Dal.IPrinterInvoker, ZenbeNia.Droid.JalreraBindings")]
		void PrintBitmap (global::Android.Graphics.Bitmap p0);

		[Register ("printBitmapWithMonoThreshold", "(Landroid/graphics/Bitmap;I)V", "GetPrintBitmapWithMonoThreshold_Landroid_graphics_Bitmap_IHandler:Com.Jalrera.Dal.IPrinterInvoker, ZenbeNia.Droid.JalreraBindings")]
		void PrintBitmapWithMonoThreshold (global::Android.Graphics.Bitmap p0, int p1);

		[Register ("printStr", "(Ljava/lang/String;Ljava/lang/String;)V", "GetPrintStr_Ljava_lang_String_Ljava_lang_String_Handler:Com.Jalrera.Dal.IPrinterInvoker, ZenbeNia.Droid.JalreraBindings")]
		void PrintStr (string p0, string p1);

		/// <summary>
		/// The S in (S)V is a Java short, so the C# argument is short and a larger int needs an
		/// explicit cast.
		/// </summary>
		[Register ("setAlignMode", "(S)V", "GetSetAlignMode_SHandler:Com.Jalrera.Dal.IPrinterInvoker, ZenbeNia.Droid.JalreraBindings")]
		void SetAlignMode (short p0);

		[Register ("setFontPath", "(Ljava/lang/String;)V", "GetSetFontPath_Ljava_lang_String_Handler:Com.Jalrera.Dal.IPrinterInvoker, ZenbeNia.Droid.JalreraBindings")]
		void SetFontPath (string p0);

		[Register ("setGray", "(I)V", "GetSetGray_IHandler:Com.Jalrera.Dal.IPrinterInvoker, ZenbeNia.Droid.JalreraBindings")]
		void SetGray (int p0);

		/// <summary>
		/// Returns the Java boolean from setPrinterSize, so the caller can tell whether the size
		/// was accepted.
		/// </summary>
		[Register ("setPrinterSize", "(I)Z", "GetSetPrinterSize_IHandler:Com.Jalrera.Dal.IPrinterInvoker, ZenbeNia.Droid.JalreraBindings")]
		bool SetPrinterSize (int p0);

		/// <summary>
		/// B is a signed Java byte mapped to sbyte, range -128 to 127; a value such as 200 must be
		/// cast and arrives as -56.
		/// </summary>
		[Register ("spaceSet", "(BB)V", "GetSpaceSet_BBHandler:Com.Jalrera.Dal.IPrinterInvoker, ZenbeNia.Droid.JalreraBindings")]
		void SpaceSet (sbyte p0, sbyte p1);

		/// <summary>
		/// Unlike the other action methods, start returns a Java int (()I) to the caller.
		/// </summary>
		[Register ("start", "()I", "GetStartHandler:Com.Jalrera.Dal.IPrinterInvoker, ZenbeNia.Droid.JalreraBindings")]
		int Start ();

		[Register ("step", "(I)V", "GetStep_IHandler:Com.Jalrera.Dal.IPrinterInvoker, ZenbeNia.Droid.JalreraBindings")]
		void Step (int p0);
	}
}
