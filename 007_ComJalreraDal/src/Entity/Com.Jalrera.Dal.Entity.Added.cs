// Binding types that the generated code of this library names and no other file of it declares: the peer and the members that are called.
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Jalrera.Dal.Entity {
	[global::Android.Runtime.Register ("com/jalrera/dal/entity/AllocatedKeyInfo", DoNotGenerateAcw=true)]
	public partial class AllocatedKeyInfo : global::Java.Lang.Object {
		/// <summary>
		/// This static table binds AllocatedKeyInfo to its Java class. It is created once for the
		/// type and shared by all wrappers of it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/jalrera/dal/entity/AllocatedKeyInfo", typeof (AllocatedKeyInfo));

		/// <summary>
		/// Returning the shared table makes member lookups resolve against this Java class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// This is the protected activation constructor. The runtime passes a handle and an
		/// ownership flag, and the base stores or releases the incoming reference according to that
		/// flag.
		/// </summary>
		protected AllocatedKeyInfo (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	[global::Android.Runtime.Register ("com/jalrera/dal/entity/ApduRespInfo", DoNotGenerateAcw=true)]
	public partial class ApduRespInfo : global::Java.Lang.Object {
		/// <summary>
		/// This is the peer table for ApduRespInfo, bound to its Java class path.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/jalrera/dal/entity/ApduRespInfo", typeof (ApduRespInfo));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// The runtime wraps existing Java references through this constructor, and subclasses may
		/// chain to it.
		/// </summary>
		protected ApduRespInfo (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	[global::Android.Runtime.Register ("com/jalrera/dal/entity/ApduSendInfo", DoNotGenerateAcw=true)]
	public partial class ApduSendInfo : global::Java.Lang.Object {
		/// <summary>
		/// This is the peer table for ApduSendInfo, a separate Java class from ApduRespInfo with
		/// its own lookups.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/jalrera/dal/entity/ApduSendInfo", typeof (ApduSendInfo));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// This is the activation constructor for the ApduSendInfo wrapper.
		/// </summary>
		protected ApduSendInfo (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	[global::Android.Runtime.Register ("com/jalrera/dal/entity/ApnInfo", DoNotGenerateAcw=true)]
	public partial class ApnInfo : global::Java.Lang.Object {
		/// <summary>
		/// This is the peer table for ApnInfo, created once and shared across instances.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/jalrera/dal/entity/ApnInfo", typeof (ApnInfo));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// The constructor is protected, so callers cannot create a new Java ApnInfo through this
		/// declaration.
		/// </summary>
		protected ApnInfo (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	[global::Android.Runtime.Register ("com/jalrera/dal/entity/AppNetworkFilter", DoNotGenerateAcw=true)]
	public partial class AppNetworkFilter : global::Java.Lang.Object {
		/// <summary>
		/// AppNetworkFilter is the type that INetwork.AddAppNetworkFilter and
		/// DeleteAppNetworkFilter take and that GetAppNetworkFilter returns in a list. Its table
		/// resolves lookups against its Java class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/jalrera/dal/entity/AppNetworkFilter", typeof (AppNetworkFilter));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// When GetAppNetworkFilter returns list elements, wrappers for them are built through this
		/// constructor.
		/// </summary>
		protected AppNetworkFilter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	[global::Android.Runtime.Register ("com/jalrera/dal/entity/ASCaller", DoNotGenerateAcw=true)]
	public partial class ASCaller : global::Java.Lang.Object {
		/// <summary>
		/// This is the peer table for ASCaller, with its JNI path spelled exactly as registered.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/jalrera/dal/entity/ASCaller", typeof (ASCaller));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// This is the activation constructor. The ownership flag decides what happens to the
		/// handle passed in.
		/// </summary>
		protected ASCaller (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	[global::Android.Runtime.Register ("com/jalrera/dal/entity/AuthData", DoNotGenerateAcw=true)]
	public partial class AuthData : global::Java.Lang.Object {
		/// <summary>
		/// This is the peer table for AuthData.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/jalrera/dal/entity/AuthData", typeof (AuthData));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// This is the protected wrap constructor for AuthData.
		/// </summary>
		protected AuthData (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	[global::Android.Runtime.Register ("com/jalrera/dal/entity/BaseExInfo", DoNotGenerateAcw=true)]
	public partial class BaseExInfo : global::Java.Lang.Object {
		/// <summary>
		/// This is the peer table for BaseExInfo. Each class keeps its own table, even where the
		/// names look related.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/jalrera/dal/entity/BaseExInfo", typeof (BaseExInfo));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// This is the activation constructor for BaseExInfo.
		/// </summary>
		protected BaseExInfo (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	[global::Android.Runtime.Register ("com/jalrera/dal/entity/BaseInfo", DoNotGenerateAcw=true)]
	public partial class BaseInfo : global::Java.Lang.Object {
		/// <summary>
		/// This is the peer table for BaseInfo, bound to its own Java class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/jalrera/dal/entity/BaseInfo", typeof (BaseInfo));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// This is the wrap constructor for BaseInfo.
		/// </summary>
		protected BaseInfo (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	[global::Android.Runtime.Register ("com/jalrera/dal/entity/BatterySipper", DoNotGenerateAcw=true)]
	public partial class BatterySipper : global::Java.Lang.Object {
		/// <summary>
		/// This is the peer table for BatterySipper.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/jalrera/dal/entity/BatterySipper", typeof (BatterySipper));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// This is the activation constructor for BatterySipper.
		/// </summary>
		protected BatterySipper (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	[global::Android.Runtime.Register ("com/jalrera/dal/entity/CustomerDisplayInfo", DoNotGenerateAcw=true)]
	public partial class CustomerDisplayInfo : global::Java.Lang.Object {
		/// <summary>
		/// This is the peer table for CustomerDisplayInfo.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/jalrera/dal/entity/CustomerDisplayInfo", typeof (CustomerDisplayInfo));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// This is the wrap constructor for CustomerDisplayInfo.
		/// </summary>
		protected CustomerDisplayInfo (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	[global::Android.Runtime.Register ("com/jalrera/dal/entity/DecodeResult", DoNotGenerateAcw=true)]
	public partial class DecodeResult : global::Java.Lang.Object {
		/// <summary>
		/// This is the peer table for DecodeResult.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/jalrera/dal/entity/DecodeResult", typeof (DecodeResult));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// This is the activation constructor for DecodeResult.
		/// </summary>
		protected DecodeResult (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	[global::Android.Runtime.Register ("com/jalrera/dal/entity/DecodeResultRaw", DoNotGenerateAcw=true)]
	public partial class DecodeResultRaw : global::Java.Lang.Object {
		/// <summary>
		/// DecodeResultRaw is a distinct Java class from DecodeResult, so it has its own table and
		/// typeof mapping.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/jalrera/dal/entity/DecodeResultRaw", typeof (DecodeResultRaw));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// This is the wrap constructor for DecodeResultRaw.
		/// </summary>
		protected DecodeResultRaw (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	[global::Android.Runtime.Register ("com/jalrera/dal/entity/DeviceInfo", DoNotGenerateAcw=true)]
	public partial class DeviceInfo : global::Java.Lang.Object {
		/// <summary>
		/// This is the peer table for DeviceInfo.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/jalrera/dal/entity/DeviceInfo", typeof (DeviceInfo));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// This is the activation constructor for DeviceInfo.
		/// </summary>
		protected DeviceInfo (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	[global::Android.Runtime.Register ("com/jalrera/dal/entity/FaceConfig", DoNotGenerateAcw=true)]
	public partial class FaceConfig : global::Java.Lang.Object {
		/// <summary>
		/// This is the peer table for FaceConfig.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/jalrera/dal/entity/FaceConfig", typeof (FaceConfig));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// This is the wrap constructor for FaceConfig.
		/// </summary>
		protected FaceConfig (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	[global::Android.Runtime.Register ("com/jalrera/dal/entity/FaceInfo", DoNotGenerateAcw=true)]
	public partial class FaceInfo : global::Java.Lang.Object {
		/// <summary>
		/// This is the peer table for FaceInfo.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/jalrera/dal/entity/FaceInfo", typeof (FaceInfo));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// This is the activation constructor for FaceInfo.
		/// </summary>
		protected FaceInfo (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	[global::Android.Runtime.Register ("com/jalrera/dal/entity/IDReadResult", DoNotGenerateAcw=true)]
	public partial class IDReadResult : global::Java.Lang.Object {
		/// <summary>
		/// This is the peer table for IDReadResult, using the Java class path as registered.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/jalrera/dal/entity/IDReadResult", typeof (IDReadResult));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// This is the wrap constructor for IDReadResult.
		/// </summary>
		protected IDReadResult (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	[global::Android.Runtime.Register ("com/jalrera/dal/entity/LanProxyInfo", DoNotGenerateAcw=true)]
	public partial class LanProxyInfo : global::Java.Lang.Object {
		/// <summary>
		/// This is the peer table for LanProxyInfo.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/jalrera/dal/entity/LanProxyInfo", typeof (LanProxyInfo));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// This is the activation constructor for LanProxyInfo.
		/// </summary>
		protected LanProxyInfo (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	[global::Android.Runtime.Register ("com/jalrera/dal/entity/ModemParam", DoNotGenerateAcw=true)]
	public partial class ModemParam : global::Java.Lang.Object {
		/// <summary>
		/// This is the peer table for ModemParam.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/jalrera/dal/entity/ModemParam", typeof (ModemParam));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// This is the wrap constructor for ModemParam.
		/// </summary>
		protected ModemParam (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	[global::Android.Runtime.Register ("com/jalrera/dal/entity/PiccPara", DoNotGenerateAcw=true)]
	public partial class PiccPara : global::Java.Lang.Object {
		/// <summary>
		/// This is the peer table for PiccPara.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/jalrera/dal/entity/PiccPara", typeof (PiccPara));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// This is the activation constructor for PiccPara.
		/// </summary>
		protected PiccPara (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	[global::Android.Runtime.Register ("com/jalrera/dal/entity/QInfo", DoNotGenerateAcw=true)]
	public partial class QInfo : global::Java.Lang.Object {
		/// <summary>
		/// This is the peer table for QInfo.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/jalrera/dal/entity/QInfo", typeof (QInfo));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// This is the wrap constructor for QInfo.
		/// </summary>
		protected QInfo (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	[global::Android.Runtime.Register ("com/jalrera/dal/entity/RSAKeyInfo", DoNotGenerateAcw=true)]
	public partial class RSAKeyInfo : global::Java.Lang.Object {
		/// <summary>
		/// This is the peer table for RSAKeyInfo.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/jalrera/dal/entity/RSAKeyInfo", typeof (RSAKeyInfo));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// This is the activation constructor for RSAKeyInfo.
		/// </summary>
		protected RSAKeyInfo (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	[global::Android.Runtime.Register ("com/jalrera/dal/entity/RSAPinKey", DoNotGenerateAcw=true)]
	public partial class RSAPinKey : global::Java.Lang.Object {
		/// <summary>
		/// This is the peer table for RSAPinKey.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/jalrera/dal/entity/RSAPinKey", typeof (RSAPinKey));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// This is the wrap constructor for RSAPinKey.
		/// </summary>
		protected RSAPinKey (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	[global::Android.Runtime.Register ("com/jalrera/dal/entity/RSARecoverInfo", DoNotGenerateAcw=true)]
	public partial class RSARecoverInfo : global::Java.Lang.Object {
		/// <summary>
		/// This is the peer table for RSARecoverInfo.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/jalrera/dal/entity/RSARecoverInfo", typeof (RSARecoverInfo));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// This is the activation constructor for RSARecoverInfo.
		/// </summary>
		protected RSARecoverInfo (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	[global::Android.Runtime.Register ("com/jalrera/dal/entity/ScanResult", DoNotGenerateAcw=true)]
	public partial class ScanResult : global::Java.Lang.Object {
		/// <summary>
		/// This is the peer table for ScanResult, the last plain class before the enum peers.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/jalrera/dal/entity/ScanResult", typeof (ScanResult));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// This is the wrap constructor for ScanResult. The enum peers that follow use internal
		/// constructors instead, because they are sealed.
		/// </summary>
		protected ScanResult (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	[global::Android.Runtime.Register ("com/jalrera/dal/entity/ECheckMode", DoNotGenerateAcw=true)]
	public sealed partial class ECheckMode : global::Java.Lang.Enum {
		/// <summary>
		/// This is the first of the Java enum peers. ECheckMode derives from Java.Lang.Enum, and
		/// since this declaration exposes no constants, its values only arrive as wrappers returned
		/// by Java.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/jalrera/dal/entity/ECheckMode", typeof (ECheckMode));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// The constructor is internal because the class is sealed. Only the binding assembly and
		/// the runtime can wrap handles as this type.
		/// </summary>
		internal ECheckMode (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	[global::Android.Runtime.Register ("com/jalrera/dal/entity/ECryptOperate", DoNotGenerateAcw=true)]
	public sealed partial class ECryptOperate : global::Java.Lang.Enum {
		/// <summary>
		/// This is the peer table for the enum ECryptOperate.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/jalrera/dal/entity/ECryptOperate", typeof (ECryptOperate));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// This is the internal wrap constructor of a sealed enum peer.
		/// </summary>
		internal ECryptOperate (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	[global::Android.Runtime.Register ("com/jalrera/dal/entity/ECryptOpt", DoNotGenerateAcw=true)]
	public sealed partial class ECryptOpt : global::Java.Lang.Enum {
		/// <summary>
		/// ECryptOpt is a separate Java enum from ECryptOperate, with its own table.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/jalrera/dal/entity/ECryptOpt", typeof (ECryptOpt));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// This is the internal constructor for ECryptOpt.
		/// </summary>
		internal ECryptOpt (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	[global::Android.Runtime.Register ("com/jalrera/dal/entity/EDetectMode", DoNotGenerateAcw=true)]
	public sealed partial class EDetectMode : global::Java.Lang.Enum {
		/// <summary>
		/// This is the peer table for the enum EDetectMode.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/jalrera/dal/entity/EDetectMode", typeof (EDetectMode));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// This is the internal wrap constructor for EDetectMode.
		/// </summary>
		internal EDetectMode (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	[global::Android.Runtime.Register ("com/jalrera/dal/entity/EDUKPTDesMode", DoNotGenerateAcw=true)]
	public sealed partial class EDUKPTDesMode : global::Java.Lang.Enum {
		/// <summary>
		/// This is the peer table for EDUKPTDesMode, with the name kept as registered.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/jalrera/dal/entity/EDUKPTDesMode", typeof (EDUKPTDesMode));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// This is the internal constructor for EDUKPTDesMode.
		/// </summary>
		internal EDUKPTDesMode (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	[global::Android.Runtime.Register ("com/jalrera/dal/entity/EFuncKeyMode", DoNotGenerateAcw=true)]
	public sealed partial class EFuncKeyMode : global::Java.Lang.Enum {
		/// <summary>
		/// This is the peer table for the enum EFuncKeyMode.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/jalrera/dal/entity/EFuncKeyMode", typeof (EFuncKeyMode));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// This is the internal wrap constructor for EFuncKeyMode.
		/// </summary>
		internal EFuncKeyMode (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	[global::Android.Runtime.Register ("com/jalrera/dal/entity/EIdKeycCalcMode", DoNotGenerateAcw=true)]
	public sealed partial class EIdKeycCalcMode : global::Java.Lang.Enum {
		/// <summary>
		/// This is the peer table for EIdKeycCalcMode, with the name kept as it stands.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/jalrera/dal/entity/EIdKeycCalcMode", typeof (EIdKeycCalcMode));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// This is the internal constructor for EIdKeycCalcMode.
		/// </summary>
		internal EIdKeycCalcMode (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	[global::Android.Runtime.Register ("com/jalrera/dal/entity/EKeyCode", DoNotGenerateAcw=true)]
	public sealed partial class EKeyCode : global::Java.Lang.Enum {
		/// <summary>
		/// This is the peer table for the enum EKeyCode.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/jalrera/dal/entity/EKeyCode", typeof (EKeyCode));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// This is the internal wrap constructor for EKeyCode.
		/// </summary>
		internal EKeyCode (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	[global::Android.Runtime.Register ("com/jalrera/dal/entity/EM1KeyType", DoNotGenerateAcw=true)]
	public sealed partial class EM1KeyType : global::Java.Lang.Enum {
		/// <summary>
		/// This is the peer table for the enum EM1KeyType.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/jalrera/dal/entity/EM1KeyType", typeof (EM1KeyType));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// This is the internal constructor for EM1KeyType.
		/// </summary>
		internal EM1KeyType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	[global::Android.Runtime.Register ("com/jalrera/dal/entity/EM1OperateType", DoNotGenerateAcw=true)]
	public sealed partial class EM1OperateType : global::Java.Lang.Enum {
		/// <summary>
		/// This is the peer table for the enum EM1OperateType.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/jalrera/dal/entity/EM1OperateType", typeof (EM1OperateType));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// This is the internal wrap constructor for EM1OperateType.
		/// </summary>
		internal EM1OperateType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	[global::Android.Runtime.Register ("com/jalrera/dal/entity/ENavigationKey", DoNotGenerateAcw=true)]
	public sealed partial class ENavigationKey : global::Java.Lang.Enum {
		/// <summary>
		/// This is the peer table for the enum ENavigationKey.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/jalrera/dal/entity/ENavigationKey", typeof (ENavigationKey));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// This is the internal constructor for ENavigationKey.
		/// </summary>
		internal ENavigationKey (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	[global::Android.Runtime.Register ("com/jalrera/dal/entity/EPedType", DoNotGenerateAcw=true)]
	public sealed partial class EPedType : global::Java.Lang.Enum {
		/// <summary>
		/// This is the peer table for the enum EPedType.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/jalrera/dal/entity/EPedType", typeof (EPedType));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// This is the internal wrap constructor for EPedType.
		/// </summary>
		internal EPedType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	[global::Android.Runtime.Register ("com/jalrera/dal/entity/EPiccRemoveMode", DoNotGenerateAcw=true)]
	public sealed partial class EPiccRemoveMode : global::Java.Lang.Enum {
		/// <summary>
		/// This is the peer table for the enum EPiccRemoveMode.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/jalrera/dal/entity/EPiccRemoveMode", typeof (EPiccRemoveMode));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// This is the internal constructor for EPiccRemoveMode.
		/// </summary>
		internal EPiccRemoveMode (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	[global::Android.Runtime.Register ("com/jalrera/dal/entity/EPiccType", DoNotGenerateAcw=true)]
	public sealed partial class EPiccType : global::Java.Lang.Enum {
		/// <summary>
		/// This is the peer table for the enum EPiccType.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/jalrera/dal/entity/EPiccType", typeof (EPiccType));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// This is the internal wrap constructor for EPiccType.
		/// </summary>
		internal EPiccType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	[global::Android.Runtime.Register ("com/jalrera/dal/entity/EPinBlockMode", DoNotGenerateAcw=true)]
	public sealed partial class EPinBlockMode : global::Java.Lang.Enum {
		/// <summary>
		/// This is the peer table for the enum EPinBlockMode.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/jalrera/dal/entity/EPinBlockMode", typeof (EPinBlockMode));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// This is the internal constructor for EPinBlockMode.
		/// </summary>
		internal EPinBlockMode (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	[global::Android.Runtime.Register ("com/jalrera/dal/entity/EReaderType", DoNotGenerateAcw=true)]
	public sealed partial class EReaderType : global::Java.Lang.Enum {
		/// <summary>
		/// This is the peer table for the enum EReaderType.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/jalrera/dal/entity/EReaderType", typeof (EReaderType));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// This is the internal wrap constructor for EReaderType.
		/// </summary>
		internal EReaderType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	[global::Android.Runtime.Register ("com/jalrera/dal/entity/ERoute", DoNotGenerateAcw=true)]
	public sealed partial class ERoute : global::Java.Lang.Enum {
		/// <summary>
		/// This is the peer table for the enum ERoute, the last type in this namespace block.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/jalrera/dal/entity/ERoute", typeof (ERoute));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ERoute has an internal constructor, like the other sealed enum peers, so managed code
		/// cannot create values directly.
		/// </summary>
		internal ERoute (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
