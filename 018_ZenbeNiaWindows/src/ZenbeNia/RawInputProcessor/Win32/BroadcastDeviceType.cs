namespace ZenbeNia.RawInputProcessor.Win32
{
	/// <summary>
	/// The DBT_DEVTYP_* kinds of device named in a device-change broadcast.
	/// </summary>
	internal enum BroadcastDeviceType
	{
		DBT_DEVTYP_OEM = 0,
		DBT_DEVTYP_VOLUME = 2,
		DBT_DEVTYP_PORT = 3,
		DBT_DEVTYP_DEVICEINTERFACE = 5,
		DBT_DEVTYP_HANDLE = 6,
	}
}
