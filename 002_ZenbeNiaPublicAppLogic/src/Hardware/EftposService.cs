/*
 * Defines the EFTPOS service contract, which has a current provider, an optional secondary one and
 * operations matching the provider's, along with the shape of an admin function and the reasons a
 * provider is destroyed.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using ZenbeNia.Public.AppLogic.Hardware.EftposContracts;

namespace ZenbeNia.Public.AppLogic.Hardware
{
	/// <summary>
	/// Destroy is called with one of these reasons, SignOut or SettingsUpdate.
	/// </summary>
	public enum EftposServiceDestroyReason { SignOut, SettingsUpdate }
	public interface IEftposAdminFunction
	{
		string Label { get; }
		Action Action { get; }
		/// <summary>
		/// Each admin function carries both a synchronous Action and an async Func&lt;Task&gt;.
		/// </summary>
		Func<Task> AsyncAction { get; }
	}

	public interface IEftposService
	{
		IEftposProvider Current { get; set; }
		IEftposProvider Secondary { get; set; }
		bool CurrentIsManual { get; }
		IEnumerable<IEftposProvider> Available { get; }
		bool AllowsCashOut { get; }
		bool AllowsCashOutWithoutPurchase { get; }

		/// <summary>
		/// The secondary argument is optional and defaults to false.
		/// </summary>
		void Purchase(decimal amount, decimal cash, Action<EftposAmount> accepted, bool secondary = false);
		void Refund(decimal refundAmount, Action accepted);
		void Settlement(Action accepted, Action declined);
		
		void StartSales(Action<EftposAmount> lastTransactionResult);
		void Destroy(EftposServiceDestroyReason reason);

		IEnumerable<IEftposAdminFunction> GetAdminFunctions();

		bool OpenCashDrawer { get; set; }
		bool AllowsSurcharge { get; }
		bool AllowsSettlement {  get; }


	}
}
