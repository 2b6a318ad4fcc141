/*
 * Type codes 0, 1 and 2 for mouse, keyboard and hardware input records.
 */
namespace ZenbeNia.Windows.Platform
{
	public enum InputType : uint
	{
		MOUSE = 0,
		KEYBOARD = 1,
		HARDWARE = 2
	}
}
