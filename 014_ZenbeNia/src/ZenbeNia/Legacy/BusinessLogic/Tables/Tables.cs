using System;
using System.Threading;
using ZenbeNia.Legacy.BusinessLogic.Logging;

namespace ZenbeNia.Legacy.BusinessLogic.Tables
{
    /// <summary>Another point holds the table: PointName names it.</summary>
    public class TableLockedException : Exception
    {
        public TableLockedException(string pointName) : base("Table is locked on " + pointName)
        {
            PointName = pointName;
        }

        public string PointName { get; }
    }

    /// <summary>The order moves from one table to another.</summary>
    public class TableSwapMessageData
    {
        public int From { get; set; }
        public int To { get; set; }
    }

    /// <summary>
    /// The tables due a check-back (customer feedback), read from the master at each background sync.
    /// </summary>
    public static class TableCheckSync
    {
        public static int[] Ids { get; private set; }

        public static event Action IdsChanged;

        public static void Sync()
        {
            try
            {
                Ids = global::ZenbeNia.Master.Tables.TableClient.GetTableCheckIds();
                IdsChanged?.Invoke();
            }
            catch (Exception ex)
            {
                Log.Exception("Table check sync", ex);
            }
        }
    }
}
