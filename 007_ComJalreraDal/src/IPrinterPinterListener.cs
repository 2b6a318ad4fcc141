/*
 * Callback interface passed to IPrinter.Print: Java calls OnError with an int or OnSucc with no
 * arguments, reaching a C# implementation through the handler name registered on each member.
 */
using System;
using Android.Runtime;

namespace Com.Jalrera.Dal
{
	[Register("com/jalrera/dal/IPrinter$IPinterListener", "", "Com.Jalrera.Dal.IPrinterPinterListenerInvoker")]
	public interface IPrinterPinterListener : global::Android.Runtime.IJavaObject, IDisposable
	{
		[Register ("onError", "(I)V", "GetOnError_IHandler:Com.Jalrera.Dal.IPrinterPinterListenerInvoker, ZenbeNia.Droid.JalreraBindings")]
		void OnError (int p0);

		[Register ("onSucc", "()V", "GetOnSuccHandler:Com.Jalrera.Dal.IPrinterPinterListenerInvoker, ZenbeNia.Droid.JalreraBindings")]
		void OnSucc ();
	}
}
