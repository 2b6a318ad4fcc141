using Android;
using Android.Runtime;
using System;
using Java.Interop;

namespace Com.Jalrera.Dal {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IIDReaderEx.IDReaderExListener']"
	[Register ("com/jalrera/dal/IIDReaderEx$IDReaderExListener", "", "Com.Jalrera.Dal.IIDReaderExDReaderExListenerInvoker")]
	public interface IIDReaderExDReaderExListener : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IIDReaderEx.IDReaderExListener']/method[@name='onError' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("onError", "(I)V", "GetOnError_IHandler:Com.Jalrera.Dal.IIDReaderExDReaderExListenerInvoker, ZenbeNia.Droid.JalreraBindings")]
		void OnError (int p0);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IIDReaderEx.IDReaderExListener']/method[@name='onSuccess' and count(parameter)=1 and parameter[1][@type='com.jalrera.dal.entity.IDReadResult']]"
		[Register ("onSuccess", "(Lcom/jalrera/dal/entity/IDReadResult;)V", "GetOnSuccess_Lcom_jalrera_dal_entity_IDReadResult_Handler:Com.Jalrera.Dal.IIDReaderExDReaderExListenerInvoker, ZenbeNia.Droid.JalreraBindings")]
		void OnSuccess (global::Com.Jalrera.Dal.Entity.IDReadResult p0);
		
	}
}
