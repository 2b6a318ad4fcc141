using Android.OS;
using Android.Runtime;
using System;
using Java.Interop;

namespace Com.Jalrera.Dal {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='ILPR']"
	[Register ("com/jalrera/dal/ILPR", "", "Com.Jalrera.Dal.ILPRInvoker")]
	public interface ILPR : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {
		
		/// <summary>
		/// IsOpened and IsStarted are separate flags because Open and StartPreview are separate
		/// calls. A caller should check IsOpened before calling StartPreview, and IsStarted before
		/// calling StopPreview.
		/// </summary>
		bool IsOpened {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='ILPR']/method[@name='isOpened' and count(parameter)=0]"
			[Register ("isOpened", "()Z", "GetIsOpenedHandler:Com.Jalrera.Dal.ILPRInvoker, ZenbeNia.Droid.JalreraBindings")]
			get;
		}
		
		/// <summary>
		/// Each read goes through "()Z" to the Java object, so the value reflects the current Java
		/// state and is not cached on the managed side.
		/// </summary>
		bool IsStarted {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='ILPR']/method[@name='isStarted' and count(parameter)=0]"
			[Register ("isStarted", "()Z", "GetIsStartedHandler:Com.Jalrera.Dal.ILPRInvoker, ZenbeNia.Droid.JalreraBindings")]
			get;
		}
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='ILPR']/method[@name='close' and count(parameter)=0]"
		[Register ("close", "()V", "GetCloseHandler:Com.Jalrera.Dal.ILPRInvoker, ZenbeNia.Droid.JalreraBindings")]
		void Close ();
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='ILPR']/method[@name='open' and count(parameter)=0]"
		[Register ("open", "()V", "GetOpenHandler:Com.Jalrera.Dal.ILPRInvoker, ZenbeNia.Droid.JalreraBindings")]
		void Open ();
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='ILPR']/method[@name='setAuthId' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setAuthId", "(Ljava/lang/String;)V", "GetSetAuthId_Ljava_lang_String_Handler:Com.Jalrera.Dal.ILPRInvoker, ZenbeNia.Droid.JalreraBindings")]
		void SetAuthId (string p0);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='ILPR']/method[@name='setPreviewParam' and count(parameter)=1 and parameter[1][@type='android.os.Bundle']]"
		[Register ("setPreviewParam", "(Landroid/os/Bundle;)V", "GetSetPreviewParam_Landroid_os_Bundle_Handler:Com.Jalrera.Dal.ILPRInvoker, ZenbeNia.Droid.JalreraBindings")]
		void SetPreviewParam (global::Android.OS.Bundle p0);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='ILPR']/method[@name='startPreview' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='com.jalrera.dal.ILPR.ILPRListener']]"
		[Register ("startPreview", "(IILcom/jalrera/dal/ILPR$ILPRListener;)V", "GetStartPreview_IILcom_jalrera_dal_ILPR_ILPRListener_Handler:Com.Jalrera.Dal.ILPRInvoker, ZenbeNia.Droid.JalreraBindings")]
		void StartPreview (int p0, int p1, global::Com.Jalrera.Dal.ILPRLPRListener p2);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='ILPR']/method[@name='stopPreview' and count(parameter)=0]"
		[Register ("stopPreview", "()V", "GetStopPreviewHandler:Com.Jalrera.Dal.ILPRInvoker, ZenbeNia.Droid.JalreraBindings")]
		void StopPreview ();
		
	}
}
