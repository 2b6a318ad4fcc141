/*
 * Binds the Java interface com.jalrera.dal.ILivenessDetector so that .NET code can call it through
 * a Java peer. Each member's Register attribute pairs a Java method name and JNI signature with a
 * handler getter on ILivenessDetectorInvoker in the ZenbeNia.Droid.JalreraBindings assembly, and
 * the runtime resolves calls by that text, so renaming a member or editing a signature string must
 * keep both sides matched. Detect and DetectLite return void and take a LivenessDetectListener, so
 * any outcome has to come back through that listener rather than as a return value. The two Init
 * overloads share the Java name "init" and are told apart only by their signatures "()V" and
 * "(Landroid/os/Bundle;)V", each with its own handler name. SetFaceUICallBack and
 * SetLiteUICallback each register a separate nested Java interface type. The interface itself
 * enforces no call order.
 */
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using System;
using Java.Interop;

namespace Com.Jalrera.Dal {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='ILivenessDetector']"
	[Register ("com/jalrera/dal/ILivenessDetector", "", "Com.Jalrera.Dal.ILivenessDetectorInvoker")]
	public interface ILivenessDetector : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {
		
		/// <summary>
		/// Read-only property bound to getCameraModel, whose signature "()Ljava/lang/String;" makes
		/// the Java string come back as a .NET string. Because no setter is registered, assigning a
		/// camera model from .NET is not possible through this interface.
		/// </summary>
		string CameraModel {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='ILivenessDetector']/method[@name='getCameraModel' and count(parameter)=0]"
			[Register ("getCameraModel", "()Ljava/lang/String;", "GetGetCameraModelHandler:Com.Jalrera.Dal.ILivenessDetectorInvoker, ZenbeNia.Droid.JalreraBindings")]
			get;
		}
		
		/// <summary>
		/// Read-only property bound to getConfig with signature "()Landroid/os/Bundle;". The same
		/// Bundle type is accepted by Init(Bundle) and Detect, so a configuration read here can be
		/// passed back into those calls. There is no setter on this property; configuration only
		/// goes in through those methods.
		/// </summary>
		global::Android.OS.Bundle Config {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='ILivenessDetector']/method[@name='getConfig' and count(parameter)=0]"
			[Register ("getConfig", "()Landroid/os/Bundle;", "GetGetConfigHandler:Com.Jalrera.Dal.ILivenessDetectorInvoker, ZenbeNia.Droid.JalreraBindings")]
			get;
		}
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='ILivenessDetector']/method[@name='detect' and count(parameter)=2 and parameter[1][@type='android.os.Bundle'] and parameter[2][@type='com.jalrera.dal.ILivenessDetector.LivenessDetectListener']]"
		[Register ("detect", "(Landroid/os/Bundle;Lcom/jalrera/dal/ILivenessDetector$LivenessDetectListener;)V", "GetDetect_Landroid_os_Bundle_Lcom_jalrera_dal_ILivenessDetector_LivenessDetectListener_Handler:Com.Jalrera.Dal.ILivenessDetectorInvoker, ZenbeNia.Droid.JalreraBindings")]
		void Detect (global::Android.OS.Bundle p0, global::Com.Jalrera.Dal.ILivenessDetectorLivenessDetectListener p1);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='ILivenessDetector']/method[@name='detectLite' and count(parameter)=1 and parameter[1][@type='com.jalrera.dal.ILivenessDetector.LivenessDetectListener']]"
		[Register ("detectLite", "(Lcom/jalrera/dal/ILivenessDetector$LivenessDetectListener;)V", "GetDetectLite_Lcom_jalrera_dal_ILivenessDetector_LivenessDetectListener_Handler:Com.Jalrera.Dal.ILivenessDetectorInvoker, ZenbeNia.Droid.JalreraBindings")]
		void DetectLite (global::Com.Jalrera.Dal.ILivenessDetectorLivenessDetectListener p0);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='ILivenessDetector']/method[@name='init' and count(parameter)=0]"
		[Register ("init", "()V", "GetInitHandler:Com.Jalrera.Dal.ILivenessDetectorInvoker, ZenbeNia.Droid.JalreraBindings")]
		void Init ();
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='ILivenessDetector']/method[@name='init' and count(parameter)=1 and parameter[1][@type='android.os.Bundle']]"
		[Register ("init", "(Landroid/os/Bundle;)V", "GetInit_Landroid_os_Bundle_Handler:Com.Jalrera.Dal.ILivenessDetectorInvoker, ZenbeNia.Droid.JalreraBindings")]
		void Init (global::Android.OS.Bundle p0);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='ILivenessDetector']/method[@name='release' and count(parameter)=0]"
		[Register ("release", "()V", "GetReleaseHandler:Com.Jalrera.Dal.ILivenessDetectorInvoker, ZenbeNia.Droid.JalreraBindings")]
		void Release ();
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='ILivenessDetector']/method[@name='setFaceUICallBack' and count(parameter)=1 and parameter[1][@type='com.jalrera.dal.ILivenessDetector.IFaceUIManager']]"
		[Register ("setFaceUICallBack", "(Lcom/jalrera/dal/ILivenessDetector$IFaceUIManager;)V", "GetSetFaceUICallBack_Lcom_jalrera_dal_ILivenessDetector_IFaceUIManager_Handler:Com.Jalrera.Dal.ILivenessDetectorInvoker, ZenbeNia.Droid.JalreraBindings")]
		void SetFaceUICallBack (global::Com.Jalrera.Dal.ILivenessDetectorFaceUIManager p0);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='ILivenessDetector']/method[@name='setLiteUICallback' and count(parameter)=1 and parameter[1][@type='com.jalrera.dal.ILivenessDetector.IPreviewFrame']]"
		[Register ("setLiteUICallback", "(Lcom/jalrera/dal/ILivenessDetector$IPreviewFrame;)V", "GetSetLiteUICallback_Lcom_jalrera_dal_ILivenessDetector_IPreviewFrame_Handler:Com.Jalrera.Dal.ILivenessDetectorInvoker, ZenbeNia.Droid.JalreraBindings")]
		void SetLiteUICallback (global::Com.Jalrera.Dal.ILivenessDetectorPreviewFrame p0);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='ILivenessDetector']/method[@name='stop' and count(parameter)=0]"
		[Register ("stop", "()V", "GetStopHandler:Com.Jalrera.Dal.ILivenessDetectorInvoker, ZenbeNia.Droid.JalreraBindings")]
		void Stop ();
		
	}
}
