/*
 * Phone reports view that shows a sales overview together with a cached flag.
 */
using ZenbeNia.Public.Model.Reports;

namespace ZenbeNia.Public.AppLogic.View.Phone {
    public interface IPhoneReportsView : IView {
        void ShowReports(SalesOverview reports, bool cached);
    }
}
