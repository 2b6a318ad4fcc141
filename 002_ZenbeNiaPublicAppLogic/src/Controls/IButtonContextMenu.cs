/*
 * Button with a settable list of context-menu items and an AllowClicked switch.
 */
using System.Collections.Generic;

namespace ZenbeNia.Public.AppLogic.Controls
{
	public interface IButtonContextMenu : IButton
	{
		IEnumerable<ContextMenuItem> ContextMenu { get; set; }
		bool AllowClicked { get; set; }
	}
}
