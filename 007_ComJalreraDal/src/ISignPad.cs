/*
 * Binds the Java ISignPad interface: SetPort takes an EUartPort entity, SignStart sends a string
 * and returns a SignPadResp wrapper, and Cancel, ShowIdleScreen and DisplayWord each return a Java
 * int.
 */
using System;
using Android.Runtime;

namespace Com.Jalrera.Dal
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='ISignPad']"
	[Register ("com/jalrera/dal/ISignPad", "", "Com.Jalrera.Dal.ISignPadInvoker")]
	public interface ISignPad : global::Android.Runtime.IJavaObject, global::System.IDisposable
	{
		[Register ("cancel", "()I", "GetCancelHandler:Com.Jalrera.Dal.ISignPadInvoker, ZenbeNia.Droid.JalreraBindings")]
		int Cancel ();

		[Register ("displayWord", "(IIBBBI)I", "GetDisplayWord_IIBBBIHandler:Com.Jalrera.Dal.ISignPadInvoker, ZenbeNia.Droid.JalreraBindings")]
		int DisplayWord (int p0, int p1, sbyte p2, sbyte p3, sbyte p4, int p5);

		[Register ("setPort", "(Lcom/jalrera/dal/entity/EUartPort;)V", "GetSetPort_Lcom_jalrera_dal_entity_EUartPort_Handler:Com.Jalrera.Dal.ISignPadInvoker, ZenbeNia.Droid.JalreraBindings")]
		void SetPort (global::Com.Jalrera.Dal.Entity.EUartPort p0);

		[Register ("showIdleScreen", "()I", "GetShowIdleScreenHandler:Com.Jalrera.Dal.ISignPadInvoker, ZenbeNia.Droid.JalreraBindings")]
		int ShowIdleScreen ();

		[Register ("signStart", "(Ljava/lang/String;)Lcom/jalrera/dal/entity/SignPadResp;", "GetSignStart_Ljava_lang_String_Handler:Com.Jalrera.Dal.ISignPadInvoker, ZenbeNia.Droid.JalreraBindings")]
		global::Com.Jalrera.Dal.Entity.SignPadResp SignStart (string p0);
	}
}
