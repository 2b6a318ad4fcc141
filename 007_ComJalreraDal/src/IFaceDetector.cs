using Android;
using Android.Graphics;
using Android.Runtime;
using System.Collections.Generic;
using System;
using Java.Interop;

namespace Com.Jalrera.Dal {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IFaceDetector']"
	[Register ("com/jalrera/dal/IFaceDetector", "", "Com.Jalrera.Dal.IFaceDetectorInvoker")]
	public interface IFaceDetector : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IFaceDetector']/method[@name='compare' and count(parameter)=2 and parameter[1][@type='android.graphics.Bitmap'] and parameter[2][@type='android.graphics.Bitmap']]"
		[Register ("compare", "(Landroid/graphics/Bitmap;Landroid/graphics/Bitmap;)F", "GetCompare_Landroid_graphics_Bitmap_Landroid_graphics_Bitmap_Handler:Com.Jalrera.Dal.IFaceDetectorInvoker, ZenbeNia.Droid.JalreraBindings")]
		float Compare (global::Android.Graphics.Bitmap p0, global::Android.Graphics.Bitmap p1);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IFaceDetector']/method[@name='compare' and count(parameter)=2 and parameter[1][@type='android.graphics.Bitmap'] and parameter[2][@type='float[]']]"
		[Register ("compare", "(Landroid/graphics/Bitmap;[F)F", "GetCompare_Landroid_graphics_Bitmap_arrayFHandler:Com.Jalrera.Dal.IFaceDetectorInvoker, ZenbeNia.Droid.JalreraBindings")]
		float Compare (global::Android.Graphics.Bitmap p0, float[] p1);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IFaceDetector']/method[@name='compare' and count(parameter)=2 and parameter[1][@type='float[]'] and parameter[2][@type='float[]']]"
		[Register ("compare", "([F[F)F", "GetCompare_arrayFarrayFHandler:Com.Jalrera.Dal.IFaceDetectorInvoker, ZenbeNia.Droid.JalreraBindings")]
		float Compare (float[] p0, float[] p1);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IFaceDetector']/method[@name='detect' and count(parameter)=1 and parameter[1][@type='android.graphics.Bitmap']]"
		[Register ("detect", "(Landroid/graphics/Bitmap;)Ljava/util/List;", "GetDetect_Landroid_graphics_Bitmap_Handler:Com.Jalrera.Dal.IFaceDetectorInvoker, ZenbeNia.Droid.JalreraBindings")]
		System.Collections.Generic.IList<global::Com.Jalrera.Dal.Entity.FaceInfo> Detect (global::Android.Graphics.Bitmap p0);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IFaceDetector']/method[@name='extractFeature' and count(parameter)=1 and parameter[1][@type='android.graphics.Bitmap']]"
		[Register ("extractFeature", "(Landroid/graphics/Bitmap;)[F", "GetExtractFeature_Landroid_graphics_Bitmap_Handler:Com.Jalrera.Dal.IFaceDetectorInvoker, ZenbeNia.Droid.JalreraBindings")]
		float[] ExtractFeature (global::Android.Graphics.Bitmap p0);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IFaceDetector']/method[@name='init' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("init", "(I)V", "GetInit_IHandler:Com.Jalrera.Dal.IFaceDetectorInvoker, ZenbeNia.Droid.JalreraBindings")]
		void Init (int p0);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IFaceDetector']/method[@name='release' and count(parameter)=0]"
		[Register ("release", "()V", "GetReleaseHandler:Com.Jalrera.Dal.IFaceDetectorInvoker, ZenbeNia.Droid.JalreraBindings")]
		void Release ();
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IFaceDetector']/method[@name='setAppId' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setAppId", "(Ljava/lang/String;)V", "GetSetAppId_Ljava_lang_String_Handler:Com.Jalrera.Dal.IFaceDetectorInvoker, ZenbeNia.Droid.JalreraBindings")]
		void SetAppId (string p0);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IFaceDetector']/method[@name='setConfig' and count(parameter)=1 and parameter[1][@type='com.jalrera.dal.entity.FaceConfig']]"
		[Register ("setConfig", "(Lcom/jalrera/dal/entity/FaceConfig;)V", "GetSetConfig_Lcom_jalrera_dal_entity_FaceConfig_Handler:Com.Jalrera.Dal.IFaceDetectorInvoker, ZenbeNia.Droid.JalreraBindings")]
		void SetConfig (global::Com.Jalrera.Dal.Entity.FaceConfig p0);
		
	}
}
