/*
 * Keeps a count per customer ID, loads it from ObjectStorage in the static constructor and saves
 * it back after every increment. Queries return the entries with the highest counts first.
 * FavouritesMessageHandler turns the two master messages into these calls, and every read and
 * write of the list happens under _syncObject.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using ZenbeNia.Helpers;
using ZenbeNia.Legacy.BusinessLogic.Master;

namespace ZenbeNia.Legacy.BusinessLogic.Favourites
{
	static class FavouritesMaster
	{
		static FavouritesMaster()
		{
			lock (_syncObject)
			{
				// When nothing is stored yet, the list starts empty.
				_customers = ObjectStorage.Load<List<FavouritesItem<int>>>(CustomerFavouritesKey) ?? new List<FavouritesItem<int>>();
			}
		}

		internal static void AddCustomer(int customerId)
		{
			lock (_syncObject)
			{
				AddOrIncrement(_customers, customerId, CustomerFavouritesKey);
			}
		}

		internal static FavouritesItem<int>[] FavouriteCustomers(int count = 20)
		{
			lock (_syncObject)
			{
				return GetTop(_customers, count);
			}
		}

		internal static FavouritesItem<T>[] GetTop<T>(List<FavouritesItem<T>> items, int count) where T : IEquatable<T>
		{
			lock (_syncObject)
			{
				// OrderByDescending is stable, so ties keep list order. For example, counts 3, 5,
				// 5 with count 2 return the two 5s in the order they were added.
				return items.OrderByDescending(i => i.Count).Take(count).ToArray();
			}
		}

		static void AddOrIncrement<T>(List<FavouritesItem<T>> items, T key, string settingsKey) where T : IEquatable<T>
		{
			lock (_syncObject)
			{
				var item = items.FirstOrDefault(i => i.Key.Equals(key));
				if (item == null)
				{
					item = new FavouritesItem<T> { Key = key };
					items.Add(item);
				}
				// A new customer is added at 0 and becomes 1 here, and the whole list is saved on
				// each add.
				item.Count += 1;
				ObjectStorage.Save(items, settingsKey);
			}
		}

		const string CustomerFavouritesKey = "CustomerFavourites";

		private static List<FavouritesItem<int>> _customers;

		static readonly object _syncObject = new object();
	}

	class FavouritesMessageHandler
	{
		internal static bool Handle(Tuple<MasterMessageType, string> message, out object result)
		{
			result = null;
			switch (message.Item1)
			{
				case MasterMessageType.FavouriteCustomerAdd:
					// Item2 holds the customer ID encoded as JSON.
					FavouritesMaster.AddCustomer(JsonConvert.DeserializeObject<int>(message.Item2));
					return true;
				case MasterMessageType.FavouriteCustomers:
					result = FavouritesMaster.FavouriteCustomers();
					return true;
				default:
					return false;
			}
		}
	}
}
