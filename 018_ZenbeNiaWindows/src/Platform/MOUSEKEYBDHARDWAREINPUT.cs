using System.Runtime.InteropServices;

namespace ZenbeNia.Windows.Platform
{
	/// <summary>
	/// The union inside INPUT: a mouse, keyboard or hardware event, read by INPUT.Type.
	/// </summary>
	[StructLayout(LayoutKind.Explicit)]
	internal struct MOUSEKEYBDHARDWAREINPUT
	{
		[FieldOffset(0)]
		public MOUSEINPUT Mouse;

		[FieldOffset(0)]
		public KEYBDINPUT Keyboard;

		[FieldOffset(0)]
		public HARDWAREINPUT Hardware;
	}
}
