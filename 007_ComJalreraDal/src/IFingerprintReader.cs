using Android.Runtime;
using System;
using Java.Interop;

namespace Com.Jalrera.Dal {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IFingerprintReader']"
	[Register ("com/jalrera/dal/IFingerprintReader", "", "Com.Jalrera.Dal.IFingerprintReaderInvoker")]
	public interface IFingerprintReader : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IFingerprintReader']/method[@name='close' and count(parameter)=0]"
		[Register ("close", "()V", "GetCloseHandler:Com.Jalrera.Dal.IFingerprintReaderInvoker, ZenbeNia.Droid.JalreraBindings")]
		void Close ();
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IFingerprintReader']/method[@name='compareFeature' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='byte[]'] and parameter[3][@type='byte[]']]"
		[Register ("compareFeature", "(I[B[B)I", "GetCompareFeature_IarrayBarrayBHandler:Com.Jalrera.Dal.IFingerprintReaderInvoker, ZenbeNia.Droid.JalreraBindings")]
		int CompareFeature (int p0, byte[] p1, byte[] p2);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IFingerprintReader']/method[@name='extractFeature' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='com.jalrera.dal.IFingerprintReader.FingerprintListener']]"
		[Register ("extractFeature", "(ILcom/jalrera/dal/IFingerprintReader$FingerprintListener;)V", "GetExtractFeature_ILcom_jalrera_dal_IFingerprintReader_FingerprintListener_Handler:Com.Jalrera.Dal.IFingerprintReaderInvoker, ZenbeNia.Droid.JalreraBindings")]
		void ExtractFeature (int p0, global::Com.Jalrera.Dal.IFingerprintReaderFingerprintListener p1);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IFingerprintReader']/method[@name='extractImage' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='com.jalrera.dal.IFingerprintReader.FingerprintListener']]"
		[Register ("extractImage", "(IILcom/jalrera/dal/IFingerprintReader$FingerprintListener;)V", "GetExtractImage_IILcom_jalrera_dal_IFingerprintReader_FingerprintListener_Handler:Com.Jalrera.Dal.IFingerprintReaderInvoker, ZenbeNia.Droid.JalreraBindings")]
		void ExtractImage (int p0, int p1, global::Com.Jalrera.Dal.IFingerprintReaderFingerprintListener p2);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IFingerprintReader']/method[@name='open' and count(parameter)=0]"
		[Register ("open", "()V", "GetOpenHandler:Com.Jalrera.Dal.IFingerprintReaderInvoker, ZenbeNia.Droid.JalreraBindings")]
		void Open ();
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IFingerprintReader']/method[@name='setImageSize' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
		[Register ("setImageSize", "(II)V", "GetSetImageSize_IIHandler:Com.Jalrera.Dal.IFingerprintReaderInvoker, ZenbeNia.Droid.JalreraBindings")]
		void SetImageSize (int p0, int p1);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IFingerprintReader']/method[@name='setTimeout' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setTimeout", "(I)V", "GetSetTimeout_IHandler:Com.Jalrera.Dal.IFingerprintReaderInvoker, ZenbeNia.Droid.JalreraBindings")]
		void SetTimeout (int p0);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IFingerprintReader']/method[@name='start' and count(parameter)=1 and parameter[1][@type='com.jalrera.dal.IFingerprintReader.FingerprintListener']]"
		[Register ("start", "(Lcom/jalrera/dal/IFingerprintReader$FingerprintListener;)V", "GetStart_Lcom_jalrera_dal_IFingerprintReader_FingerprintListener_Handler:Com.Jalrera.Dal.IFingerprintReaderInvoker, ZenbeNia.Droid.JalreraBindings")]
		[global::System.Obsolete (@"deprecated")]
		void Start (global::Com.Jalrera.Dal.IFingerprintReaderFingerprintListener p0);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IFingerprintReader']/method[@name='stop' and count(parameter)=0]"
		[Register ("stop", "()V", "GetStopHandler:Com.Jalrera.Dal.IFingerprintReaderInvoker, ZenbeNia.Droid.JalreraBindings")]
		void Stop ();
		
	}
}
