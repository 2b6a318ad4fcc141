/*
 * Message codes grouped by the millions digit: Ping is 0, replies start at 1000000, table
 * operations at 2000001 and exceptions at 9000001. The numbers 2000005 and 2000009 to 2000011 have
 * no member.
 */
namespace RenviLor.MasterX
{
    public enum MasterMessageType : int
    {
        Ping = 0,
        Ok = 0xF4240, /*1000000*/
        NotSupported = 0xF4241, /*1000001*/

        TableRecall = 0x1E8481, /*2000001*/
        GetTableData = 0x1E8482, /*2000002*/
        ParkTable = 0x1E8483, /*2000003*/
        ClearTable = 0x1E8484, /*2000004*/
        SwapTable = 0x1E8486, /*2000006*/
        CreateTempTable = 0x1E8487, /*2000007*/
        DeleteTemporaryTable = 0x1E8488, /*2000008*/
        UnlockTable = 0x1E848C, /*2000012*/
        UnlockTables = 0x1E848D, /*2000013*/

        Exception = 0x895441, /*9000001*/
        TableLockedException = 0x895442, /*9000002*/
    }
}
