// Binding types that the generated code of this library names and no other file of it declares: the peer and the members that are called.
using System;
using System.Collections.Generic;
using Android.Runtime;
using Com.Jalrera.Dal.Entity;
using Java.Interop;

namespace Com.Jalrera.Dal {
	[global::Android.Runtime.Register ("com/jalrera/dal/IComm$EConnectStatus", DoNotGenerateAcw=true)]
	public sealed partial class CommEConnectStatus : global::Java.Lang.Enum {
		/// <summary>
		/// This is a peer for the nested Java enum EConnectStatus inside IComm. The JNI "$" name is
		/// flattened into CommEConnectStatus, and the table resolves lookups against that nested
		/// class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/jalrera/dal/IComm$EConnectStatus", typeof (CommEConnectStatus));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// The constructor is internal because the enum wrapper is sealed, so values reach managed
		/// code only as wrappers around Java instances.
		/// </summary>
		internal CommEConnectStatus (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	[Register ("com/jalrera/dal/IJalreraVpn", "", "Com.Jalrera.Dal.IJalreraVpnInvoker")]
	public partial interface IJalreraVpn : IJavaObject, IJavaPeerable {
		/// <summary>
		/// The Java getter getVpnStatus, signature "()I", becomes a read-only int property. The
		/// third Register argument names a connector method on the invoker type in the binding
		/// assembly; the runtime uses it when a managed class implements this interface and Java
		/// calls in.
		/// </summary>
		int VpnStatus {
			[Register ("getVpnStatus", "()I", "GetGetVpnStatusHandler:Com.Jalrera.Dal.IJalreraVpnInvoker, ZenbeNia.Droid.JalreraBindings")] get;
		}

		/// <summary>
		/// The signature "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Z)I" reads as
		/// three Strings and a boolean, returning an int. The C# parameters must follow that order
		/// and those types.
		/// </summary>
		[Register ("connectPPTP", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Z)I", "GetConnectPPTP_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ZHandler:Com.Jalrera.Dal.IJalreraVpnInvoker, ZenbeNia.Droid.JalreraBindings")]
		int ConnectPPTP (string? p0, string? p1, string? p2, bool p3);

		/// <summary>
		/// As a worked reading, "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;I)I" gives
		/// string?, string?, string?, int and an int result. The connector name spells the same
		/// types with underscores, so changing a parameter means changing the signature, the
		/// connector name and the C# parameter list together.
		/// </summary>
		[Register ("connectVpn", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;I)I", "GetConnectVpn_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_IHandler:Com.Jalrera.Dal.IJalreraVpnInvoker, ZenbeNia.Droid.JalreraBindings")]
		int ConnectVpn (string? p0, string? p1, string? p2, int p3);

		/// <summary>
		/// The "()I" signature takes nothing and returns a Java int, which maps to a 32-bit C# int.
		/// </summary>
		[Register ("disconnectVpn", "()I", "GetDisconnectVpnHandler:Com.Jalrera.Dal.IJalreraVpnInvoker, ZenbeNia.Droid.JalreraBindings")]
		int DisconnectVpn ();
	}

	[Register ("com/jalrera/dal/ILivenessDetector$LivenessDetectListener", DoNotGenerateAcw=true)]
	public partial interface ILivenessDetectorLivenessDetectListener : IJavaObject, IJavaPeerable {
	}

	[Register ("com/jalrera/dal/IMag", "", "Com.Jalrera.Dal.IMagInvoker")]
	public partial interface IMag : IJavaObject, IJavaPeerable {
		/// <summary>
		/// close takes no arguments and returns void, "()V". Its connector is resolved through the
		/// interface's invoker type.
		/// </summary>
		[Register ("close", "()V", "GetCloseHandler:Com.Jalrera.Dal.IMagInvoker, ZenbeNia.Droid.JalreraBindings")]
		void Close ();

		/// <summary>
		/// The Java isSwiped getter, signature "()Z", becomes a bool property. The "is" prefix is
		/// dropped just as "get" is for other getters.
		/// </summary>
		bool IsSwiped {
			[Register ("isSwiped", "()Z", "GetIsSwipedHandler:Com.Jalrera.Dal.IMagInvoker, ZenbeNia.Droid.JalreraBindings")] get;
		}

		[Register ("open", "()V", "GetOpenHandler:Com.Jalrera.Dal.IMagInvoker, ZenbeNia.Droid.JalreraBindings")]
		void Open ();

		/// <summary>
		/// read returns a Java object typed by its class path, surfaced as a nullable managed
		/// wrapper.
		/// </summary>
		[Register ("read", "()Lcom/jalrera/dal/entity/TrackData;", "GetReadHandler:Com.Jalrera.Dal.IMagInvoker, ZenbeNia.Droid.JalreraBindings")]
		global::Com.Jalrera.Dal.Entity.TrackData? Read ();

		/// <summary>
		/// readExt has the same signature as read but is a distinct Java method, so it has its own
		/// registration and connector.
		/// </summary>
		[Register ("readExt", "()Lcom/jalrera/dal/entity/TrackData;", "GetReadExtHandler:Com.Jalrera.Dal.IMagInvoker, ZenbeNia.Droid.JalreraBindings")]
		global::Com.Jalrera.Dal.Entity.TrackData? ReadExt ();

		[Register ("reset", "()V", "GetResetHandler:Com.Jalrera.Dal.IMagInvoker, ZenbeNia.Droid.JalreraBindings")]
		void Reset ();

		/// <summary>
		/// A Java byte, "B", is signed, so it maps to sbyte with a range of -128 to 127. A value
		/// such as 200 must be cast, and (sbyte)200 arrives in Java as -56.
		/// </summary>
		[Register ("setup", "(B)V", "GetSetup_BHandler:Com.Jalrera.Dal.IMagInvoker, ZenbeNia.Droid.JalreraBindings")]
		void Setup (sbyte p0);
	}

	[Register ("com/jalrera/dal/INetwork", "", "Com.Jalrera.Dal.INetworkInvoker")]
	public partial interface INetwork : IJavaObject, IJavaPeerable {
		/// <summary>
		/// The getter returns a java.util.List, surfaced as IList of the element wrapper type. The
		/// element type comes only from the C# declaration, because the JNI signature
		/// "()Ljava/util/List;" carries no generic information.
		/// </summary>
		global::System.Collections.Generic.IList<Com.Jalrera.Dal.Entity.NetItem>? AllSysNetworkWhitelist {
			[Register ("getAllSysNetworkWhitelist", "()Ljava/util/List;", "GetGetAllSysNetworkWhitelistHandler:Com.Jalrera.Dal.INetworkInvoker, ZenbeNia.Droid.JalreraBindings")] get;
		}

		/// <summary>
		/// This is the same List-to-IList mapping, with String elements.
		/// </summary>
		global::System.Collections.Generic.IList<string>? SysNetworkBlacklist {
			[Register ("getSysNetworkBlacklist", "()Ljava/util/List;", "GetGetSysNetworkBlacklistHandler:Com.Jalrera.Dal.INetworkInvoker, ZenbeNia.Droid.JalreraBindings")] get;
		}

		/// <summary>
		/// The whitelist getter uses the same mapping as the blacklist getter but a different Java
		/// method.
		/// </summary>
		global::System.Collections.Generic.IList<string>? SysNetworkWhitelist {
			[Register ("getSysNetworkWhitelist", "()Ljava/util/List;", "GetGetSysNetworkWhitelistHandler:Com.Jalrera.Dal.INetworkInvoker, ZenbeNia.Droid.JalreraBindings")] get;
		}

		/// <summary>
		/// This takes an AppNetworkFilter peer from the entity namespace. The Java object behind
		/// the wrapper is what gets passed.
		/// </summary>
		[Register ("addAppNetworkFilter", "(Lcom/jalrera/dal/entity/AppNetworkFilter;)V", "GetAddAppNetworkFilter_Lcom_jalrera_dal_entity_AppNetworkFilter_Handler:Com.Jalrera.Dal.INetworkInvoker, ZenbeNia.Droid.JalreraBindings")]
		void AddAppNetworkFilter (Com.Jalrera.Dal.Entity.AppNetworkFilter p0);

		/// <summary>
		/// The blacklist entry is a single Java String argument, "(Ljava/lang/String;)V".
		/// </summary>
		[Register ("addSysNetworkBlacklist", "(Ljava/lang/String;)V", "GetAddSysNetworkBlacklist_Ljava_lang_String_Handler:Com.Jalrera.Dal.INetworkInvoker, ZenbeNia.Droid.JalreraBindings")]
		void AddSysNetworkBlacklist (string p0);

		/// <summary>
		/// There are two Java overloads of addSysNetworkWhitelist. This one takes a String, and
		/// only the JNI signature tells it apart from the List overload below.
		/// </summary>
		[Register ("addSysNetworkWhitelist", "(Ljava/lang/String;)V", "GetAddSysNetworkWhitelist_Ljava_lang_String_Handler:Com.Jalrera.Dal.INetworkInvoker, ZenbeNia.Droid.JalreraBindings")]
		void AddSysNetworkWhitelist (string p0);

		/// <summary>
		/// This List overload shares the Java name with the String one. C# picks between them by
		/// argument type, and each carries its own signature and connector.
		/// </summary>
		[Register ("addSysNetworkWhitelist", "(Ljava/util/List;)V", "GetAddSysNetworkWhitelist_Ljava_util_List_Handler:Com.Jalrera.Dal.INetworkInvoker, ZenbeNia.Droid.JalreraBindings")]
		void AddSysNetworkWhitelist (global::System.Collections.Generic.IList<Com.Jalrera.Dal.Entity.NetItem> p0);

		/// <summary>
		/// This takes no arguments and returns nothing, "()V".
		/// </summary>
		[Register ("deleteAllFilter", "()V", "GetDeleteAllFilterHandler:Com.Jalrera.Dal.INetworkInvoker, ZenbeNia.Droid.JalreraBindings")]
		void DeleteAllFilter ();

		/// <summary>
		/// This has the same empty signature as deleteAllFilter but is a separate Java method.
		/// </summary>
		[Register ("deleteAllSysNetworkWhitelist", "()V", "GetDeleteAllSysNetworkWhitelistHandler:Com.Jalrera.Dal.INetworkInvoker, ZenbeNia.Droid.JalreraBindings")]
		void DeleteAllSysNetworkWhitelist ();

		/// <summary>
		/// This is the first of three deleteAppNetworkFilter overloads. It takes a filter object.
		/// </summary>
		[Register ("deleteAppNetworkFilter", "(Lcom/jalrera/dal/entity/AppNetworkFilter;)V", "GetDeleteAppNetworkFilter_Lcom_jalrera_dal_entity_AppNetworkFilter_Handler:Com.Jalrera.Dal.INetworkInvoker, ZenbeNia.Droid.JalreraBindings")]
		void DeleteAppNetworkFilter (Com.Jalrera.Dal.Entity.AppNetworkFilter p0);

		/// <summary>
		/// The second overload takes only a String.
		/// </summary>
		[Register ("deleteAppNetworkFilter", "(Ljava/lang/String;)V", "GetDeleteAppNetworkFilter_Ljava_lang_String_Handler:Com.Jalrera.Dal.INetworkInvoker, ZenbeNia.Droid.JalreraBindings")]
		void DeleteAppNetworkFilter (string p0);

		/// <summary>
		/// The third overload adds a long: "J" is the JNI code for a 64-bit Java long, which maps
		/// to C# long.
		/// </summary>
		[Register ("deleteAppNetworkFilter", "(Ljava/lang/String;J)V", "GetDeleteAppNetworkFilter_Ljava_lang_String_JHandler:Com.Jalrera.Dal.INetworkInvoker, ZenbeNia.Droid.JalreraBindings")]
		void DeleteAppNetworkFilter (string p0, long p1);

		/// <summary>
		/// This takes a single String and returns void.
		/// </summary>
		[Register ("deleteSysNetworkBlacklist", "(Ljava/lang/String;)V", "GetDeleteSysNetworkBlacklist_Ljava_lang_String_Handler:Com.Jalrera.Dal.INetworkInvoker, ZenbeNia.Droid.JalreraBindings")]
		void DeleteSysNetworkBlacklist (string p0);

		/// <summary>
		/// This is the String overload of deleteSysNetworkWhitelist, paired with the List overload
		/// that follows.
		/// </summary>
		[Register ("deleteSysNetworkWhitelist", "(Ljava/lang/String;)V", "GetDeleteSysNetworkWhitelist_Ljava_lang_String_Handler:Com.Jalrera.Dal.INetworkInvoker, ZenbeNia.Droid.JalreraBindings")]
		void DeleteSysNetworkWhitelist (string p0);

		/// <summary>
		/// The List overload mirrors addSysNetworkWhitelist.
		/// </summary>
		[Register ("deleteSysNetworkWhitelist", "(Ljava/util/List;)V", "GetDeleteSysNetworkWhitelist_Ljava_util_List_Handler:Com.Jalrera.Dal.INetworkInvoker, ZenbeNia.Droid.JalreraBindings")]
		void DeleteSysNetworkWhitelist (global::System.Collections.Generic.IList<Com.Jalrera.Dal.Entity.NetItem> p0);

		/// <summary>
		/// "(Z)V" takes one boolean and returns nothing.
		/// </summary>
		[Register ("enableSysNetworkWhitelist", "(Z)V", "GetEnableSysNetworkWhitelist_ZHandler:Com.Jalrera.Dal.INetworkInvoker, ZenbeNia.Droid.JalreraBindings")]
		void EnableSysNetworkWhitelist (bool p0);

		/// <summary>
		/// "(Ljava/lang/String;Ljava/lang/String;I)Ljava/util/List;" means two Strings and an int,
		/// returning a List.
		/// </summary>
		[Register ("getAllVisitItems", "(Ljava/lang/String;Ljava/lang/String;I)Ljava/util/List;", "GetGetAllVisitItems_Ljava_lang_String_Ljava_lang_String_IHandler:Com.Jalrera.Dal.INetworkInvoker, ZenbeNia.Droid.JalreraBindings")]
		global::System.Collections.Generic.IList<Com.Jalrera.Dal.Entity.VisitItem>? GetAllVisitItems (string p0, string p1, int p2);

		/// <summary>
		/// This takes one String and returns a List of AppNetworkFilter wrappers, the same type
		/// that the add and delete methods take.
		/// </summary>
		[Register ("getAppNetworkFilter", "(Ljava/lang/String;)Ljava/util/List;", "GetGetAppNetworkFilter_Ljava_lang_String_Handler:Com.Jalrera.Dal.INetworkInvoker, ZenbeNia.Droid.JalreraBindings")]
		global::System.Collections.Generic.IList<Com.Jalrera.Dal.Entity.AppNetworkFilter> GetAppNetworkFilter (string p0);

		/// <summary>
		/// This takes three Strings and an int, one String more than getAllVisitItems, and returns
		/// a List.
		/// </summary>
		[Register ("getVisitItems", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;I)Ljava/util/List;", "GetGetVisitItems_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_IHandler:Com.Jalrera.Dal.INetworkInvoker, ZenbeNia.Droid.JalreraBindings")]
		global::System.Collections.Generic.IList<Com.Jalrera.Dal.Entity.VisitItem>? GetVisitItems (string p0, string p1, string p2, int p3);
	}

	[Register ("com/jalrera/dal/IOCR", DoNotGenerateAcw=true)]
	public partial interface IOCR : IJavaObject, IJavaPeerable {
	}

	[Register ("com/jalrera/dal/IP2PE", DoNotGenerateAcw=true)]
	public partial interface IP2PE : IJavaObject, IJavaPeerable {
	}

	[Register ("com/jalrera/dal/IPaymentDevice", "", "Com.Jalrera.Dal.IPaymentDeviceInvoker")]
	public partial interface IPaymentDevice : IJavaObject, IJavaPeerable {
		/// <summary>
		/// Java has both getStatus() and getStatus(String). The no-argument getter becomes this
		/// property, while the overload with an argument stays a method.
		/// </summary>
		int Status {
			[Register ("getStatus", "()I", "GetGetStatusHandler:Com.Jalrera.Dal.IPaymentDeviceInvoker, ZenbeNia.Droid.JalreraBindings")] get;
		}

		/// <summary>
		/// "(Z)V" takes one boolean.
		/// </summary>
		[Register ("controlPower", "(Z)V", "GetControlPower_ZHandler:Com.Jalrera.Dal.IPaymentDeviceInvoker, ZenbeNia.Droid.JalreraBindings")]
		void ControlPower (bool p0);

		/// <summary>
		/// The second controlPower overload puts a String before the boolean,
		/// "(Ljava/lang/String;Z)V".
		/// </summary>
		[Register ("controlPower", "(Ljava/lang/String;Z)V", "GetControlPower_Ljava_lang_String_ZHandler:Com.Jalrera.Dal.IPaymentDeviceInvoker, ZenbeNia.Droid.JalreraBindings")]
		void ControlPower (string? p0, bool p1);

		/// <summary>
		/// "[Ljava/lang/String;" is a Java String array, returned as a C# string array.
		/// </summary>
		[Register ("getExDeviceInfos", "()[Ljava/lang/String;", "GetGetExDeviceInfosHandler:Com.Jalrera.Dal.IPaymentDeviceInvoker, ZenbeNia.Droid.JalreraBindings")]
		string[] GetExDeviceInfos ();

		/// <summary>
		/// This is the String-taking getStatus kept as a method, since a property cannot take an
		/// argument.
		/// </summary>
		[Register ("getStatus", "(Ljava/lang/String;)I", "GetGetStatus_Ljava_lang_String_Handler:Com.Jalrera.Dal.IPaymentDeviceInvoker, ZenbeNia.Droid.JalreraBindings")]
		int GetStatus (string? p0);

		/// <summary>
		/// The name mutiExDevSupport is kept as it stands. It returns a boolean, "()Z".
		/// </summary>
		[Register ("mutiExDevSupport", "()Z", "GetMutiExDevSupportHandler:Com.Jalrera.Dal.IPaymentDeviceInvoker, ZenbeNia.Droid.JalreraBindings")]
		bool MutiExDevSupport ();

		/// <summary>
		/// wakeup with no arguments, "()V".
		/// </summary>
		[Register ("wakeup", "()V", "GetWakeupHandler:Com.Jalrera.Dal.IPaymentDeviceInvoker, ZenbeNia.Droid.JalreraBindings")]
		void Wakeup ();

		/// <summary>
		/// The wakeup overload that takes a String has its own connector name.
		/// </summary>
		[Register ("wakeup", "(Ljava/lang/String;)V", "GetWakeup_Ljava_lang_String_Handler:Com.Jalrera.Dal.IPaymentDeviceInvoker, ZenbeNia.Droid.JalreraBindings")]
		void Wakeup (string? p0);
	}
}
