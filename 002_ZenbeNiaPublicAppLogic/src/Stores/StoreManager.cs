/*
 * Tracks the store the app works for. The choice is persisted as StoreId in system settings and
 * resolved against the synced store list; a missing list or unknown id falls back to
 * Store.MainStore. Setting CurrentStore saves the settings and then raises CurrentStoreChanged.
 */
using ZenbeNia.Public.AppLogic.Settings;
using ZenbeNia.Public.AppLogic.Sync;
using ZenbeNia.Public.Model;
using System;
using System.Linq;

namespace ZenbeNia.Public.AppLogic.Stores
{
	public class StoreManager : IStoreManager
	{
		private readonly ISystemSettings _systemSettings;
		private readonly ISyncService _syncService;

		public StoreManager(
			ISystemSettings systemSettings,
			ISyncService syncService)
		{
			_systemSettings = systemSettings;
			_syncService = syncService;
		}

		/// <summary>
		/// Returns null when the stored id is the main store's id, and the stored id otherwise.
		/// </summary>
		public int? CurrentStoreId => _systemSettings.Values.StoreId != Store.MainStore.Id ? _systemSettings.Values.StoreId : (int?)null;

		public Store CurrentStore
		{
			get
			{
				return _syncService.Stores?.FirstOrDefault(s => s.Id == _systemSettings.Values.StoreId) ??
					Store.MainStore;
			}
			set
			{
				// Assigning null stores the main store's id.
				_systemSettings.Values.StoreId = (value ?? Store.MainStore).Id;
				_systemSettings.Save();
				CurrentStoreChanged?.Invoke(this, EventArgs.Empty);
			}
		}

		public event EventHandler<EventArgs> CurrentStoreChanged;

		public Store GetStoreSafe(int? storeId) => _syncService.Stores?.FirstOrDefault(s => s.Id == storeId) ?? Store.MainStore;
	}
}
