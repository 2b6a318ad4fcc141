using Android.Runtime;
using System;
using Java.Interop;

namespace Com.Jalrera.Dal {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IIcc']"
	[Register ("com/jalrera/dal/IIcc", "", "Com.Jalrera.Dal.IIccInvoker")]
	public interface IIcc : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {
		
		/// <summary>
		/// Each memory-card accessor returns a separate interface from com.jalrera.dal.memorycard. The
		/// JNI return type in the signature must name that exact interface, or the Java method will
		/// not be found when the getter is first invoked.
		/// </summary>
		global::Com.Jalrera.Dal.Memorycard.ICardAT24Cxx CardAT24Cxx {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IIcc']/method[@name='getCardAT24Cxx' and count(parameter)=0]"
			[Register ("getCardAT24Cxx", "()Lcom/jalrera/dal/memorycard/ICardAT24Cxx;", "GetGetCardAT24CxxHandler:Com.Jalrera.Dal.IIccInvoker, ZenbeNia.Droid.JalreraBindings")]
			get;
		}
		
		/// <summary>
		/// The getter is registered as getCardAT88SC102 with a return type of ICardAT88SC102. The
		/// managed property name is derived by dropping "get", so the Java and C# names must stay
		/// aligned.
		/// </summary>
		global::Com.Jalrera.Dal.Memorycard.ICardAT88SC102 CardAT88SC102 {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IIcc']/method[@name='getCardAT88SC102' and count(parameter)=0]"
			[Register ("getCardAT88SC102", "()Lcom/jalrera/dal/memorycard/ICardAT88SC102;", "GetGetCardAT88SC102Handler:Com.Jalrera.Dal.IIccInvoker, ZenbeNia.Droid.JalreraBindings")]
			get;
		}
		
		/// <summary>
		/// This getter follows the same binding pattern as its sibling accessors. Only the Java
		/// method name and the returned interface type differ between them.
		/// </summary>
		global::Com.Jalrera.Dal.Memorycard.ICardAT88SC153 CardAT88SC153 {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IIcc']/method[@name='getCardAT88SC153' and count(parameter)=0]"
			[Register ("getCardAT88SC153", "()Lcom/jalrera/dal/memorycard/ICardAT88SC153;", "GetGetCardAT88SC153Handler:Com.Jalrera.Dal.IIccInvoker, ZenbeNia.Droid.JalreraBindings")]
			get;
		}
		
		/// <summary>
		/// The getter is bound through "()Lcom/jalrera/dal/memorycard/ICardAT88SC1608;". The handler
		/// name in the third Register argument resolves against IIccInvoker in the
		/// ZenbeNia.Droid.JalreraBindings assembly, so moving that invoker class to another assembly
		/// breaks dispatch.
		/// </summary>
		global::Com.Jalrera.Dal.Memorycard.ICardAT88SC1608 CardAT88SC1608 {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IIcc']/method[@name='getCardAT88SC1608' and count(parameter)=0]"
			[Register ("getCardAT88SC1608", "()Lcom/jalrera/dal/memorycard/ICardAT88SC1608;", "GetGetCardAT88SC1608Handler:Com.Jalrera.Dal.IIccInvoker, ZenbeNia.Droid.JalreraBindings")]
			get;
		}
		
		/// <summary>
		/// The property is read-only because the Java interface exposes no matching setter. Every
		/// call crosses the JNI boundary, so cache the result if it is used repeatedly.
		/// </summary>
		global::Com.Jalrera.Dal.Memorycard.ICardSle4428 CardSle4428 {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IIcc']/method[@name='getCardSle4428' and count(parameter)=0]"
			[Register ("getCardSle4428", "()Lcom/jalrera/dal/memorycard/ICardSle4428;", "GetGetCardSle4428Handler:Com.Jalrera.Dal.IIccInvoker, ZenbeNia.Droid.JalreraBindings")]
			get;
		}
		
