/*
 * JSON payload of a RenameTable message: the table id and its new name.
 */
namespace ZenbeNia.Public.AppLogic.MasterX.Tables
{
    internal class TableRenameDataX
    {
        public int TableId { get; set; }
        public string Name { get; set; }
    }
}
