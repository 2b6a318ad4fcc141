/*
 * Mirrors the Win32 keyboard input record in sequential order: virtual key, scan code, flag bits,
 * timestamp and a pointer-sized extra value.
 */
using System;
using System.Runtime.InteropServices;

namespace ZenbeNia.Windows.Platform
{
	/// <summary>
	/// https://docs.microsoft.com/en-gb/windows/win32/api/winuser/ns-winuser-keybdinput
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	internal struct KEYBDINPUT
	{
		public UInt16 Vk;
		public UInt16 Scan;
		public UInt32 Flags;
		public UInt32 Time;
		public IntPtr ExtraInfo;
	}
}