		/// <summary>
		/// This accessor is bound like the others. The slot arguments of the IIcc methods are sbyte
		/// because Java byte is signed, so slot numbers above 127 cannot be passed.
		/// </summary>
		global::Com.Jalrera.Dal.Memorycard.ICardSle4442 CardSle4442 {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IIcc']/method[@name='getCardSle4442' and count(parameter)=0]"
			[Register ("getCardSle4442", "()Lcom/jalrera/dal/memorycard/ICardSle4442;", "GetGetCardSle4442Handler:Com.Jalrera.Dal.IIccInvoker, ZenbeNia.Droid.JalreraBindings")]
			get;
		}
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IIcc']/method[@name='autoResp' and count(parameter)=2 and parameter[1][@type='byte'] and parameter[2][@type='boolean']]"
		[Register ("autoResp", "(BZ)V", "GetAutoResp_BZHandler:Com.Jalrera.Dal.IIccInvoker, ZenbeNia.Droid.JalreraBindings")]
		void AutoResp (sbyte p0, bool p1);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IIcc']/method[@name='close' and count(parameter)=1 and parameter[1][@type='byte']]"
		[Register ("close", "(B)V", "GetClose_BHandler:Com.Jalrera.Dal.IIccInvoker, ZenbeNia.Droid.JalreraBindings")]
		void Close (sbyte p0);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IIcc']/method[@name='cmdExchange' and count(parameter)=2 and parameter[1][@type='byte'] and parameter[2][@type='byte[]']]"
		[Register ("cmdExchange", "(B[B)[B", "GetCmdExchange_BarrayBHandler:Com.Jalrera.Dal.IIccInvoker, ZenbeNia.Droid.JalreraBindings")]
		byte[] CmdExchange (sbyte p0, byte[] p1);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IIcc']/method[@name='detect' and count(parameter)=1 and parameter[1][@type='byte']]"
		[Register ("detect", "(B)Z", "GetDetect_BHandler:Com.Jalrera.Dal.IIccInvoker, ZenbeNia.Droid.JalreraBindings")]
		bool Detect (sbyte p0);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IIcc']/method[@name='init' and count(parameter)=1 and parameter[1][@type='byte']]"
		[Register ("init", "(B)[B", "GetInit_BHandler:Com.Jalrera.Dal.IIccInvoker, ZenbeNia.Droid.JalreraBindings")]
		byte[] Init (sbyte p0);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IIcc']/method[@name='isoCommand' and count(parameter)=2 and parameter[1][@type='byte'] and parameter[2][@type='byte[]']]"
		[Register ("isoCommand", "(B[B)[B", "GetIsoCommand_BarrayBHandler:Com.Jalrera.Dal.IIccInvoker, ZenbeNia.Droid.JalreraBindings")]
		byte[] IsoCommand (sbyte p0, byte[] p1);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IIcc']/method[@name='isoCommandByApdu' and count(parameter)=2 and parameter[1][@type='byte'] and parameter[2][@type='com.jalrera.dal.entity.ApduSendInfo']]"
		[Register ("isoCommandByApdu", "(BLcom/jalrera/dal/entity/ApduSendInfo;)Lcom/jalrera/dal/entity/ApduRespInfo;", "GetIsoCommandByApdu_BLcom_jalrera_dal_entity_ApduSendInfo_Handler:Com.Jalrera.Dal.IIccInvoker, ZenbeNia.Droid.JalreraBindings")]
		global::Com.Jalrera.Dal.Entity.ApduRespInfo IsoCommandByApdu (sbyte p0, global::Com.Jalrera.Dal.Entity.ApduSendInfo p1);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IIcc']/method[@name='light' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("light", "(Z)V", "GetLight_ZHandler:Com.Jalrera.Dal.IIccInvoker, ZenbeNia.Droid.JalreraBindings")]
		void Light (bool p0);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IIcc']/method[@name='readParam' and count(parameter)=1 and parameter[1][@type='byte']]"
		[Register ("readParam", "(B)Lcom/jalrera/dal/entity/IccPara;", "GetReadParam_BHandler:Com.Jalrera.Dal.IIccInvoker, ZenbeNia.Droid.JalreraBindings")]
		global::Com.Jalrera.Dal.Entity.IccPara ReadParam (sbyte p0);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IIcc']/method[@name='setParam' and count(parameter)=2 and parameter[1][@type='byte'] and parameter[2][@type='com.jalrera.dal.entity.IccPara']]"
		[Register ("setParam", "(BLcom/jalrera/dal/entity/IccPara;)V", "GetSetParam_BLcom_jalrera_dal_entity_IccPara_Handler:Com.Jalrera.Dal.IIccInvoker, ZenbeNia.Droid.JalreraBindings")]
		void SetParam (sbyte p0, global::Com.Jalrera.Dal.Entity.IccPara p1);
		
	}
}
