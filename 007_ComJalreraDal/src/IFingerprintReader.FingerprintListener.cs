using Android.Runtime;
using System;
using Java.Interop;

namespace Com.Jalrera.Dal {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IFingerprintReader.FingerprintListener']"
	[Register ("com/jalrera/dal/IFingerprintReader$FingerprintListener", "", "Com.Jalrera.Dal.IFingerprintReaderFingerprintListenerInvoker")]
	public interface IFingerprintReaderFingerprintListener : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IFingerprintReader.FingerprintListener']/method[@name='onError' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("onError", "(I)V", "GetOnError_IHandler:Com.Jalrera.Dal.IFingerprintReaderFingerprintListenerInvoker, ZenbeNia.Droid.JalreraBindings")]
		void OnError (int p0);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IFingerprintReader.FingerprintListener']/method[@name='onSuccess' and count(parameter)=1 and parameter[1][@type='com.jalrera.dal.entity.FingerprintResult']]"
		[Register ("onSuccess", "(Lcom/jalrera/dal/entity/FingerprintResult;)V", "GetOnSuccess_Lcom_jalrera_dal_entity_FingerprintResult_Handler:Com.Jalrera.Dal.IFingerprintReaderFingerprintListenerInvoker, ZenbeNia.Droid.JalreraBindings")]
		void OnSuccess (global::Com.Jalrera.Dal.Entity.FingerprintResult p0);
		
	}
}
