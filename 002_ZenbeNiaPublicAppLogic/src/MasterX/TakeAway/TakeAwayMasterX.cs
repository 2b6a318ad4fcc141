/*
 * Keeps two lists of take-away items, active and archived, guarded by _itemsSync. Each list is
 * saved through ISettings under its own key after every change. Items are identified by
 * Sale.RecallId, and lookups dereference Sale, so each stored item is expected to have a sale.
 * Readers receive copies with cloned sales, built from a snapshot. Archive caps the archive at 50
 * entries by dropping the earliest added.
 */
namespace ZenbeNia.Public.AppLogic.MasterX.TakeAway
{
    using System.Collections.Generic;
    using System.Linq;
    using MasterX.Tables;
    using Model;
    using Settings;

    internal class TakeAwayMasterX
    {
        #region Fields

        private const string ActiveItemsSettingsKey = "TakeAways";

        private const string ArchiveItemsSettingsKey = "TakeAwaysArchive";

        private readonly List<TakeAwayItem> _activeItems;

        private readonly List<TakeAwayItem> _archivedItems;

        private readonly ISettings _settings;

        private static TakeAwayMasterX _instance;

        private readonly object _itemsSync = new object();

        #endregion

        #region Props

        /// <summary>
        /// Created on first access with settings resolved from IoC. The constructor loads both
        /// lists and falls back to empty lists when nothing is stored.
        /// </summary>
        public static TakeAwayMasterX Instance => _instance ??
                                                   (_instance = new TakeAwayMasterX(IoC.Resolve<ISettings>()));

        #endregion

        #region Ctor

        public TakeAwayMasterX(ISettings settings)
        {
            _settings = settings;
            lock (_itemsSync)
            {
                _activeItems = _settings.GetObject<List<TakeAwayItem>>(ActiveItemsSettingsKey) ??
                               new List<TakeAwayItem>();
                _archivedItems = _settings.GetObject<List<TakeAwayItem>>(ArchiveItemsSettingsKey) ??
                                 new List<TakeAwayItem>();
            }
        }

        #endregion

        #region Public Methods

        public void AddTakeAway(TakeAwayItem item)
        {
            lock (_itemsSync)
            {
                _activeItems.Add(item);
                SaveTakeActiveItems();
            }
        }

        public void AddArchived(TakeAwayItem item)
        {
            lock (_itemsSync)
            {
                _archivedItems.Add(item);
                SaveArchiveItems();
            }
        }

        #endregion

        #region Internal Methods

        internal void UpdateTakeAway(Sale sale)
        {
            lock (_itemsSync)
            {
                var item = _activeItems.FirstOrDefault(i => i.Sale.RecallId == sale.RecallId);
                if (item == null)
                {
                    return;
                }

                item.Sale = sale;
                SaveTakeActiveItems();
            }
        }

        /// <summary>
        /// The list is snapshotted under the lock, and the item copies are built outside it, so
        /// cloning does not hold _itemsSync. Each copy carries Phone, Name, Added and a cloned
        /// Sale.
        /// </summary>
        internal List<TakeAwayItem> GetActiveTakeAways()
        {
            List<TakeAwayItem> result;
            lock (_itemsSync)
            {
                result = _activeItems.ToList();
            }

            return result.Select(x => new TakeAwayItem()
            {
                Phone = x.Phone,
                Sale = TableMasterX.CloneSale(x.Sale),
                Added = x.Added,
                Name = x.Name
            }).ToList();
        }

        internal List<TakeAwayItem> GetArchivedTakeAways()
        {
            List<TakeAwayItem> result;
            lock (_itemsSync)
            {
                result =  _archivedItems.ToList();
            }
            return result.Select(x => new TakeAwayItem()
            {
                Phone = x.Phone,
                Sale = TableMasterX.CloneSale(x.Sale),
                Added = x.Added,
                Name = x.Name
            }).ToList();
        }

        /// <summary>
        /// The active item is fetched before the removals. Then every entry with this RecallId is
        /// removed from both lists, so the item ends up in the archive at most once. If it was
        /// active, it is re-added at the end of the archive with the new sale. Trim example: 50
        /// archived entries plus the new one make 51, so the entry at index 0, the earliest added,
        /// is dropped.
        /// </summary>
        internal void Archive(Sale sale)
        {
            lock (_itemsSync)
            {
                var item = _activeItems.FirstOrDefault(x => x.Sale.RecallId == sale.RecallId);
                _activeItems.RemoveAll(i => i.Sale.RecallId == sale.RecallId);
                _archivedItems.RemoveAll(i => i.Sale.RecallId == sale.RecallId);

                if (item != null)
                {
                    item.Sale = sale;
                    _archivedItems.Add(item);
                }

                while (_archivedItems.Count > 50)
                {
                    _archivedItems.RemoveAt(0);
                }

                SaveTakeActiveItems();
                SaveArchiveItems();
            }
        }

        /// <summary>
        /// Nullable long equality means a null recallId matches items whose sale's RecallId is also
        /// null.
        /// </summary>
        internal void Delete(long? recallId)
        {
            lock (_itemsSync)
            {
                _archivedItems.RemoveAll(i => i.Sale.RecallId == recallId);
                _activeItems.RemoveAll(i => i.Sale.RecallId == recallId);

                SaveTakeActiveItems();
                SaveArchiveItems();
            }
        }

        /// <summary>
        /// Saves the whole list under its key, replacing what was stored before.
        /// </summary>
        private void SaveTakeActiveItems()
        {
            _settings.SaveObject(ActiveItemsSettingsKey, _activeItems);
        }

        private void SaveArchiveItems()
        {
            _settings.SaveObject(ArchiveItemsSettingsKey, _archivedItems);
        }

        /// <summary>
        /// The same item objects move across, not copies. No trim runs here, so the archive can
        /// exceed 50 entries until the next Archive call.
        /// </summary>
        internal void ArchiveAllActive()
        {
            lock (_itemsSync)
            {
                _archivedItems.AddRange(_activeItems);
                _activeItems.Clear();

                SaveTakeActiveItems();
                SaveArchiveItems();
            }
        }

        internal void DeleteAllActive()
        {
            lock (_itemsSync)
            {
                _activeItems.Clear();
                SaveTakeActiveItems();
            }
        }
        internal void DeleteAllArchived()
        {
            lock (_itemsSync)
            {
                _archivedItems.Clear();
                SaveArchiveItems();
            }
        }
        #endregion
    }
}
