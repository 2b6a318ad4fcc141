/*
 * Check box control that exposes a settable Checked state and a CheckedChanged event.
 */
namespace ZenbeNia.Public.AppLogic.Controls
{
	public interface ICheckBox : IViewControl
	{
		bool Checked { get; set; }
		event System.EventHandler CheckedChanged;
	}
}
