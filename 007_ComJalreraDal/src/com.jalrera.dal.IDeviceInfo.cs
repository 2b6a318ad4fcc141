/*
 * Maps the MODULE_* integer constants of the Java interface IDeviceInfo onto an abstract .NET
 * class. Each Register attribute names the matching Java field, and the values run from 1 to 22
 * with no gaps or repeats.
 */
using Android.Runtime;

namespace Com.Jalrera.Dal {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IDeviceInfo']"
	[global::Android.Runtime.Register ("com/jalrera/dal/IDeviceInfo", DoNotGenerateAcw=true)]
	public abstract class DeviceInfo : Java.Lang.Object {

		/// <summary>
		/// These are C# const fields, so callers compile the values into their own code; if the
		/// Java values change, those callers must be rebuilt.
		/// </summary>
		[Register ("MODULE_MAG")]
		public const int ModuleMag = 1;

		[Register ("MODULE_ICC")]
		public const int ModuleIcc = 2;

		[Register ("MODULE_PICC")]
		public const int ModulePicc = 3;

		[Register ("MODULE_PED")]
		public const int ModulePed = 4;

		[Register ("MODULE_KEYBOARD")]
		public const int ModuleKeyboard = 5;

		[Register ("MODULE_PRINTER")]
		public const int ModulePrinter = 6;

		[Register ("MODULE_BT")]
		public const int ModuleBt = 7;

		[Register ("MODULE_CASH_BOX")]
		public const int ModuleCashBox = 8;

		[Register ("MODULE_CUSTOMER_DISPLAY")]
		public const int ModuleCustomerDisplay = 9;

		[Register ("MODULE_ETHERNET")]
		public const int ModuleEthernet = 10;

		[Register ("MODULE_FINGERPRINT_READER")]
		public const int ModuleFingerprintReader = 11;

		[Register ("MODULE_G_SENSOR")]
		public const int ModuleGSensor = 12;

		[Register ("MODULE_HDMI")]
		public const int ModuleHdmi = 13;

		[Register ("MODULE_ID_CARD_READER")]
		public const int ModuleIdCardReader = 14;

		[Register ("MODULE_SM")]
		public const int ModuleSm = 15;

		[Register ("MODULE_MODEM")]
		public const int ModuleModem = 16;

		[Register ("MODULE_SCANNER_HW")]
		public const int ModuleScannerHw = 17;

		[Register ("MODULE_WIFI")]
		public const int ModuleWifi = 18;

		[Register ("MODULE_WIFI5G")]
		public const int ModuleWifi5g = 19;

		[Register ("MODULE_FRONT_PICC")]
		public const int ModuleFrontPicc = 20;

		[Register ("MODULE_SD_CARD_SLOT")]
		public const int ModuleSdCardSlot = 21;

		[Register ("MODULE_SIM_CARD_SLOT")]
		public const int ModuleSimCardSlot = 22;

		/// <summary>
		/// Because the constructor is internal and the class is abstract, no code outside this
		/// assembly can derive from it or create it.
		/// </summary>
		internal DeviceInfo ()
		{
		}
	}
}
