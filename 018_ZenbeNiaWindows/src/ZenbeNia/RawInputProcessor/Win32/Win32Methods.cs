using System;
using System.Runtime.InteropServices;
using System.Text;

namespace ZenbeNia.RawInputProcessor.Win32
{
	/// <summary>
	/// The user32 raw input and keyboard functions that the raw input reader, the HID scanner and
	/// the older till's keyboard hook call.
	/// </summary>
	internal static class Win32Methods
	{
		/// <summary>
		/// RAWINPUTDEVICE: a device class (usage page and usage) to receive WM_INPUT for.
		/// </summary>
		[StructLayout(LayoutKind.Sequential)]
		internal struct RawInputDevice
		{
			public ushort UsagePage;
			public ushort Usage;
			public uint Flags;
			public IntPtr Target;
		}

		[DllImport("user32.dll", SetLastError = true)]
		internal static extern bool RegisterRawInputDevices(RawInputDevice[] devices, uint count, uint size);

		[DllImport("user32.dll")]
		internal static extern uint GetRawInputData(IntPtr hRawInput, DataCommand command, out InputData data, ref uint size, uint headerSize);

		[DllImport("user32.dll", CharSet = CharSet.Unicode)]
		internal static extern uint GetRawInputDeviceInfo(IntPtr hDevice, RawInputDeviceInfo command, StringBuilder data, ref uint size);

		[DllImport("user32.dll", SetLastError = true)]
		internal static extern uint GetRawInputDeviceList([Out] RawInputDeviceList[] list, ref uint count, uint size);

		/// <summary>
		/// The device's name (its interface path): the first call gives the length, the second the text.
		/// </summary>
		internal static string GetDeviceName(IntPtr hDevice)
		{
			uint size = 0;
			GetRawInputDeviceInfo(hDevice, RawInputDeviceInfo.RIDI_DEVICENAME, null, ref size);
			var name = new StringBuilder((int)size + 1);
			GetRawInputDeviceInfo(hDevice, RawInputDeviceInfo.RIDI_DEVICENAME, name, ref size);
			return name.ToString();
		}

		[DllImport("user32.dll")]
		internal static extern bool GetKeyboardState(byte[] keyState);

		[DllImport("user32.dll")]
		internal static extern uint MapVirtualKey(uint code, MapType mapType);

		[DllImport("user32.dll", CharSet = CharSet.Unicode)]
		internal static extern int ToUnicode(uint virtualKey, uint scanCode, byte[] keyState, StringBuilder buffer, int bufferSize, uint flags);
	}
}
