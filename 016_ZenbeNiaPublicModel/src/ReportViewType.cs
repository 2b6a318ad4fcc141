/*
 * Whether a report view is a report (0) or a KPI (1).
 */
namespace ZenbeNia.Public.Model
{
    public enum ReportViewType
    {
        Report=0,
        KPI=1
    }
}
