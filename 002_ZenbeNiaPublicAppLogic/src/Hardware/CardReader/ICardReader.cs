/*
 * Selectable card reader with start, stop, configuration validation and a hook called when the app
 * resumes.
 */
using ZenbeNia.Public.AppLogic.Platform;

namespace ZenbeNia.Public.AppLogic.Hardware.CardReader
{
	public interface ICardReader : ISelectableHardwareItem
	{
		bool HasConfigController { get; }
		void AppResumed();
		bool ConfigIsValid();

		void Start();
		void Stop();
	}
}
