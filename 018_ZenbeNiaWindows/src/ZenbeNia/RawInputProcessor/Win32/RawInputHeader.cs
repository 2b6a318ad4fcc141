using System;
using System.Runtime.InteropServices;

namespace ZenbeNia.RawInputProcessor.Win32
{
	/// <summary>
	/// RAWINPUTHEADER: which device sent the input and how big it is.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	internal struct RawInputHeader
	{
		public int dwType;

		public int dwSize;

		public IntPtr hDevice;

		public IntPtr wParam;
	}
}
