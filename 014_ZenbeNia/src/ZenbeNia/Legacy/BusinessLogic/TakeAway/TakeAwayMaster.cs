/*
 * Keeps the master's take-away state in two in-memory lists: the active queue and a bounded
 * archive. The static constructor loads them once from ObjectStorage, and Store saves them back
 * after each change. All methods except ClearCache lock _syncObject. Because C# locks are
 * reentrant, Store and GetNextId can run inside already locked methods. Item ids and order numbers
 * are counters kept in LocalSettings. TakeAwayMessageHandler decodes master messages, calls these
 * methods and hands back their results.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ZenbeNia.Helpers;
using ZenbeNia.Legacy.BusinessLogic.Master;
using ZenbeNia.Legacy.BusinessLogic.Settings;

namespace ZenbeNia.Legacy.BusinessLogic.TakeAway
{
    public static class TakeAwayMaster
    {
        const string QueueKey = "TakeAwayQueue";
        const string AcrhivedKey = "TakeAwayArchive";
        private static readonly object _syncObject = new object();

        private static readonly List<TakeAwayItem> _queue;
        private static readonly List<TakeAwayItem> _archived;

        static TakeAwayMaster()
        {
            lock (_syncObject)
            {
                // If ObjectStorage returns null for a key, an empty list is used, so the readonly
                // lists are never null afterwards.
                _queue = ObjectStorage.Load<List<TakeAwayItem>>(QueueKey) ?? new List<TakeAwayItem>();
                _archived = ObjectStorage.Load<List<TakeAwayItem>>(AcrhivedKey) ?? new List<TakeAwayItem>();
            }
        }

        internal static TakeAwayItems GetItems()
        {
            lock (_syncObject)
            {
                // ToArray copies the lists, so later queue changes do not alter the arrays a
                // caller holds.
                return new TakeAwayItems()
                {
                    Active = _queue.ToArray(),
                    Archived = _archived.ToArray(),
                };
            }
        }

        internal static TakeAwayItem AddOrUpdateItem(TakeAwayItem item)
        {
            lock (_syncObject)
            {
                // An item sent back with its Added time keeps it across updates. A new item is
                // stamped now, which starts its Warning and Danger clock.
                item.Added = item.Added ?? DateTime.Now;

                // New items get the next id from the LocalSettings counter. An item that has an id
                // replaces any queued entry with that id, which moves it to the end of the queue.
                // An id not found in the queue is simply added.
                if (!item.Id.HasValue)
                {
                    var id = GetNextId();
                    item.Id = id;
                }
                else
                {
                    // remove existing items with current id
                    _queue.RemoveAll(i => i.Id == item.Id);
                }

                // The Sale gets a copy of the take-away fields, made after Id and Added are set so
                // it matches the queued item.
                item.Sale.TakeAwayDetails = new TakeAwayDetails()
                {
                    CustomerName = item.CustomerName,
                    CustomerPhone = item.CustomerPhone,
                    DeliveryService = item.DeliveryService,
                    OrderNumber = item.OrderNumber,
                    Added = item.Added,
                    Id = item.Id,
                };

                // ready to add
                _queue.Add(item);

                // Store runs inside the lock, so the saved lists match the state returned to the
                // caller.
                Store();

                return item;
            }
        }

        internal static TakeAwayQueueCount GetQueueCount()
        {
            lock (_syncObject)
            {
                // The counts are computed at call time because Warning and Danger depend on the
                // current clock.
                return new TakeAwayQueueCount()
                {
                    Active = _queue.Count,
                    Warning = _queue.Count(i => i.Warning),
                    Danger = _queue.Count(i => i.Danger),
                };
            }
        }

        internal static int NextOrderNumber()
        {
            lock (_syncObject)
            {
                // Order numbers cycle from 1 to 99. A stored 0 gives 1, 98 gives 99, and 99 gives
                // 100, which wraps to 1.
                var next = LocalSettings.Values.TakeAwayOrderNumber + 1;

                if (next >= 100)
                    next = 1;

                // The new number is saved before returning, so the next call continues from it.
                LocalSettings.Update(v => v.TakeAwayOrderNumber = next);

                return next;
            }
        }


        internal static void RemoveActive(long itemId)
        {
            lock (_syncObject)
            {
                // The item is looked up before removal so it can be archived. An unknown id
                // removes and archives nothing, but the archive is still trimmed and stored.
                var item = _queue.FirstOrDefault(i => i.Id == itemId);
                _queue.RemoveAll(i => i.Id == itemId);

                // Trimming drops the oldest entries down to 20 before the add, so the archive can
                // hold up to 21 items after this call.
                while (_archived.Count > 20)
                    _archived.RemoveAt(0);

                if (item != null)
                    _archived.Add(item);

                Store();
            }

        }

        internal static void RemoveArchived(long itemId)
        {
            lock (_syncObject)
            {
                // This removes every archived entry with that id, and the lists are stored even
                // when nothing matched.
                _archived.RemoveAll(i => i.Id == itemId);
                Store();
            }

        }


        private static void Store()
        {
            lock (_syncObject)
            {
                ObjectStorage.Save(_queue, QueueKey);
                ObjectStorage.Save(_archived, AcrhivedKey);
            }
        }

        internal static void ClearCache()
        {
            // The lists are emptied in place and both stored keys are deleted, so the state now
            // starts from empty lists.
            _queue.Clear();
            _archived.Clear();
            ObjectStorage.Delete(QueueKey);
            ObjectStorage.Delete(AcrhivedKey);
        }

        private static long GetNextId()
        {
            lock (_syncObject)
            {
                // Ids keep rising from the stored TakeAwayIndex, and each new value is written
                // back before it is returned, so ids do not repeat.
                var next = LocalSettings.Values.TakeAwayIndex + 1;
                LocalSettings.Update(v => v.TakeAwayIndex = next);
                return next;
            }
        }
    }

    internal class TakeAwayMessageHandler
    {
        /// <summary>
        /// For take-away message types, this deserializes the JSON payload in Item2 where one is
        /// needed, calls TakeAwayMaster, and returns true. result is null for the two removals. Any
        /// other type returns false with result null, leaving the message unhandled.
        /// </summary>
        internal static bool Handle(Tuple<MasterMessageType, string> message, out object result)
        {
            result = null;
            switch (message.Item1)
            {
                case MasterMessageType.GetTakeAwayItems:
                    result = TakeAwayMaster.GetItems();
                    return true;
                case MasterMessageType.AddOrUpdateTakeAwayItem:
                    var item = Newtonsoft.Json.JsonConvert.DeserializeObject<TakeAwayItem>(message.Item2);
                    result = TakeAwayMaster.AddOrUpdateItem(item);
                    return true;
                case MasterMessageType.RemoveActiveTakeAway:
                    TakeAwayMaster.RemoveActive(Newtonsoft.Json.JsonConvert.DeserializeObject<long>(message.Item2));
                    return true;
                case MasterMessageType.RemoveArchivedTakeAway:
                    TakeAwayMaster.RemoveArchived(Newtonsoft.Json.JsonConvert.DeserializeObject<long>(message.Item2));
                    return true;

                case MasterMessageType.NextTakeAwayOrderNumber:
                    result = TakeAwayMaster.NextOrderNumber();
                    return true;

                case MasterMessageType.GetTakeAwayQueueCount:
                    result = TakeAwayMaster.GetQueueCount();
                    return true;
            }



            return false;
        }
    }
}
