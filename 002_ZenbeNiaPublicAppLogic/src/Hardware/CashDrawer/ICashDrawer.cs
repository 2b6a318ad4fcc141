/*
 * Selectable cash drawer that reports whether it can open, validates its configuration and builds
 * a configuration controller.
 */
using ZenbeNia.Public.AppLogic.Platform;

namespace ZenbeNia.Public.AppLogic.Hardware.CashDrawer
{
	public interface ICashDrawer : ISelectableHardwareItem
	{
		bool CanOpen { get; }
		bool HasConfigController { get; }
		CashDrawerConfigureController CreateConfigureController(IViewService viewService, IMessageBox messageBox);
		bool ConfigIsValid();
		
		void Open();
	}
}
