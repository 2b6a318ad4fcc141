/*
 * Shared base of the control interfaces: enabled, text and visible, each settable.
 */
namespace ZenbeNia.Public.AppLogic.Controls
{
	public interface IViewControl
	{
		bool Enabled { get; set; }
		string Text { get; set; }
		bool Visible { get; set; }
	}
}
