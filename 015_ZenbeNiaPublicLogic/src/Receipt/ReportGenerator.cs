/*
 * Renders a Z-tape report either as HTML or as printer bytes through an IPrinterDataBuilder. Each
 * Full variant differs from its plain counterpart only by passing true instead of false as the
 * generator's last flag.
 */
using ZenbeNia.Public.Logic.Receipt.Custom;
using ZenbeNia.Public.Logic.Receipt.Html;
using ZenbeNia.Public.Model;
using ZenbeNia.Public.Model.Report;
using ZenbeNia.Public.Model.Time;

namespace ZenbeNia.Public.Logic.Receipt
{
    public static class ReportGenerator
    {
        /// <summary>
        /// Passes false as the final flag; HtmlFull is identical apart from passing true.
        /// </summary>
        public static string Html(ZTapeReport report, BusinessProfile profile, string title)
        {
            return HtmlReportGenerator.Generate(report, profile, title, false);
        }

        public static string HtmlFull(ZTapeReport report, BusinessProfile profile, string title)
        {
            return HtmlReportGenerator.Generate(report, profile, title, true);
        }

        public static byte[] Custom(IPrinterDataBuilder builder, ZTapeReport report, BusinessProfile profile, string title)
        {
            return CustomReportGenerator.Generate(builder, report, profile, title, false);
        }

        public static byte[] CustomFull(IPrinterDataBuilder builder, ZTapeReport report, BusinessProfile profile, string title)
        {
            return CustomReportGenerator.Generate(builder, report, profile, title, true);
        }
    }
}
