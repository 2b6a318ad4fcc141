/*
 * Multi-selection drop-down over untyped object items, with a change event and a NoSelectionValid
 * flag.
 */
using System;

namespace ZenbeNia.Public.AppLogic.Controls
{
	public interface IMultiComboBox : IViewControl
	{
		object[] Items { get; set; }
		object[] SelectedItems { get; set; }
		event EventHandler SelectedItemsChanged;
		bool NoSelectionValid { get; set; }
	}
}
