/*
 * Numbers the master messages in blocks set by explicit anchors such as 1000000, 2000001 and
 * 7000001. A member with no value of its own takes the previous value plus one, so NotSupported is
 * 1000001, ClearTable is 2000004 and RenameTable is 2000017.
 */
namespace ZenbeNia.Public.AppLogic.MasterX
{
    public enum MasterMessageType
    {
        Ping = 0,

        //From master to POS
        Ok = 1000000,
        NotSupported,

        //From POS to master
        TableRecall = 2000001,
        GetTableData,
        ParkTable,
        ClearTable,
        SwapTable = 2000006,
        CreateTempTable,
        DeleteTemporaryTable,
        UnlockTable = 2000012,
        UnlockTables,
        RemoveTableLimit,
        AddTableLimit,
        MergeTable,
        RenameTable,

        NextOrderNumber = 6000001,
        CurrentOrderNumber = 6000002,

        /// <summary>
        /// AddTakeAway through AddArchived run from 7000001 to 7000010.
        /// </summary>
        AddTakeAway = 7000001,
        GetActiveTakeAways,
        GetArchivedTakeAways,
        ArchiveTakeAway,
        DeleteTakeAway,
        TakeAwayArchiveAllActive,
        TakeAwayDeleteAllActive,
        TakeAwayDeleteAllArchived,
        UpdateTakeAway,
        AddArchived,
        

        /// <summary>
        /// TableLockedException follows as 9000002.
        /// </summary>
        Exception = 9000001,
        TableLockedException,
    }
}
