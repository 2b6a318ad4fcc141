/*
 * Payload for the swap and merge messages: the source and destination table ids.
 */
namespace ZenbeNia.Public.AppLogic.MasterX.Tables
{
    public class TableSwapMessageDataX
    {
        public int From { get; set; }
        public int To { get; set; }
    }
}
