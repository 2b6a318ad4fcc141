/*
 * List control over a non-generic item sequence, with menu items and a ShowItem call that takes an
 * index.
 */
using System.Collections;

namespace ZenbeNia.Public.AppLogic.Controls
{
	public interface IListView : IViewControl
	{
		IEnumerable Items { get; set; }
		ContextMenuItem[] Menu { get; set; }
		void ShowItem(int index);
	}
}
