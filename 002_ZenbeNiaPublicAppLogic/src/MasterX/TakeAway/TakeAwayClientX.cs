/*
 * Client-side take-away operations. Each runs against the local TakeAwayMasterX singleton when
 * MasterManagerX.UseLocalData is set, and otherwise sends a MasterTcpClientX message that
 * TakeAwayMessageHandler applies on the master. Items are matched by their sale's RecallId, so
 * update, archive and delete all depend on the sale keeping the RecallId it had when added.
 */
namespace ZenbeNia.Public.AppLogic.MasterX.TakeAway
{
    using Model;
    using System.Collections.Generic;
    using System.Threading.Tasks;

    internal class TakeAwayClientX
    {
        #region Internal Members

        internal static async Task AddTakeAwayAsync(TakeAwayItem item)
        {
            if (MasterManagerX.UseLocalData)
            {
                TakeAwayMasterX.Instance.AddTakeAway(item);
                return;
            }

            await MasterTcpClientX.SendAsync(MasterMessageType.AddTakeAway, item);
        }

        internal static async Task AddArchivedAsync(TakeAwayItem item)
        {
            if (MasterManagerX.UseLocalData)
            {
                TakeAwayMasterX.Instance.AddArchived(item);
                return;
            }

            await MasterTcpClientX.SendAsync(MasterMessageType.AddArchived, item);
        }

        /// <summary>
        /// Replaces the stored sale of the active item whose sale has the same RecallId. Nothing
        /// happens if no active item matches.
        /// </summary>
        internal static async Task UpdateTakeAwayAsync(Sale sale)
        {
            if (MasterManagerX.UseLocalData)
            {
                TakeAwayMasterX.Instance.UpdateTakeAway(sale);
                return;
            }

            await MasterTcpClientX.SendAsync(MasterMessageType.UpdateTakeAway, sale);
        }

        /// <summary>
        /// Moves the matching active item into the archive with this sale. If no active item
        /// matches, any archived entry with that RecallId is removed and nothing is added.
        /// </summary>
        internal static async Task Archive(Sale sale)
        {
            if (MasterManagerX.UseLocalData)
            {
                TakeAwayMasterX.Instance.Archive(sale);
                return;
            }

            await MasterTcpClientX.SendAsync(MasterMessageType.ArchiveTakeAway, sale);
        }

        /// <summary>
        /// Only sale.RecallId is used. A null RecallId removes, from both lists, every item whose
        /// sale also has a null RecallId.
        /// </summary>
        internal static async Task Delete(Sale sale)
        {
            if (MasterManagerX.UseLocalData)
            {
                TakeAwayMasterX.Instance.Delete(sale.RecallId);
                return;
            }

            await MasterTcpClientX.SendAsync(MasterMessageType.DeleteTakeAway, sale.RecallId);
        }

        /// <summary>
        /// Locally the returned items are fresh copies with cloned sales, so editing them does not
        /// change the stored list.
        /// </summary>
        internal static async Task<List<TakeAwayItem>> GetActiveTakeAwaysAsync()
        {
            return MasterManagerX.UseLocalData
                ? TakeAwayMasterX.Instance.GetActiveTakeAways()
                : await MasterTcpClientX.SendAsync<List<TakeAwayItem>>(MasterMessageType.GetActiveTakeAways);
        }

        internal static async Task<List<TakeAwayItem>> GetTakeAwaysArchive()
        {
            return MasterManagerX.UseLocalData
                ? TakeAwayMasterX.Instance.GetArchivedTakeAways()
                : await MasterTcpClientX.SendAsync<List<TakeAwayItem>>(MasterMessageType.GetArchivedTakeAways);
        }

        /// <summary>
        /// Moves all active items to the end of the archive without the 50-entry trim that a single
        /// Archive applies.
        /// </summary>
        internal static async Task ArchiveAllActive()
        {
            if (MasterManagerX.UseLocalData)
            {
                TakeAwayMasterX.Instance.ArchiveAllActive();
                return;
            }

            await MasterTcpClientX.SendAsync(MasterMessageType.TakeAwayArchiveAllActive);
        }

        internal static async Task DeleteAllActive()
        {
            if (MasterManagerX.UseLocalData)
            {
                TakeAwayMasterX.Instance.DeleteAllActive();
                return;
            }

            await MasterTcpClientX.SendAsync(MasterMessageType.TakeAwayDeleteAllActive);
        }

        internal static async Task DeleteAllArchived()
        {
            if (MasterManagerX.UseLocalData)
            {
                TakeAwayMasterX.Instance.DeleteAllArchived();
                return;
            }

            await MasterTcpClientX.SendAsync(MasterMessageType.TakeAwayDeleteAllArchived);
        }

        #endregion

    }
}
