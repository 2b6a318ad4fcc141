/*
 * Watcher for online orders that raises events when a sync completes, when the online state
 * changes, when the new-order count changes and when an order is auto-accepted. It exposes the
 * refresh rate, shipping methods, in-store pickup settings, and switches for sound and
 * auto-accept. Initialize and EnsureFirstSync are its setup calls, and AutoAcceptedOrder passes
 * the order together with a Sale.
 */
using System;
using ZenbeNia.Public.Model;
using ZenbeNia.Public.Model.Ecommerce;

namespace ZenbeNia.Public.AppLogic.Ecommerce
{
	public interface IEcommerceOrderSync : IForgets
	{
		event Action SyncComplete;
		event Action OnlineChanged;
		event Action NewOrdersChanged;
		event Action<EcommerceOrder, Sale> AutoAcceptedOrder;

		bool HasNewOrders { get; }
		int NewOrderCount { get; }
		int RefreshRateSeconds { get; }
		void UpdateRefreshRate(int refreshRate);
		bool Enabled { get; set; }
		bool IsOnline { get; }
		int[] ShippingMethods { get; }
		bool InStorePickup { get; }
		int InStorePickupWaitTime { get; }
		ShippingMethodScheduling InStorePickupSchedule { get; }

		void Initialize();
		void EnsureFirstSync();
		void StopSound();
		bool PlayNewOrderSound { get; set; }
		bool AutoAccept { get; set; }
		bool IsRunningAutoAccept { get; }
	}
}
