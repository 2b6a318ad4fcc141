/*
 * Queues completed sales and sends them to the server on one background thread. The queue is saved
 * to ObjectStorage after each change so unsent sales survive a restart. AddToQueue replaces any
 * matching sale with the newest copy and starts Sync. ProcessThread then repeatedly picks a
 * workable sale, calls Submit and either removes it or moves on to an older one after a pause.
 * SetSubmitDetails must supply an access key first; without one, every sale is marked offline and
 * left queued. Sales with a table id skip the queue and go to the table master instead.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using ZenbeNia.Api;
using ZenbeNia.BusinessLogic;
using static ZenbeNia.Legacy.BusinessLogic.UiThread;
using ZenbeNia.Helpers;
using ZenbeNia.Master.Tables;
using ZenbeNia.Legacy.BusinessLogic.Mapping;
using ApiClient = ZenbeNia.NewApi.ApiClient;

namespace ZenbeNia
{
	public static class BackgroundSaleSync
	{
		public static event EventHandler QueueItemsChangted;
		public static event Action<ApiException> InvalidAccessKey;

		private const string UnsyncedSalesKey = "UnsyncedSales";

		/// <summary>
		/// Non-null while a worker thread is running; set and cleared only under _queueSyncObject,
		/// which is how Sync keeps to a single worker.
		/// </summary>
		private static System.Threading.Thread _processThread;
		private static volatile string _accessKey;
		private static int? _staffId;
		private static readonly List<Sale> _queque = new List<Sale>();
		private static readonly object _queueSyncObject = new object();
		/// <summary>
		/// Lists the error codes that can clear up without any change to the sale itself.
		/// </summary>
		public static readonly List<ApiResponse.ApiError> RecoverableErrors = new List<ApiResponse.ApiError>()
		{
			ApiResponse.ApiError.INVALID_ACCESS_KEY,
			ApiResponse.ApiError.SALE_MAINTENANCE_LOCK
		};

		static BackgroundSaleSync()
		{
			// A missing stored queue loads as empty, and null entries are dropped so later Match
			// and FailCode reads have a sale to work with.
			_queque.AddRange(ObjectStorage.Load<List<Sale>>(UnsyncedSalesKey) ?? new List<Sale>());
			_queque.RemoveAll(s => s == null);
		}

		public static Sale[] Queque
		{
			get
			{
				lock (_queueSyncObject)
				{
					// Returns a snapshot, so callers can enumerate it while the worker changes the
					// live list.
					return _queque.ToArray();
				}
			}
		}

		public static int QuequeCount
		{
			get
			{
				lock (_queueSyncObject)
				{
					return _queque.Count;
				}
			}
		}

		public static void SetSubmitDetails(string accessKey, int? staffId)
		{
			_accessKey = accessKey;
			_staffId = staffId;
		}

		/// <summary>
		/// Takes the newest workable sale first, because it searches from the end of the list.
		/// After a sale has failed, the next older workable sale is taken, wrapping round to the
		/// newest, so one sale that keeps failing does not hold back the others.
		/// Sales with other fail codes stay queued but are never retried.
		/// </summary>
		private static Sale PeekWorkableQueueItem(Sale failed = null)
		{
			lock (_queueSyncObject)
			{
				// Example: with queue [A, B, C] and B failed, index is 1 and only [A] is searched,
				// so A is tried next. If A is not workable, the search falls back to the newest
				// workable, C. A failed sale no longer in the queue gives index -1 and a search of
				// the whole list.
				var index = failed == null ? -1 : _queque.IndexOf(failed);
				return _queque.Take(index < 0 ? _queque.Count : index).LastOrDefault(IsWorkable) ?? _queque.LastOrDefault(IsWorkable);
			}
		}

		private static bool IsWorkable(Sale item)
		{
			// Codes outside this list, such as DATABASE_CHANGE_ERROR, keep a sale in the queue
			// until RemoveFromQueue or Clear removes it.
			switch ((ApiResponse.ApiError)item.FailCode)
			{
				case ApiResponse.ApiError.OK:
				case ApiResponse.ApiError.TABLE_DATE_ERROR:
				case ApiResponse.ApiError.API_UNREACHABLE:
				case ApiResponse.ApiError.SALE_MAINTENANCE_LOCK:
				case ApiResponse.ApiError.INVALID_ACCESS_KEY:
				case ApiResponse.ApiError.NO_SALE_TO_ADJUST:
					return true;
				default:
					return false;
			}
		}

		private static void TryAddSaleToHistory(Sale sale)
		{
			try
			{
				// Any exception is swallowed so a history failure never stops queueing or the
				// worker loop.
				ZenbeNia.Legacy.BusinessLogic.SaleRecall.SaleHistoryClient.AddOrUpdateSale(sale);
			}
			catch
			{
			}
		}

		/// <summary>
		/// Returns true only when the server accepted the sale. Every failure is caught and
		/// recorded in FailCode and FailReason on the sale, so the worker loop never sees an
		/// exception from here.
		/// </summary>
		private static bool Submit(Sale sale)
		{
			if (string.IsNullOrEmpty(_accessKey))
			{
				sale.FailCode = (int)ApiResponse.ApiError.API_UNREACHABLE;
				sale.FailReason = "Offline";
				return false;
			}
			try
			{
				if (BusinessProfile.Settings.HasFlag(BusinessSettings.NewApiForSales))
				{
				    var apiSale = SaleMapping.Map(sale);
				    var client = ApiClient.Create("sale/process");
				    // The server's Int64 id is cast down to int and stored as the sale's ID.
				    sale.ID = (int) client.Post<ZenbeNia.Public.Model.Sale, Int64>(apiSale, true);
				}
				else
				{
					sale.Submit(_accessKey, _staffId);
				}
			    sale.FailReason = string.Empty;
				sale.FailCode = 0;
				return true;
			}
			catch (ApiException ex)
			{
				if (ex.ApiError == ApiResponse.ApiError.INVALID_ACCESS_KEY)
				{
					// Clearing the key makes every later Submit fail at once as offline, without
					// calling the server, until SetSubmitDetails supplies a new key.
					_accessKey = null;
					_staffId = null;
					// Recorded as API_UNREACHABLE rather than the key error, which keeps the sale
					// workable.
					sale.FailCode = (int) ApiResponse.ApiError.API_UNREACHABLE;
					sale.FailReason = "Offline";

					// The delegate is copied to a local first so a subscriber removed between the
					// check and the call cannot cause a null invoke.
					var handler = InvalidAccessKey;
					handler?.Invoke(ex);
				}
				else if (ex.ApiError == ApiResponse.ApiError.SALE_MAINTENANCE_LOCK)
				{
					sale.FailCode = (int) ApiResponse.ApiError.SALE_MAINTENANCE_LOCK;
					sale.FailReason = "Server down for maintenance";
				}
				else if(ex.ApiError == ApiResponse.ApiError.DATABASE_CHANGE_ERROR)
				{
					sale.FailCode = (int)ApiResponse.ApiError.DATABASE_CHANGE_ERROR;
					sale.FailReason = "Product has been deleted";
				}
				else if (ex.ApiError == ApiResponse.ApiError.NO_SALE_TO_ADJUST)
				{
					sale.FailCode = (int)ApiResponse.ApiError.NO_SALE_TO_ADJUST;
					sale.FailReason = "No sale found";
					// Clearing ID means the next attempt no longer refers to a server sale that
					// could not be found.
					sale.ID = null;
				}
				else
				{
					sale.FailReason = ex.ApiError + " - " + (ex.Message ?? string.Empty);
					sale.FailCode = (int) ex.ApiError;
				}
			}
			catch (WebException ex)
			{
				sale.FailCode = (int) ApiResponse.ApiError.API_UNREACHABLE;
				if (ex.Status == WebExceptionStatus.NameResolutionFailure)
				{
					sale.FailReason = "Offline";
				}
				else
				{
					sale.FailReason = ex.Message;
				}
			}
			catch (Exception ex)
			{
				sale.FailCode = (int) ApiResponse.ApiError.API_UNREACHABLE;
				sale.FailReason = ex.Message;
			}
			return false;
		}

		public static void SubmitAsync(Sale sale)
		{
			// Table sales are handed to TableClient with progress and failure captions and are
			// never added to the local queue.
			if(sale.TableId != null)
			{
				InvokeAsync.Invoke("Sending Sale To Server", "Failed To Send Sale To Server", () =>
				{
					TableClient.Submit(sale);
				}, () => { }, "Cancel Sale Changes");

				return;
			}

			AddToQueue(sale);
		}

		public static void SubmitAsyncForced(Sale sale)
		{
			AddToQueue(sale);
		}

		private async static void AddToQueue(Sale sale)
		{
			// The history write runs on the thread pool and completes before the sale is queued.
			await Task.Run(() => TryAddSaleToHistory(sale));

			lock (_queueSyncObject)
			{
				// Any queued sale matching the new one is replaced, so only the latest edit is
				// sent. Appending it makes it the newest, which PeekWorkableQueueItem picks first.
				_queque.RemoveAll(s => Sale.Match(s, sale));
				_queque.Add(sale);
				ObjectStorage.Save(_queque, UnsyncedSalesKey);
			}

			OnQueueItemsChanged();
			Sync();
		}

		internal static void Sync()
		{
			lock (_queueSyncObject)
			{
				if (_processThread != null)
				{
					return;
				}
				// Reading QuequeCount takes the same lock again; the lock statement allows this on
				// the same thread.
				if(QuequeCount == 0)
				{
					return;
				}
				// A background thread does not keep the process alive at exit, and the queue is
				// already saved.
				_processThread = new System.Threading.Thread(ProcessThread)
				{
					Name = "Completed Sales Queue",
					IsBackground = true
				};
				_processThread.Start();
			}
		}

		private static void ProcessThread()
		{
			var item = PeekWorkableQueueItem();
			while (item != null)
			{
				if (!Submit(item))
				{
					// After a failure the worker waits 20 seconds, then moves to the next older
					// workable sale.
					System.Threading.Thread.Sleep(20000);
					item = PeekWorkableQueueItem(item);
					continue;
				}
				RemoveSentFromQueue(item);
				TryAddSaleToHistory(item);
				// The pause between successful sends depends on the LowSyncRate setting: 15
				// seconds when it is on, otherwise 5.
				System.Threading.Thread.Sleep(ZenbeNia.Legacy.BusinessLogic.Settings.LocalSettings.Values.LowSyncRate ? 15000 : 5000);
				item = PeekWorkableQueueItem();
			}
			lock (_queueSyncObject)
			{
				// Cleared once no workable sale remains, so a later Sync can start a new worker.
				_processThread = null;
			}
		}

		public static void RemoveFromQueue(Sale sale)
		{
			lock(_queueSyncObject)
			{
                // Removes matching copies as well as the instance itself.
                _queque.RemoveAll(q => Sale.Match(q, sale));
                _queque.RemoveAll(q => q == sale);
                ObjectStorage.Save(_queque, UnsyncedSalesKey);
            }
			OnQueueItemsChanged();
		}

		private static void RemoveSentFromQueue(Sale sale)
		{
			lock (_queueSyncObject)
			{
				// Removes only this instance, so an edited copy queued meanwhile stays to be sent.
				_queque.RemoveAll(q => q == sale);
				ObjectStorage.Save(_queque, UnsyncedSalesKey);
			}
			OnQueueItemsChanged();
		}

		private static void OnQueueItemsChanged()
		{
			EventHandler handler = QueueItemsChangted;
			handler?.Invoke(new object(), new EventArgs());
		}

		public static void Clear()
		{
			lock (_queueSyncObject)
			{
				_queque.Clear();
				ZenbeNia.Helpers.ObjectStorage.Delete(UnsyncedSalesKey);
			}
		}
	}
}
