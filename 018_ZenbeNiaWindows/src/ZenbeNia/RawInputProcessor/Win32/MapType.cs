namespace ZenbeNia.RawInputProcessor.Win32
{
	/// <summary>
	/// Map type enum
	/// </summary>
	public enum MapType : uint
	{
		/// <summary>
		/// The values are the uMapType codes passed to MapVirtualKey, so they must stay as they
		/// are.
		/// </summary>
		MAPVK_VK_TO_VSC = 0x00,
		MAPVK_VSC_TO_VK = 0x01,
		MAPVK_VK_TO_CHAR = 0x02,
		MAPVK_VSC_TO_VK_EX = 0x03,
	}
}
