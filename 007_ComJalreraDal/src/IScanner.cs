/*
 * Binds a Java scanner interface whose members split into configuration calls (port, scanner type,
 * timeout, continuous count and interval, flash) and a session begun by Start with an
 * IScannerScanListener and ended by Stop, alongside Open and Close. Some setters return a Java
 * boolean and the rest return nothing, so only those results can be checked.
 */
using System;
using Android.Runtime;

namespace Com.Jalrera.Dal
{
	[Register ("com/jalrera/dal/IScanner", "", "Com.Jalrera.Dal.IScannerInvoker")]
	public interface IScanner : global::Android.Runtime.IJavaObject, global::System.IDisposable
	{
		[Register ("close", "()V", "GetCloseHandler:Com.Jalrera.Dal.IScannerInvoker, ZenbeNia.Droid.JalreraBindings")]
		void Close ();

		/// <summary>
		/// Open returns a Java boolean here, whereas IScannerHw.Open returns void.
		/// </summary>
		[Register ("open", "()Z", "GetOpenHandler:Com.Jalrera.Dal.IScannerInvoker, ZenbeNia.Droid.JalreraBindings")]
		bool Open ();

		[Register ("setContinuousInterval", "(I)V", "GetSetContinuousInterval_IHandler:Com.Jalrera.Dal.IScannerInvoker, ZenbeNia.Droid.JalreraBindings")]
		void SetContinuousInterval (int p0);

		/// <summary>
		/// Returns a boolean (I)Z, while SetContinuousInterval with the same int argument returns
		/// nothing.
		/// </summary>
		[Register ("setContinuousTimes", "(I)Z", "GetSetContinuousTimes_IHandler:Com.Jalrera.Dal.IScannerInvoker, ZenbeNia.Droid.JalreraBindings")]
		bool SetContinuousTimes (int p0);

		[Register ("setFlashOn", "(Z)Z", "GetSetFlashOn_ZHandler:Com.Jalrera.Dal.IScannerInvoker, ZenbeNia.Droid.JalreraBindings")]
		bool SetFlashOn (bool p0);

		[Register ("setPort", "(Lcom/jalrera/dal/entity/EUartPort;)V", "GetSetPort_Lcom_jalrera_dal_entity_EUartPort_Handler:Com.Jalrera.Dal.IScannerInvoker, ZenbeNia.Droid.JalreraBindings")]
		void SetPort (global::Com.Jalrera.Dal.Entity.EUartPort p0);

		[Register ("setScannerType", "(I)Z", "GetSetScannerType_IHandler:Com.Jalrera.Dal.IScannerInvoker, ZenbeNia.Droid.JalreraBindings")]
		bool SetScannerType (int p0);

		[Register ("setTimeOut", "(I)V", "GetSetTimeOut_IHandler:Com.Jalrera.Dal.IScannerInvoker, ZenbeNia.Droid.JalreraBindings")]
		void SetTimeOut (int p0);

		/// <summary>
		/// Returns void; results arrive later through the listener's OnRead, OnFinish and OnCancel
		/// rather than as a return value.
		/// </summary>
		[Register ("start", "(Lcom/jalrera/dal/IScanner$IScanListener;)V", "GetStart_Lcom_jalrera_dal_IScanner_IScanListener_Handler:Com.Jalrera.Dal.IScannerInvoker, ZenbeNia.Droid.JalreraBindings")]
		void Start (global::Com.Jalrera.Dal.IScannerScanListener p0);

		[Register ("stop", "()V", "GetStopHandler:Com.Jalrera.Dal.IScannerInvoker, ZenbeNia.Droid.JalreraBindings")]
		void Stop ();
	}
}
