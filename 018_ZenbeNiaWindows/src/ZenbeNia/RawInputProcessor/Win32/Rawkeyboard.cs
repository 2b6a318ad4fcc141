using System.Runtime.InteropServices;

namespace ZenbeNia.RawInputProcessor.Win32
{
	/// <summary>
	/// RAWKEYBOARD: one key event from a keyboard (a barcode scanner types as one).
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	internal struct Rawkeyboard
	{
		public ushort Makecode;

		public ushort Flags;

		readonly ushort Reserved;

		public ushort VKey;

		public uint Message;

		public uint ExtraInformation;
	}
}
