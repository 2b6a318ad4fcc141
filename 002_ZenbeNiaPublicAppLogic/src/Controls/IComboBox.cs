/*
 * Single-selection drop-down over untyped object items, with a selection-change event.
 */
namespace ZenbeNia.Public.AppLogic.Controls
{
	public interface IComboBox : IViewControl
	{
		object[] Items { get; set; }
		object SelectedItem { get; set; }
		event System.EventHandler SelectedItemChanged;
	}
}
