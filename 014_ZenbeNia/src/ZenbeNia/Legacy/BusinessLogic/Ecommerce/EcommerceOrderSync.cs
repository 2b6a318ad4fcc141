/*
 * Polls the e-commerce sync endpoint for this account and profile key, and caches the returned
 * shipping methods, in-store pickup settings and new-order count in static properties. The outcome
 * of each call sets IsOnline, and OnlineChanged fires only when that value flips. SyncComplete
 * fires after each successful sync.
 */
using System;
using System.Collections.Concurrent;
using ZenbeNia.Api;
using ZenbeNia.Helpers;
using ZenbeNia.Legacy.BusinessLogic.Logging;
using ZenbeNia.Legacy.BusinessLogic.Settings;
using ZenbeNia.NewApi;
using ZenbeNia.Public.Model.Ecommerce;

namespace ZenbeNia.Legacy.BusinessLogic.Ecommerce
{
	public static class EcommerceOrderSync
    {
		public static event Action SyncComplete;

		public static event Action OnlineChanged;

		public static bool IsOnline { get; private set; }

		public static bool IsSyncing { get; private set; }

		public static bool HasNewOrders => NewOrderCount > 0;

		public static int NewOrderCount { get; private set; }

		public static int[] ShippingMethods { get; private set; }

		public static bool InStorePickup { get; private set; }

		public static int InStorePickupWaitTime { get; private set; }

		public static ShippingMethodScheduling InStorePickupSchedule { get; private set; }

	    internal static void Sync()
	    {
		    // A call made while an earlier sync has not yet reached its finally block returns at
		    // once without syncing.
		    if (IsSyncing)
			    return;
		    try
		    {
				IsSyncing = true;
				var result = ApiClient.Create($"Ecommerce/Sync2?account={Api.Settings.AccountID}&profile_key={Api.Settings.ProfileAccessKey}").Get<EcommerceSyncResult2>();
			    // A missing list becomes an empty array, so readers of ShippingMethods do not get
			    // null after a successful sync.
			    ShippingMethods = result.ShippingMethods ?? new int[0];
			    InStorePickup = result.InStorePickup;
			    InStorePickupWaitTime = result.InStorePickupWaitTime;
			    InStorePickupSchedule = result.InStorePickupSchedule;
				if (NewOrderCount != result.New)
					NewOrderCount = result.New;
				SetOnlineStatus(true);
				SyncComplete?.Invoke();
		    }
		    catch
		    {
				SetOnlineStatus(false);
			}
		    finally
		    {
			    IsSyncing = false;
		    }
	    }

		private static void SetOnlineStatus(bool status)
		{
			if (IsOnline == status)
				return;
			IsOnline = status;
			OnlineChanged?.Invoke();
		}
	}

	public class EcommerceOrderHolder
	{
		public EcommerceOrder Order { get; set; }
	}
}
