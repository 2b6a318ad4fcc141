using System.Runtime.InteropServices;

namespace ZenbeNia.RawInputProcessor.Win32
{
	/// <summary>
	/// RAWHID: the size and count of the reports an HID device sent; the reports follow it.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	internal struct Rawhid
	{
		public uint dwSizHid;

		public uint dwCount;

		public byte bRawData;
	}
}
