using System.Linq;

namespace ZenbeNia.RawInputProcessor.Win32
{
	/// <summary>
	/// The RAWINPUT structure contains the raw input from a device.
	/// MSDN Reference: http://msdn.microsoft.com/en-us/library/windows/desktop/ms645562(v=vs.85).aspx
	/// </summary>
	internal struct InputData
	{
		/// <summary>
		/// The header for RawInput data information.
		/// </summary>
		public RawInputHeader header;

		/// <summary>
		/// The raw original raw input data.
		/// </summary>
		public RawData data;
	}
}
