/*
 * Customer display selection with a read-only IsEnabled flag.
 */
namespace ZenbeNia.Public.AppLogic.Hardware.CustomerDisplay
{
	public interface ICustomerDisplayManager : ISelectableHardware<ICustomerDisplay>
	{
		bool IsEnabled { get; }
	}
}
