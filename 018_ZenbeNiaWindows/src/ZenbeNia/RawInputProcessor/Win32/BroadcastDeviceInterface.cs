using System;
using System.Runtime.InteropServices;

namespace ZenbeNia.RawInputProcessor.Win32
{
	/// <summary>
	/// The BroadcastDeviceInterface structure contains information about a device class.
	/// MSDN Reference: http://msdn.microsoft.com/en-us/library/windows/desktop/aa363244(v=vs.85).aspx
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	internal struct BroadcastDeviceInterface
	{
		/// <summary>
		/// The size of this structure, in bytes. MSDN Reference: http://msdn.microsoft.com/en-us/library/windows/desktop/aa363244(v=vs.85).aspx
		/// </summary>
		public int dbcc_size;

		/// <summary>
		/// The device type, which determines which member of the union is valid in a particular notification. MSDN Reference: http://msdn.microsoft.com/en-us/library/windows/desktop/aa363244(v=vs.85).aspx
		/// </summary>
		public BroadcastDeviceType BroadcastDeviceType;

		/// <summary>
		/// Reserved; do not use. MSDN Reference: http://msdn.microsoft.com/en-us/library/windows/desktop/aa363244(v=vs.85).aspx
		/// </summary>
		readonly int dbcc_reserved;

		/// <summary>
		///  The device interface class GUID for the device interface that is being added or removed. 
		///  MSDN Reference: http://msdn.microsoft.com/en-us/library/windows/desktop/aa363244(v=vs.85).aspx
		/// </summary>
		public Guid dbcc_classguid;

		/// <summary>
		/// A null-terminated string that specifies the name of the device that is being added or removed. 
		/// MSDN Reference: http://msdn.microsoft.com/en-us/library/windows/desktop/aa363244(v=vs.85).aspx
		/// </summary>
		public char dbcc_name;
	}
}
