/*
 * Lays out RAWMOUSE with explicit offsets, so ulButtons and the pair usButtonFlags and
 * usButtonData share bytes 4 to 7 as one 32-bit value or two 16-bit halves.
 */
using System.Runtime.InteropServices;

namespace ZenbeNia.RawInputProcessor.Win32
{
	/// <summary>
	/// RAWMOUSE: one mouse event.
	/// </summary>
	[StructLayout(LayoutKind.Explicit)]
	internal struct Rawmouse
	{
		[FieldOffset(0)]
		public ushort usFlags;

		[FieldOffset(4)]
		public uint ulButtons;

		[FieldOffset(4)]
		public ushort usButtonFlags;

		[FieldOffset(6)]
		public ushort usButtonData;

		[FieldOffset(8)]
		public uint ulRawButtons;

		[FieldOffset(12)]
		public int lLastX;

		[FieldOffset(16)]
		public int lLastY;

		[FieldOffset(20)]
		public uint ulExtraInformation;
	}
}
