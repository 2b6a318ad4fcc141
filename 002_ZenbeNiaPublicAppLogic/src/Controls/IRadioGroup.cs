/*
 * Radio group whose options are replaced through SetItems, with one selected item and a change
 * event.
 */
namespace ZenbeNia.Public.AppLogic.Controls
{
	public interface IRadioGroup : IViewControl
	{
		void SetItems(object[] items);
		object SelectedItem { get; set; }
		event System.EventHandler SelectedItemChanged;
	}
}
