using System.Runtime.InteropServices;

namespace ZenbeNia.RawInputProcessor.Win32
{
	/// <summary>
	/// The RAWINPUT union contains the data for the raw input.
	/// MSDN Reference: http://msdn.microsoft.com/en-us/library/windows/desktop/ms645562(v=vs.85).aspx
	/// </summary>
	[StructLayout(LayoutKind.Explicit)]
	internal struct RawData
	{
		/// <summary>
		/// All three members start at offset zero, so only the one that matches the header's device
		/// type holds valid data.
		/// </summary>
		[FieldOffset(0)]
		internal Rawmouse mouse;

		[FieldOffset(0)]
		internal Rawkeyboard keyboard;

		[FieldOffset(0)]
		internal Rawhid hid;
	}
}
