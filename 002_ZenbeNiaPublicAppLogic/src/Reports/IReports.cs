/*
 * Returns a cached SalesOverview synchronously, or the latest one as a Task.
 */
using ZenbeNia.Public.Model.Reports;
using System.Threading.Tasks;

namespace ZenbeNia.Public.AppLogic.Reports
{
    public interface IReports
    {
        SalesOverview GetCachedReports();
        Task<SalesOverview> GetLatestReports();
    }
}
