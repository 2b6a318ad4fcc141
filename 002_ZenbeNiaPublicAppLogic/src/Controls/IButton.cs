/*
 * Button contract that adds click and enabled-state change events to the shared view control.
 */
namespace ZenbeNia.Public.AppLogic.Controls
{
	public interface IButton : IViewControl
	{
		event System.EventHandler Clicked;
		event System.EventHandler EnabledChanged;
	}
}
