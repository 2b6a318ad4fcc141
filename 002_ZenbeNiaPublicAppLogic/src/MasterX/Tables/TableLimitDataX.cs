/*
 * Payload for the AddTableLimit message: the table id and the limit to set.
 */
namespace ZenbeNia.Public.AppLogic.MasterX.Tables
{
    public class TableLimitDataX
    {
        public int TableId { get; set; }

        public decimal Limit { get; set; }
    }
}
