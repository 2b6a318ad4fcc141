/*
 * Bit flags for keyboard input records, each a distinct power of two, so they combine with OR.
 */
namespace ZenbeNia.Windows.Platform
{
	/// <summary>
	/// https://docs.microsoft.com/en-gb/windows/win32/api/winuser/ns-winuser-keybdinput#members
	/// </summary>
	public enum KeyboardFlag : uint
	{
		EXTENDEDKEY = 0x0001,
		KEYUP = 0x0002,
		UNICODE = 0x0004,
		SCANCODE = 0x0008
	}
}
