/*
 * Mirrors a Win32 hardware input record in sequential layout: a message number plus two 16-bit
 * parameter halves.
 */
using System;
using System.Runtime.InteropServices;

namespace ZenbeNia.Windows.Platform
{
	/// <summary>
	/// https://docs.microsoft.com/en-gb/windows/win32/api/winuser/ns-winuser-hardwareinput
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	internal struct HARDWAREINPUT
	{
		public uint Msg;
		public UInt16 ParamL;
		public UInt16 ParamH;
	}
}
