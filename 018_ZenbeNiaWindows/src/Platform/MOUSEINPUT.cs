/*
 * Mirrors the Win32 mouse input record in sequential order: signed X and Y, mouse data, flag bits,
 * timestamp and a pointer-sized extra value.
 */
using System;
using System.Runtime.InteropServices;

namespace ZenbeNia.Windows.Platform
{
	/// <summary>
	/// https://docs.microsoft.com/en-gb/windows/win32/api/winuser/ns-winuser-mouseinput
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	internal struct MOUSEINPUT
	{
		public Int32 X;
		public Int32 Y;
		public UInt32 MouseData;
		public UInt32 Flags;
		public UInt32 Time;
		public IntPtr ExtraInfo;
	}
}
