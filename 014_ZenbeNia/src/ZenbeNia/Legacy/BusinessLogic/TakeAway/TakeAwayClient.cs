/*
 * Gives callers one entry point for take-away queue operations whatever this point's role is. Each
 * method checks MasterStatus.UseLocalMaster and either calls TakeAwayMaster in process or sends
 * the matching MasterMessageType through MasterTcpClient, with the item, the id or no payload. On
 * the master, TakeAwayMessageHandler maps those same message types back onto TakeAwayMaster. Each
 * local branch and its remote message therefore stay paired, and their return types must agree.
 */
using ZenbeNia.Legacy.BusinessLogic.Master;

namespace ZenbeNia.Legacy.BusinessLogic.TakeAway
{
    public static class TakeAwayClient
    {
        public static TakeAwayItems GetItems()
        {
            if (MasterStatus.UseLocalMaster)
                return TakeAwayMaster.GetItems();

            // The type argument is what the reply is read as. It matches the TakeAwayItems that
            // the handler returns for GetTakeAwayItems.
            return MasterTcpClient.Send<TakeAwayItems>(MasterMessageType.GetTakeAwayItems);
        }
        

        public static TakeAwayItem AddOrUpdate(TakeAwayItem item)
        {
            if (MasterStatus.UseLocalMaster)
                return TakeAwayMaster.AddOrUpdateItem(item);
            return MasterTcpClient.Send<TakeAwayItem>(MasterMessageType.AddOrUpdateTakeAwayItem, item);
        }


        public static void RemoveActive(long itemId)
        {
            if (MasterStatus.UseLocalMaster)
                TakeAwayMaster.RemoveActive(itemId);
            else
                MasterTcpClient.Send(MasterMessageType.RemoveActiveTakeAway, itemId);
        }

        public static int GetNextOrderNumber()
        {
            if (MasterStatus.UseLocalMaster)
                return TakeAwayMaster.NextOrderNumber();
            else
                return MasterTcpClient.Send<int>(MasterMessageType.NextTakeAwayOrderNumber);
        }


        public static TakeAwayQueueCount GetItemQueueCount()
        {
            if (MasterStatus.UseLocalMaster)
                return TakeAwayMaster.GetQueueCount();
            else
                return MasterTcpClient.Send<TakeAwayQueueCount>(MasterMessageType.GetTakeAwayQueueCount);
        }

        public static void RemoveArchived(long itemId)
        {
            if (MasterStatus.UseLocalMaster)
                TakeAwayMaster.RemoveArchived(itemId);
            else
                MasterTcpClient.Send(MasterMessageType.RemoveArchivedTakeAway, itemId);

        }
    }
}
