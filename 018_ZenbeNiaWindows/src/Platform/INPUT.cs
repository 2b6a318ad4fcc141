/*
 * Mirrors the Win32 INPUT record in sequential layout: a 32-bit Type code, then the Data payload
 * it selects.
 */
using System;
using System.Runtime.InteropServices;

namespace ZenbeNia.Windows.Platform
{
	/// <summary>
	/// https://docs.microsoft.com/en-gb/windows/win32/api/winuser/ns-winuser-input
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	internal struct INPUT
	{
		public UInt32 Type;
		public MOUSEKEYBDHARDWAREINPUT Data;
	}
}
