/*
 * Raised by LockRecall when a table is already locked, carrying that table's live record. The
 * tuple constructor instead builds the message from a JSON string in a reply's Item2.
 */
namespace ZenbeNia.Public.AppLogic.MasterX.Tables
{
    using System;
    using Logic;
    using Newtonsoft.Json;

    public class TableLockedExceptionX : Exception
    {
        public TableLockedExceptionX(string message) : base(message)
        { }

        public TableLockedExceptionX(Tuple<MasterMessageType, string> response) : base(JsonConvert.DeserializeObject<string>(response.Item2))
        { }

        public TableLockedExceptionX(TableDataX table)
        {
            Table = table;
        }

        public TableDataX Table { get; }
    }
}
