using Android.Runtime;
using System;
using Java.Interop;

namespace Com.Jalrera.Dal {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='ILPR.ILPRListener']"
	[Register ("com/jalrera/dal/ILPR$ILPRListener", "", "Com.Jalrera.Dal.ILPRLPRListenerInvoker")]
	public interface ILPRLPRListener : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='ILPR.ILPRListener']/method[@name='onError' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("onError", "(I)V", "GetOnError_IHandler:Com.Jalrera.Dal.ILPRLPRListenerInvoker, ZenbeNia.Droid.JalreraBindings")]
		void OnError (int p0);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='ILPR.ILPRListener']/method[@name='onSuccess' and count(parameter)=1 and parameter[1][@type='com.jalrera.dal.entity.LPRResult']]"
		[Register ("onSuccess", "(Lcom/jalrera/dal/entity/LPRResult;)V", "GetOnSuccess_Lcom_jalrera_dal_entity_LPRResult_Handler:Com.Jalrera.Dal.ILPRLPRListenerInvoker, ZenbeNia.Droid.JalreraBindings")]
		void OnSuccess (global::Com.Jalrera.Dal.Entity.LPRResult p0);
		
	}
}
