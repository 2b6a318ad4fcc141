/*
 * Routes favourite-customer calls either to FavouritesMaster in this process, when MasterStatus
 * selects the local master, or over MasterTcpClient as FavouriteCustomerAdd and FavouriteCustomers
 * messages. Remote adds run on the thread pool and only log their failures, while the list query
 * waits for the reply.
 */
using System;
using System.Threading;
using Newtonsoft.Json;
using ZenbeNia.Helpers;
using ZenbeNia.Legacy.BusinessLogic.Logging;
using ZenbeNia.Legacy.BusinessLogic.Master;

namespace ZenbeNia.Legacy.BusinessLogic.Favourites
{
	public static class FavouritesClient
	{
		public static void AddCustomer(int customerId)
		{
			if (MasterStatus.UseLocalMaster)
			{
				FavouritesMaster.AddCustomer(customerId);
				return;
			}
			DoAsyncDiscardFail(() => MasterTcpClient.Send(MasterMessageType.FavouriteCustomerAdd, customerId));
		}

		public static FavouritesItem<int>[] FavouriteCustomers()
		{
			if (MasterStatus.UseLocalMaster)
			{
				return FavouritesMaster.FavouriteCustomers();
			}
			return MasterTcpClient.Send<FavouritesItem<int>[]>(MasterMessageType.FavouriteCustomers);
		}

		/// <summary>
		/// Exceptions from the action are logged and not rethrown, so the caller cannot tell
		/// whether the action ran.
		/// </summary>
		public static void DoAsyncDiscardFail(Action action)
		{
			ThreadPool.QueueUserWorkItem(o =>
			{
				try
				{
					action();
				}
				catch (Exception ex)
				{
					Log.Exception("FavouritesClient.DoAsyncDiscardFail", ex);
				}
			});
		}
	}

	public class FavouritesItemBase
	{
		public int Count { get; set; }
	}

	public class FavouritesItem<T> : FavouritesItemBase where T : IEquatable<T>
	{
		public T Key { get; set; }
	}
}
