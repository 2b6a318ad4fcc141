/*
 * Callback interface handed to IScanner.Start: Java invokes OnRead with a ScanResult wrapper, and
 * OnFinish or OnCancel with no arguments, each dispatched to a C# implementation through the
 * handler named on that member.
 */
using System;
using Android.Runtime;

namespace Com.Jalrera.Dal
{
	[Register("com/jalrera/dal/IScanner$IScanListener", "", "Com.Jalrera.Dal.IScannerScanListenerInvoker")]
	public interface IScannerScanListener : global::Android.Runtime.IJavaObject, IDisposable
	{
		[Register ("onCancel", "()V", "GetOnCancelHandler:Com.Jalrera.Dal.IScannerScanListenerInvoker, ZenbeNia.Droid.JalreraBindings")]
		void OnCancel ();

		[Register ("onFinish", "()V", "GetOnFinishHandler:Com.Jalrera.Dal.IScannerScanListenerInvoker, ZenbeNia.Droid.JalreraBindings")]
		void OnFinish ();

		[Register ("onRead", "(Lcom/jalrera/dal/entity/ScanResult;)V", "GetOnRead_Lcom_jalrera_dal_entity_ScanResult_Handler:Com.Jalrera.Dal.IScannerScanListenerInvoker, ZenbeNia.Droid.JalreraBindings")]
		void OnRead (global::Com.Jalrera.Dal.Entity.ScanResult p0);
	}
}
