namespace ZenbeNia.RawInputProcessor.Win32
{
	using System;

	/// <summary>
	/// An array of structures for the devices attached to the system.
	/// MSDN Reference: http://msdn.microsoft.com/en-us/library/windows/desktop/ms645568(v=vs.85).aspx
	/// </summary>
	internal struct RawInputDeviceList
	{
		/// <summary>
		/// Type: HANDLE
		/// Handler to the raw input device.
		/// </summary>
		public IntPtr hDevice;

		/// <summary>
		/// Type: DWORD
		/// Type of device which raw input originated.
		/// </summary>
		public uint dwType;
	}
}
