/*
 * Customer-facing display contract: Initialize, then show or clear the change due, the completed
 * sale and two kinds of QR code, then Deinitialize. HasError and HandleError let callers check the
 * display's error state between calls.
 */
using ZenbeNia.Public.AppLogic.Platform;

namespace ZenbeNia.Public.AppLogic.Hardware.CustomerDisplay
{
	public interface ICustomerDisplay : ISelectableHardwareItem
	{
		bool HasConfigController { get; }
		CustomerDisplayConfigureController CreateConfigureController(IViewService viewService, IMessageBox messageBox);
		bool ConfigIsValid();

		/// <remarks>Error may be transient.</remarks>
		bool HasError { get; }
		/// <remarks>Implementations should handle exceptions and possibly throw again later.</remarks>
		void HandleError();

		void Initialize();

		void ClearChange();
		void ClearSaleComplete();
		/// <summary>
		/// ShowChange takes the change due and the cash paid as two separate amounts.
		/// </summary>
		void ShowChange(decimal change, decimal cashPaid);
		/// <summary>
		/// Sale lines and payments arrive as string arrays, with the total passed as a separate
		/// decimal.
		/// </summary>
		void ShowSaleComplete(string[] items, string[] payments, decimal total);
		
		void ClearQr();
		void ClearCokeQr();
		void ShowQr(string data, string message);
		void ShowCokeQr(string data, string message);

		void Deinitialize();
	}
}
