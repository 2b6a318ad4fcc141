/*
 * Contract for one selectable barcode scanner, covering configuration, start and stop, and a
 * trigger with a key code, plus the kinds of entity a barcode can be looked up as.
 */
using System.Threading.Tasks;
using ZenbeNia.Public.AppLogic.Platform;

namespace ZenbeNia.Public.AppLogic.Hardware.BarcodeScanner
{
	public interface IBarcodeScanner : ISelectableHardwareItem
	{
		bool HasConfigController { get; }
		bool ConfigIsValid();
		BarcodeScannerConfigureController CreateConfigureController(IViewService viewService, IMessageBox messageBox);

		/// <summary>
		/// Starts the scanner.
		/// </summary>
		void Start();
		/// <summary>
		/// Stops the scanner.
		/// </summary>
		void Stop();
		/// <summary>
		/// StopAsync is the awaitable form of Stop.
		/// </summary>
		Task StopAsync();

		bool CanTrigger { get; }
		int TriggerKeyCode { get; }
		void Trigger();
	}

	/// <summary>
	/// All is zero, so a default BarcodeEntityType value means all entity kinds.
	/// </summary>
	public enum BarcodeEntityType
	{
		All = 0,
		Product = 1,
		Customer = 2
	}
}
