/*
 * Manager over the available cash drawers, with a single call to open the selected one.
 */
namespace ZenbeNia.Public.AppLogic.Hardware.CashDrawer
{
	public interface ICashDrawerManager : ISelectableHardware<ICashDrawer>
	{
		void OpenSelectedIfSupported();
	}
}
