namespace ZenbeNia.RawInputProcessor.Win32
{
	/// <summary>
	/// The data command.
	/// MSDN Reference: http://msdn.microsoft.com/en-us/library/windows/desktop/ms645562(v=vs.85).aspx
	/// </summary>
	internal enum DataCommand : uint
	{
		/// <summary>
		/// Get the raw data from the RAWINPUT structure.
		/// </summary>
		RID_INPUT = 0x10000003,

		/// <summary>
		/// Get the header information from the RAWINPUT structure.
		/// </summary>
		RID_HEADER = 0x10000005,
	}
}
