/*
 * Contract for one EFTPOS terminal integration: capability flags, configuration, and purchase,
 * refund, cash-out, MOTO and settlement operations. Outcomes arrive through the Action arguments
 * rather than return values, so a caller continues its flow inside the accepted callback.
 */
using System;
using System.Collections.Generic;
using ZenbeNia.Public.AppLogic.Platform;

namespace ZenbeNia.Public.AppLogic.Hardware.EftposContracts
{
	public interface IEftposProvider
	{
		string Name { get; }
		bool HasConfigController { get; }
		bool RequiresPrinter { get; }
		bool AllowsSurcharge { get; }
		bool ConfigIsValid();
		EftposConfigureController CreateConfigureController(IViewService viewService, IMessageBox messageBox);

		void Purchase(decimal amount, decimal cash, Action<EftposAmount> accepted);
		void Refund(decimal amount, Action accepted);

		void CashOut(decimal amount, Action<decimal> accepted);
		bool AllowsCashOut { get; }
		bool AllowsCashOutWithoutPurchase { get; }

		bool AllowsMoto { get; }
		void Moto(decimal amount, string cardNumber, string cardExpiry, Action<EftposAmount> accepted);

		/// <summary>
		/// StartSales receives a callback that gets the result of the last transaction.
		/// </summary>
		void StartSales(Action<EftposAmount> lastTransactionResult);
		void Destroy(EftposServiceDestroyReason reason);

		IEnumerable<IEftposAdminFunction> GetAdminFunctions();
		bool AllowsSettlement {  get; }
		/// <summary>
		/// Settlement is the only operation that takes a declined callback as well as an accepted
		/// one.
		/// </summary>
		void Settlement(Action accepted, Action declined);

		void Start();
		void Stop();
	}
}
