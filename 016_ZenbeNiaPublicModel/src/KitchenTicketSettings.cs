/*
 * What a kitchen ticket prints and how it lays out and groups its lines, each switch its own bit
 * so any mix fits in one int.
 */
using System;

namespace ZenbeNia.Public.Model
{
    [Flags]
    public enum KitchenTicketSettings
    {
        None = 0,
        Header = 1,
        TableName = 2,
        StaffName = 4,
        DateAndTime = 8,
        PointName = 16,
        QuantityThenName = 32,
        GroupByCategory = 64,
        ItemNotes = 128,
        SaleId = 256,
        SequentialNumber = 512,
        DiningChoice = 1024,
        DiningChoiceDineInDefault = 2048,
        DiningChoiceTakeAwayDefault = 4096,
        PaidUnpaid = 8192,
        ReceiptPerItem = 16384,
        OptionsOnSingleLine = 32768,
        OriginalOrder = 65536,
        UpperCase = 131072,
        GroupByCategoryHideNames = 262144,
        CustomerName = 524288,
        CustomerPhone = 1048576,
        CustomerAddress = 2097152,
        GroupByCategoryUseParent = 4194304,
        UsesCustomNames = 8388608,
        /// <summary>
        /// The top bit used is 2^24; further switches fit up to 2^30 before the int's sign bit.
        /// </summary>
        PrintOrderItemTicketIfPrintingTicketPerItem = 16777216
    }
}
