using Android.Runtime;
using System;
using Java.Interop;

namespace Com.Jalrera.Dal {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IKeyBoard']"
	[Register ("com/jalrera/dal/IKeyBoard", "", "Com.Jalrera.Dal.IKeyBoardInvoker")]
	public interface IKeyBoard : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {
		
		/// <summary>
		/// The getter is bound to isHit "()Z". The "is" prefix makes the binding expose it as the
		/// bool property IsHit, and every read queries the Java side again rather than returning a
		/// cached value.
		/// </summary>
		bool IsHit {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IKeyBoard']/method[@name='isHit' and count(parameter)=0]"
			[Register ("isHit", "()Z", "GetIsHitHandler:Com.Jalrera.Dal.IKeyBoardInvoker, ZenbeNia.Droid.JalreraBindings")]
			get;
		}
		
		/// <summary>
		/// The key is returned as the EKeyCode entity, which is a Java object, rather than an int.
		/// Comparisons should therefore use that type's own members instead of numeric codes.
		/// </summary>
		global::Com.Jalrera.Dal.Entity.EKeyCode Key {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IKeyBoard']/method[@name='getKey' and count(parameter)=0]"
			[Register ("getKey", "()Lcom/jalrera/dal/entity/EKeyCode;", "GetGetKeyHandler:Com.Jalrera.Dal.IKeyBoardInvoker, ZenbeNia.Droid.JalreraBindings")]
			get;
		}
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IKeyBoard']/method[@name='clear' and count(parameter)=0]"
		[Register ("clear", "()V", "GetClearHandler:Com.Jalrera.Dal.IKeyBoardInvoker, ZenbeNia.Droid.JalreraBindings")]
		[global::System.Obsolete (@"deprecated")]
		void Clear ();
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IKeyBoard']/method[@name='setLight' and count(parameter)=2 and parameter[1][@type='byte'] and parameter[2][@type='byte']]"
		[Register ("setLight", "(BB)V", "GetSetLight_BBHandler:Com.Jalrera.Dal.IKeyBoardInvoker, ZenbeNia.Droid.JalreraBindings")]
		void SetLight (sbyte p0, sbyte p1);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IKeyBoard']/method[@name='setMute' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setMute", "(Z)V", "GetSetMute_ZHandler:Com.Jalrera.Dal.IKeyBoardInvoker, ZenbeNia.Droid.JalreraBindings")]
		[global::System.Obsolete (@"deprecated")]
		void SetMute (bool p0);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IKeyBoard']/method[@name='setVolume' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setVolume", "(I)V", "GetSetVolume_IHandler:Com.Jalrera.Dal.IKeyBoardInvoker, ZenbeNia.Droid.JalreraBindings")]
		[global::System.Obsolete (@"deprecated")]
		void SetVolume (int p0);
		
	}
}
