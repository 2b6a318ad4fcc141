/*
 * Moves parked and completed sales from their old ObjectStorage keys into SaleHistoryMaster, one
 * key at a time.
 */
#region Using Directives

using ZenbeNia.Helpers;
using ZenbeNia.Legacy.BusinessLogic.SaleRecall;

#endregion

namespace ZenbeNia.Service
{
    public static class SaleStorage
    {
        public static void UpgradeIntoMaster()
        {
            try
            {
                var saved = ObjectStorage.Load<Sale[]>("SavedSales");
                if (saved != null)
                {
                    SaleHistoryMaster.SeedLegacyParked(saved);
                    // Each key is deleted only after seeding returns, and each key has its own
                    // try. One failure therefore neither loses that data nor stops the other key.
                    ObjectStorage.Delete("SavedSales");
                }
            }
            catch
            {
            }
            
            try
            {
                var completed = ObjectStorage.Load<Sale[]>("CompletedSales");
                if (completed != null)
                {
                    SaleHistoryMaster.SeedLegacyRecent(completed);
                    ObjectStorage.Delete("CompletedSales");
                }
            }
            catch
            {
            }
        }
    }
}
