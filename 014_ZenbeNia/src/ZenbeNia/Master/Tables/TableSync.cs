/*
 * Gives the app one way to reach table data whether the table master runs in this process or on
 * another register. The TableClient methods call TableMaster directly when
 * MasterStatus.UseLocalMaster is set, and otherwise send the matching message through
 * MasterTcpClient. TableSync keeps a server table list in memory and in ObjectStorage, and
 * refreshes it on the thread pool with full or changes-only loads. Temporary tables are held apart
 * in a local list whose ids come from a counter in LocalSettings.
 */
using System;
using System.Collections.Generic;
using ZenbeNia.Api;
using ZenbeNia.Helpers;
using System.Linq;
using System.Threading;
using ZenbeNia.NewApi;
using ZenbeNia.Public.Model.Time;
using ZenbeNia.Legacy.BusinessLogic.Settings;

namespace ZenbeNia.Master.Tables
{
	public static class TableClient
	{
		/// <summary>Whether the business seats sales at tables.</summary>
		public static bool Enabled => BusinessProfile.Hospitality;

		public static Sale Recall(int tableId, string registerName)
		{
			if (ZenbeNia.Legacy.BusinessLogic.Master.MasterStatus.UseLocalMaster)
			{
				// Both branches run LoadCurrentRegisterDetails on the recalled sale before it is
				// returned.
				return ZenbeNia.BusinessLogic.Master.TableMaster.Recall(tableId, registerName).LoadCurrentRegisterDetails();
			}
			return ZenbeNia.Legacy.BusinessLogic.Master.MasterTcpClient.Send<Sale>(ZenbeNia.Legacy.BusinessLogic.Master.MasterMessageType.TableRecall, new Tuple<int, string>(tableId, registerName)).LoadCurrentRegisterDetails();
		}

		public static List<Table> GetTables()
		{
			if (ZenbeNia.Legacy.BusinessLogic.Master.MasterStatus.UseLocalMaster)
			{
				return ZenbeNia.BusinessLogic.Master.TableMaster.Tables;
			}
			return ZenbeNia.Legacy.BusinessLogic.Master.MasterTcpClient.Send<List<Table>>(ZenbeNia.Legacy.BusinessLogic.Master.MasterMessageType.GetTables);
		}

		public static void Submit(Sale sale)
		{
			if (ZenbeNia.Legacy.BusinessLogic.Master.MasterStatus.UseLocalMaster)
			{
				ZenbeNia.BusinessLogic.Master.TableMaster.Submit(sale);
				return;
			}
			ZenbeNia.Legacy.BusinessLogic.Master.MasterTcpClient.Send(ZenbeNia.Legacy.BusinessLogic.Master.MasterMessageType.SubmitTable, sale);
		}

		public static void Swap(int from, int to)
		{
			if (ZenbeNia.Legacy.BusinessLogic.Master.MasterStatus.UseLocalMaster)
			{
				ZenbeNia.BusinessLogic.Master.TableMaster.Swap(@from, to);
				return;
			}
			// The remote path wraps the two ids in a TableSwapMessageData payload.
			ZenbeNia.Legacy.BusinessLogic.Master.MasterTcpClient.Send(ZenbeNia.Legacy.BusinessLogic.Master.MasterMessageType.SwapTable, new ZenbeNia.Legacy.BusinessLogic.Tables.TableSwapMessageData{From = from, To = to});
		}

		public static Table CreateTemporaryTable(string text)
		{
			if (ZenbeNia.Legacy.BusinessLogic.Master.MasterStatus.UseLocalMaster)
			{
				return ZenbeNia.BusinessLogic.Master.TableMaster.CreateTemporaryTable(text);
			}
			return ZenbeNia.Legacy.BusinessLogic.Master.MasterTcpClient.Send<Table>(ZenbeNia.Legacy.BusinessLogic.Master.MasterMessageType.CreateTempTable, text);
		}

		public static void DeleteTemporaryTable(int tableId)
		{
			if (ZenbeNia.Legacy.BusinessLogic.Master.MasterStatus.UseLocalMaster)
			{
				ZenbeNia.BusinessLogic.Master.TableMaster.DeleteTemporaryTable(tableId);
				return;
			}
			ZenbeNia.Legacy.BusinessLogic.Master.MasterTcpClient.Send(ZenbeNia.Legacy.BusinessLogic.Master.MasterMessageType.DeleteTemporaryTable, tableId);
		}

