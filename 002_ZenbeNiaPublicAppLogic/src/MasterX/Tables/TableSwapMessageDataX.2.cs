/*
 * JSON payload shared by SwapTable and MergeTable: source and target table ids.
 */
namespace ZenbeNia.Public.AppLogic.MasterX.Tables
{
    public class TableSwapMessageDataX
    {
        public int From { get; set; }
        public int To { get; set; }
    }
}
