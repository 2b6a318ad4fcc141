/*
 * Keeps DeviceInfoConsts only as an error-level obsolete alias of DeviceInfo, and its private
 * constructor blocks any instance or subclass.
 */
namespace Com.Jalrera.Dal {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IDeviceInfoConsts']"
	[global::Android.Runtime.Register ("com/jalrera/dal/IDeviceInfo", DoNotGenerateAcw=true)]
	[global::System.Obsolete ("Use the 'DeviceInfo' type. This type will be removed in a future release.", true)]
	public abstract class DeviceInfoConsts : Com.Jalrera.Dal.DeviceInfo {

		private DeviceInfoConsts ()
		{
		}
	}
}