		public static void UnlockTable(int tableId)
		{
			if (ZenbeNia.Legacy.BusinessLogic.Master.MasterStatus.UseLocalMaster)
			{
				ZenbeNia.BusinessLogic.Master.TableMaster.UnlockTable(tableId);
				return;
			}
			ZenbeNia.Legacy.BusinessLogic.Master.MasterTcpClient.Send(ZenbeNia.Legacy.BusinessLogic.Master.MasterMessageType.UnlockTable, tableId);
		}

		public static void UnlockTables(int[] tableIds)
		{
			if (ZenbeNia.Legacy.BusinessLogic.Master.MasterStatus.UseLocalMaster)
			{
				ZenbeNia.BusinessLogic.Master.TableMaster.UnlockTables(tableIds);
				return;
			}
			ZenbeNia.Legacy.BusinessLogic.Master.MasterTcpClient.Send(ZenbeNia.Legacy.BusinessLogic.Master.MasterMessageType.UnlockTables, tableIds);
		}

		internal static int[] GetTableCheckIds()
		{
			if (ZenbeNia.Legacy.BusinessLogic.Master.MasterStatus.UseLocalMaster)
			{
				return ZenbeNia.BusinessLogic.Master.TableMaster.GetTableCheckIds();
			}
			return ZenbeNia.Legacy.BusinessLogic.Master.MasterTcpClient.Send<int[]>(ZenbeNia.Legacy.BusinessLogic.Master.MasterMessageType.GetTableCheckIds);
		}
	}

	public static class TableSync
	{
		/// <summary>
		/// Values are cast to int and passed to the Table constructor as its type, so their numbers
		/// must not change.
		/// </summary>
		public enum NewApiTableTypeModel : int
		{
			Square = 0,
			Round = 1,
			Door = 2,
			Chair = 3,
			WallHorizontal = 4,
			WallVertical = 5,
			Temp = 6,
			TempCompleted = 7,
			Desk = 8
		}

		public class NewApiTableModel
		{
			public int Id { get; set; }
			public string Name { get; set; }
			public int? SaleId { get; set; }
			public int Page { get; set; }
			public string Rect { get; set; }
			public NewApiTableTypeModel Type { get; set; }
			/// <summary>
			/// The newest LastUpdated in the cache becomes the If-Modified-Since value for the next
			/// changes-only load.
			/// </summary>
			public UtcDateTime LastUpdated { get; set; }
			public int? Color { get; set; }
		}

		// ReSharper disable InconsistentNaming
		private static readonly object _tablesSync;
		private static List<NewApiTableModel> _tables;
		private static readonly List<Table> _tempTables; // Temporary tables are stored separately, this way they are not shared between registers.

		/// <summary>
		/// Set before the load is queued and cleared by the worker on every path, including when it
		/// fails or has no access key.
		/// </summary>
		public static volatile bool _isSyncing;

		public static List<Table> CopyTables()
		{
			lock (_tablesSync)
			{
				// Builds new Table objects under the lock; a cache that has never loaded gives an
				// empty list.
				return _tables?.Select(ConvertTable).ToList() ?? new List<Table>();
			}
		}

		public static List<Table> LocalTempTables
		{
			get
			{
				lock (_tablesSync)
				{
					// Returns the cached list itself, not a copy.
					return _tempTables ?? new List<Table>();
				}
			}
		}

		private static Table ConvertTable(NewApiTableModel arg)
		{
			return new Table(arg.Id, arg.Name, arg.Rect, (int)arg.Type, arg.Page, arg.Color);
		}

		static TableSync()
		{
			_tablesSync = new object();
			lock (_tablesSync)
			{
				// Missing stored data loads as empty lists, so the first LoadTables asks for a
				// full table list.
				_tables = ObjectStorage.Load<List<NewApiTableModel>>("Tables") ?? new List<NewApiTableModel>();
				_tempTables = ObjectStorage.Load<List<Table>>("LocalTempTables") ?? new List<Table>();
			}
		}

