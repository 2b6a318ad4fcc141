using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using ZenbeNia.Helpers;
using ZenbeNia.Legacy.BusinessLogic.Master;

namespace ZenbeNia.Legacy.BusinessLogic.SaleRecall
{
    /// <summary>
    /// The sales the points of a store recall: those parked, and the recent completed ones, with the names of
    /// the tables they sat on.
    /// </summary>
    public class SaleHistoryData
    {
        public Sale[] ParkedSales { get; set; } = new Sale[0];
        public Sale[] RecentSales { get; set; } = new Sale[0];
        public Dictionary<int, string> TableNames { get; set; } = new Dictionary<int, string>();
    }

    /// <summary>A point's calls on the sale history, kept by the master (this point when it is its own master).</summary>
    public static class SaleHistoryClient
    {
        public static SaleHistoryData GetSales() =>
            MasterStatus.UseLocalMaster ? SaleHistoryMaster.GetSales() : MasterTcpClient.Send<SaleHistoryData>(MasterMessageType.GetSales);

        public static void AddOrUpdateSale(Sale sale)
        {
            if (MasterStatus.UseLocalMaster) SaleHistoryMaster.AddOrUpdateSale(sale);
            else MasterTcpClient.Send(MasterMessageType.AddOrUpdateSale, sale);
        }

        public static void RemoveParkedOrRecent(Sale sale)
        {
            if (MasterStatus.UseLocalMaster) SaleHistoryMaster.RemoveParkedOrRecent(sale);
            else MasterTcpClient.Send(MasterMessageType.RemoveParkedOrRecent, sale);
        }

        public static void ClearAllParked()
        {
            if (MasterStatus.UseLocalMaster) SaleHistoryMaster.ClearAll(true);
            else MasterTcpClient.Send(MasterMessageType.ClearAllParked);
        }

        public static void ClearAllRecent()
        {
            if (MasterStatus.UseLocalMaster) SaleHistoryMaster.ClearAll(false);
            else MasterTcpClient.Send(MasterMessageType.ClearAllRecent);
        }
    }

    /// <summary>
    /// The master's sale history, saved in ObjectStorage under "SaleHistory": a sale not completed is parked,
    /// a completed one is recent; the newest 50 of each are kept.
    /// </summary>
    public static class SaleHistoryMaster
    {
        private const string Key = "SaleHistory";
        private const int Keep = 50;
        private static readonly object SyncObj = new object();
        private static List<Sale> _sales;

        private static List<Sale> Sales => _sales ?? (_sales = ObjectStorage.Load<List<Sale>>(Key) ?? new List<Sale>());

        internal static SaleHistoryData GetSales()
        {
            lock (SyncObj)
                return new SaleHistoryData
                {
                    ParkedSales = Sales.Where(s => !s.Completed).ToArray(),
                    RecentSales = Sales.Where(s => s.Completed).ToArray(),
                    TableNames = ZenbeNia.BusinessLogic.Master.TableMaster.Tables.GroupBy(t => t.ID).ToDictionary(g => g.Key, g => g.First().Name),
                };
        }

        internal static void AddOrUpdateSale(Sale sale)
        {
            lock (SyncObj)
            {
                sale.EnsureRecalId();
                Sales.RemoveAll(s => Sale.Match(s, sale));
                Sales.Add(sale);
                foreach (var completed in new[] { true, false })
                    foreach (var old in Sales.Where(s => s.Completed == completed).Reverse().Skip(Keep).ToList())
                        Sales.Remove(old);
                ObjectStorage.Save(Sales, Key);
            }
        }

        /// <summary>Takes in the parked sales an older version of the till kept on its own.</summary>
        public static void SeedLegacyParked(Sale[] sales)
        {
            foreach (var sale in sales)
                AddOrUpdateSale(sale);
        }

        /// <summary>Takes in the completed sales an older version of the till kept on its own.</summary>
        public static void SeedLegacyRecent(Sale[] sales)
        {
            foreach (var sale in sales)
            {
                sale.Completed = true;
                AddOrUpdateSale(sale);
            }
        }

        internal static void RemoveParkedOrRecent(Sale sale)
        {
            lock (SyncObj)
            {
                Sales.RemoveAll(s => Sale.Match(s, sale));
                ObjectStorage.Save(Sales, Key);
            }
        }

        internal static void ClearAll(bool parked)
        {
            lock (SyncObj)
            {
                Sales.RemoveAll(s => s.Completed != parked);
                ObjectStorage.Save(Sales, Key);
            }
        }

        internal static bool Handle(Tuple<MasterMessageType, string> message, out object result)
        {
            result = null;
            switch (message.Item1)
            {
                case MasterMessageType.GetSales:
                    result = GetSales();
                    return true;
                case MasterMessageType.AddOrUpdateSale:
                    AddOrUpdateSale(JsonConvert.DeserializeObject<Sale>(message.Item2));
                    return true;
                case MasterMessageType.RemoveParkedOrRecent:
                    RemoveParkedOrRecent(JsonConvert.DeserializeObject<Sale>(message.Item2));
                    return true;
                case MasterMessageType.ClearAllParked:
                    ClearAll(true);
                    return true;
                case MasterMessageType.ClearAllRecent:
                    ClearAll(false);
                    return true;
            }
            return false;
        }
    }
}
