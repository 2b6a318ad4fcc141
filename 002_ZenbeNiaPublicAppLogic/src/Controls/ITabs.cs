/*
 * Tab strip that exposes its selection both as an index and as a tab, each with its own event.
 */
namespace ZenbeNia.Public.AppLogic.Controls
{
	public interface ITabs : IViewControl
	{
		int SelectedIndex { get; }
		ITab SelectedTab { get; }
		event System.EventHandler SelectedIndexChanged;
		event System.EventHandler SelectedTabChanged;

	}
}
