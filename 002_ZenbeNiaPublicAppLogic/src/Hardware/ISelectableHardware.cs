/*
 * Generic pairing of a named hardware item with a manager that lists the available items and holds
 * the selected one.
 */
using System.Collections.Generic;

namespace ZenbeNia.Public.AppLogic.Hardware
{
	public interface ISelectableHardwareItem
	{
		string Name { get; }
	}

	public interface ISelectableHardware<T> where T : ISelectableHardwareItem
	{
		T Selected { get; set; }
		IEnumerable<T> Available { get; }
	}
}
