/*
 * Binds a Java scanner interface with three read-write properties, each backed by its own Java
 * getter and setter, plus Open, Close and Stop with no arguments. GetSupportFormat returns an int
 * array, SetScannerLight takes two signed bytes, and Read and ReadRaw take an int and return
 * ScanResult or ScanResultRaw wrappers. Both map properties cross to Java as java.util.Map.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;


namespace Com.Jalrera.Dal
{
	[Register ("com/jalrera/dal/IScannerHw", "", "Com.Jalrera.Dal.IScannerHwInvoker")]
	public interface IScannerHw : global::Android.Runtime.IJavaObject, global::System.IDisposable
	{
		/// <summary>
		/// Values are Java.Lang.Integer objects, not C# int, so reading one as a number goes
		/// through a call such as IntValue().
		/// </summary>
		global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Integer> BarcodeMap {
			[Register ("getBarcodeMap", "()Ljava/util/Map;", "GetGetBarcodeMapHandler:Com.Jalrera.Dal.IScannerHwInvoker, ZenbeNia.Droid.JalreraBindings")] get;
			// The setter is registered separately as setBarcodeMap; any IDictionary assigned is
			// passed to Java as a java.util.Map.
			[Register ("setBarcodeMap", "(Ljava/util/Map;)V", "GetSetBarcodeMap_Ljava_util_Map_Handler:Com.Jalrera.Dal.IScannerHwInvoker, ZenbeNia.Droid.JalreraBindings")] set;
		}

		/// <summary>
		/// Same Map mapping as BarcodeMap, but both keys and values are strings.
		/// </summary>
		global::System.Collections.Generic.IDictionary<string, string> Config {
			[Register ("getConfig", "()Ljava/util/Map;", "GetGetConfigHandler:Com.Jalrera.Dal.IScannerHwInvoker, ZenbeNia.Droid.JalreraBindings")] get;
			[Register ("setConfig", "(Ljava/util/Map;)V", "GetSetConfig_Ljava_util_Map_Handler:Com.Jalrera.Dal.IScannerHwInvoker, ZenbeNia.Droid.JalreraBindings")] set;
		}

		int PreviewFormat {
			[Register ("getPreviewFormat", "()I", "GetGetPreviewFormatHandler:Com.Jalrera.Dal.IScannerHwInvoker, ZenbeNia.Droid.JalreraBindings")] get;
			[Register ("setPreviewFormat", "(I)V", "GetSetPreviewFormat_IHandler:Com.Jalrera.Dal.IScannerHwInvoker, ZenbeNia.Droid.JalreraBindings")] set;
		}

		[Register ("close", "()V", "GetCloseHandler:Com.Jalrera.Dal.IScannerHwInvoker, ZenbeNia.Droid.JalreraBindings")]
		void Close ();

		[Register ("getSupportFormat", "()[I", "GetGetSupportFormatHandler:Com.Jalrera.Dal.IScannerHwInvoker, ZenbeNia.Droid.JalreraBindings")]
		int[] GetSupportFormat ();

		/// <summary>
		/// Returns void, unlike IScanner.Open, so success cannot be read from the return value.
		/// </summary>
		[Register ("open", "()V", "GetOpenHandler:Com.Jalrera.Dal.IScannerHwInvoker, ZenbeNia.Droid.JalreraBindings")]
		void Open ();

		[Register ("read", "(I)Lcom/jalrera/dal/entity/ScanResult;", "GetRead_IHandler:Com.Jalrera.Dal.IScannerHwInvoker, ZenbeNia.Droid.JalreraBindings")]
		global::Com.Jalrera.Dal.Entity.ScanResult Read (int p0);

		[Register ("readRaw", "(I)Lcom/jalrera/dal/entity/ScanResultRaw;", "GetReadRaw_IHandler:Com.Jalrera.Dal.IScannerHwInvoker, ZenbeNia.Droid.JalreraBindings")]
		global::Com.Jalrera.Dal.Entity.ScanResultRaw ReadRaw (int p0);

		/// <summary>
		/// Both arguments are signed Java bytes (BB), so values above 127 must be cast and arrive
		/// negative.
		/// </summary>
		[Register ("setScannerLight", "(BB)V", "GetSetScannerLight_BBHandler:Com.Jalrera.Dal.IScannerHwInvoker, ZenbeNia.Droid.JalreraBindings")]
		void SetScannerLight (sbyte p0, sbyte p1);

		[Register ("stop", "()V", "GetStopHandler:Com.Jalrera.Dal.IScannerHwInvoker, ZenbeNia.Droid.JalreraBindings")]
		void Stop ();
	}
}
