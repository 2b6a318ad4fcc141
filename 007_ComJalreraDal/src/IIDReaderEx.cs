using Android.Runtime;
using System;
using Java.Interop;

namespace Com.Jalrera.Dal {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IIDReaderEx']"
	[Register ("com/jalrera/dal/IIDReaderEx", "", "Com.Jalrera.Dal.IIDReaderExInvoker")]
	public interface IIDReaderEx : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IIDReaderEx']/method[@name='start' and count(parameter)=1 and parameter[1][@type='com.jalrera.dal.IIDReaderEx.IDReaderExListener']]"
		[Register ("start", "(Lcom/jalrera/dal/IIDReaderEx$IDReaderExListener;)V", "GetStart_Lcom_jalrera_dal_IIDReaderEx_IDReaderExListener_Handler:Com.Jalrera.Dal.IIDReaderExInvoker, ZenbeNia.Droid.JalreraBindings")]
		void Start (global::Com.Jalrera.Dal.IIDReaderExDReaderExListener p0);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IIDReaderEx']/method[@name='stop' and count(parameter)=0]"
		[Register ("stop", "()V", "GetStopHandler:Com.Jalrera.Dal.IIDReaderExInvoker, ZenbeNia.Droid.JalreraBindings")]
		void Stop ();
		
	}
}
