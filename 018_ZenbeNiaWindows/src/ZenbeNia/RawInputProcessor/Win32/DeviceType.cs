namespace ZenbeNia.RawInputProcessor.Win32
{
	/// <summary>
	/// The MSDN DeviceType ENUM only returns the first 3 bits (0 - 2) that are read from RAWINPUTDEVICELIST Structure=>DWORD dwType
	/// MSDN Reference: http://msdn.microsoft.com/en-us/library/windows/desktop/ms645572(v=vs.85).aspx
	/// More ennum information can be found from MSDN online reference.
	/// </summary>
	internal static class DeviceType
	{
		/// <summary>
		/// The device is a mouse.
		/// </summary>
		public const int RimTypemouse = 0;

		/// <summary>
		/// The device is a keyboard.
		/// </summary>
		public const int RimTypekeyboard = 1;

		/// <summary>
		/// The device is an HID that is not a keyboard nor a mouse.
		/// </summary>
		public const int RimTypeHid = 2;
	}
}
