/*
 * Defines the message codes and the connection error codes. Message codes are grouped by the
 * millions digit: 1000000s for replies, 2000000s for tables, 3000000s for sales, 4000000s for
 * take-away, 5000000s for favourite customers and 9000000s for exceptions. Ping is 0.
 */
using System;
using ZenbeNia.Legacy.BusinessLogic.Printing;
using ZenbeNia.Public.Model;
using ZenbeNia.NewApi;
using ZenbeNia.Legacy.BusinessLogic.Logging;
using ZenbeNia.Legacy.BusinessLogic.Settings;
using ZenbeNia.Helpers;

namespace ZenbeNia.Legacy.BusinessLogic.Master
{
    public enum MasterMessageType : int
    {
        Ping = 0,
        Ok = 0xF4240, /*1000000*/
        NotSupported = 0xF4241, /*1000001*/

        /// <summary>
        /// This numbering differs from RenviLor.MasterX.MasterMessageType, where the same codes
        /// mean ParkTable and ClearTable.
        /// </summary>
        TableRecall = 0x1E8483, /*2000003*/
        SubmitTable = 0x1E8484, /*2000004*/
        GetTables = 0x1E8485, /*2000005*/
        SwapTable = 0x1E8486, /*2000006*/
        CreateTempTable = 0x1E8487, /*2000007*/
        DeleteTemporaryTable = 0x1E8488, /*2000008*/
        UnlockTable = 0x1E848C, /*2000012*/
        UnlockTables = 0x1E848D, /*2000013*/

        /// <summary>
        /// 0x1E848E is 2000014, the next code after UnlockTables.
        /// </summary>
        GetTableCheckIds = 0x1E848E,


        GetSales = 0x2DC6C1, /*3000001*/
        AddOrUpdateSale = 0x2DC6C2, /*3000002*/
        RemoveParkedOrRecent = 0x2DC6C3, /*3000003*/
        ClearAllParked = 0x2DC6C4, /*3000004*/
        ClearAllRecent = 0x2DC6C5, /*3000005*/

        GetTakeAwayItems = 0x3D0901, /*4000001*/
        AddOrUpdateTakeAwayItem = 0x3D0902, /*4000002*/
        RemoveActiveTakeAway = 0x3D0903, /*4000003*/
        NextTakeAwayOrderNumber = 0x3D0904, /*4000004*/
        RemoveArchivedTakeAway = 0x3D0905, /*4000005*/
        GetTakeAwayQueueCount = 0x3D0906, /*4000006*/

        FavouriteCustomerAdd = 0x4C4B41, /*5000001*/
        FavouriteCustomers = 0x4C4B42, /*5000002*/

        Exception = 0x895441, /*9000001*/
        TableLockedException = 0x895442, /*9000002*/
    }

    /// <summary>
    /// Values follow declaration order, 0 to 4. Inserting or reordering members shifts the integers
    /// that RenviLor.MasterX.MasterExceptionError is described as matching.
    /// </summary>
    public enum MasterExceptionError
    {
        Unknown,
        ConnectionTimeout,
        FailedToConnect,

        WifiDisconnected,

        FirewallBlocked
    }
}
