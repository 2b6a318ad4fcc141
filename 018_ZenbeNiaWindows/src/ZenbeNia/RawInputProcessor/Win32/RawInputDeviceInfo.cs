namespace ZenbeNia.RawInputProcessor.Win32
{
	/// <summary>
    /// The raw input device info.
    /// MSDN Reference: http://msdn.microsoft.com/en-us/library/windows/desktop/ms645597(v=vs.85).aspx
	/// </summary>
	internal enum RawInputDeviceInfo : uint
	{
		/// <summary>
		/// Gets the length of the preparsed device information in the buffer pointed to by the pData parameter. When this flag is used, the pcbSize parameter must be zero, and the value returned in the pcbSize parameter is length of the preparsed device information, in bytes.
		/// </summary>
		PREPARSEDDATA = 0x20000005,

		/// <summary>
		/// Gets the device name. pcbSize contains the character count of the device name string. This may not necessarily be the same as the number of TCHARs that were written to the buffer.
		/// </summary>
		RIDI_DEVICENAME = 0x20000007,

		/// <summary>
		/// Gets the device information. The data in the pData buffer is a valid RID_DEVICE_INFO structure. If this value is specified in the uiCommand parameter, both the pcbSize parameter and the data in the pData buffer must specify the size of a RID_DEVICE_INFO structure.
		/// </summary>
		RIDI_DEVICEINFO = unchecked((uint)(0x20000000 | 0x0000000b))
	}
}
