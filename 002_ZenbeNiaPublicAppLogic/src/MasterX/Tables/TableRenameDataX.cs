/*
 * Payload for the RenameTable message: the target table id and its new name.
 */
namespace ZenbeNia.Public.AppLogic.MasterX.Tables
{
    public class TableRenameDataX
    {
        public int TableId { get; set; }

        public string Name { get; set; }
    }
}