		public static void Sync()
		{
			if(_isSyncing || !BusinessProfile.Hospitality)
			{
				return; // Avoid running the same thread twice. if we're already busy processing just let the other thread do it's thing.
			}
			if (LocalSettings.Values.PointRole == ZenbeNia.Legacy.BusinessLogic.Settings.PointRole.Client)
			{
				return; // There will only be one central table sync.
			}
			_isSyncing = true;
			// The load runs on a thread pool thread, so Sync returns at once.
			ThreadPool.QueueUserWorkItem(TableLoadThread);
		}

		private static void TableLoadThread(object state)
		{
			// Without an access key no request is made and the flag is cleared so a later Sync can
			// try again.
			if (string.IsNullOrEmpty(Auth.AccessKey))
			{
				_isSyncing = false;
				return;
			}
			try
			{
				LoadTables();
			}
			catch
			{
				// Ignore
			}
			_isSyncing = false;
		}

		private static void LoadTables()
		{
			ApiClient client = ApiClient.Create("Table/LegacySync");
			bool isDelta = false;
			lock (_tablesSync)
			{
				// Only get changes if the list is populated with existing tables.
				if (_tables != null && _tables.Count > 0)
				{
					// Example: cached tables updated at 10:00 and 10:05 send 10:05, so the server
					// is asked only for tables changed after that.
					client.IfModifiedSince = _tables.Max(c => c.LastUpdated.Value);
					isDelta = true;
				}
			}

			// The request runs outside the lock, so readers of the cache are not blocked by the
			// network call.
			var newTableData = client.Get<NewApiTableModel[]>();

			lock (_tablesSync)
			{
				// A full response replaces the cache; a changes-only response is merged into it by Id.
				if (isDelta)
				{
					var changedIds = new HashSet<int>(newTableData.Select(t => t.Id));
					// Example: a cache of 1, 2, 3 with a response holding 2 and 4 becomes 1, 3
					// followed by the new 2 and 4.
					_tables.RemoveAll(t => changedIds.Contains(t.Id));
				}
				else
				{
					_tables.Clear();
				}
				// The filter applies in both modes; in a changes-only load, a table that now has
				// the Temp type is removed above and not added back.
				_tables.AddRange(newTableData.Where(t => t.Type != NewApiTableTypeModel.Temp)); // Exclude temporary tables
				StoreTables(); // Only store cache of tables from server, so we don't store duplicates of temp tables
			}
		}

		public static void ClearCache()
		{
			// Both lists are emptied in place, so later calls keep using the same list objects.
			_tables.Clear();
			_tempTables.Clear();
			ObjectStorage.Delete("Tables");
			ObjectStorage.Delete("LocalTempTables"); 
		}

		private static void StoreTables()
		{
			lock (_tablesSync)
			{
				// Called while LoadTables holds this lock; the lock statement lets the same thread
				// take it again.
				ObjectStorage.Save(_tables, "Tables");
			}
		}

		private static void StoreLocalTempTables()
		{
			lock (_tablesSync)
			{
				ObjectStorage.Save(_tempTables, "LocalTempTables");
			}
		}

		internal static Table CreateLocalTempTable(string tableName)
		{
			lock (_tablesSync)
			{
				// The new table gets a temporary type and an id from the local counter, not from
				// the server.
				Table table = new Table()
				{
					Type = Table.TableType.Temp,
					ID = GetNextTempTableId(),
					Name = tableName
				};
				_tempTables.Add(table);
				// Saved at once, so the new table is kept even if the app closes before the next
				// change.
				StoreLocalTempTables();
				return table;
			}
		}

		private static int GetNextTempTableId()
		{
			// Each call raises the counter by one and returns the new value; a counter at 41 gives
			// 42.
			LocalSettings.Update(v =>
			{
				v.TemporaryTableCurrentId++;
			});
			return LocalSettings.Values.TemporaryTableCurrentId;
		}

		internal static void RemoveLocalTempTable(int tableId)
		{
			lock (_tablesSync)
			{
				_tempTables.RemoveAll(t => t.ID == tableId);
			}
			// Saved after the lock is released; StoreLocalTempTables takes the lock again for
			// itself.
			StoreLocalTempTables();
		}
	}
}
