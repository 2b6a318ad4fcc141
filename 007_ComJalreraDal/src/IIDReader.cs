using Android;
using Android.Runtime;
using System;
using Java.Interop;

namespace Com.Jalrera.Dal {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IIDReader']"
	[Register ("com/jalrera/dal/IIDReader", "", "Com.Jalrera.Dal.IIDReaderInvoker")]
	public interface IIDReader : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IIDReader']/method[@name='start' and count(parameter)=1 and parameter[1][@type='com.jalrera.dal.IIDReader.IDReadListener']]"
		[Register ("start", "(Lcom/jalrera/dal/IIDReader$IDReadListener;)V", "GetStart_Lcom_jalrera_dal_IIDReader_IDReadListener_Handler:Com.Jalrera.Dal.IIDReaderInvoker, ZenbeNia.Droid.JalreraBindings")]
		void Start (global::Com.Jalrera.Dal.IIDReaderDReadListener p0);
		
	}
}
