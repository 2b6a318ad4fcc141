/*
 * Builds the HTML slips printed when a register is opened and closed, and hands each one to the
 * printer through ModernPrintingHelpers. Both methods follow the same order: append the base style
 * first, add a centered header with the register name, the current local time and the optional
 * user, add the figures, then send the whole buffer last. The closing slip shows payment groups
 * that RemoveZeroes leaves rows for, then totals and a cash reconciliation. It may also show one
 * or two Z-tape reports, trimmed to the sections that the staff permissions allow.
 */
using System;
using System.Collections.Generic;
using System.Text;
using ZenbeNia.Api;
using ZenbeNia.Public.Model.CashDrawer;
using ZenbeNia.Helpers;
using ZenbeNia.Legacy.BusinessLogic.Settings;

namespace ZenbeNia.Hardware.ModernPrinting
{
    public static class CashDrawerPrinting
    {
        /// <summary>
        /// Prints the opening slip. An empty or null userName leaves out the "Opened By" line. The
        /// start amount is printed bold through Finance.Format.
        /// </summary>
        public static void StartCashDrawer(string userName, decimal cashDrawerStartAmount)
        {
            var sb = new StringBuilder();

            // The style block has to come before any paragraph, so that the later class-based
            // formatting applies to them.
            ModernPrintingHelpers.AppendBasicStyle(sb);

            ModernPrintingHelpers.AppendParagraph(sb, $"Register Opened", ModernPrintingFormat.Bold | ModernPrintingFormat.Center);
            ModernPrintingHelpers.AppendVerticalLine(sb);

            ModernPrintingHelpers.AppendParagraph(sb, $"Register: {LocalSettings.Values.PointName}", ModernPrintingFormat.Center);
            ModernPrintingHelpers.AppendParagraph(sb, FormatDateTime(DateTime.Now), ModernPrintingFormat.Center);

            // A null or empty name skips the line entirely rather than printing a bare label.
            if (!string.IsNullOrEmpty(userName))
                ModernPrintingHelpers.AppendParagraph(sb, $"Opened By: {userName}", ModernPrintingFormat.Center);

            ModernPrintingHelpers.AppendVerticalLine(sb);

            ModernPrintingHelpers.AppendParagraph(sb, "Start Cash", ModernPrintingFormat.Bold | ModernPrintingFormat.Center);
            ModernPrintingHelpers.AppendParagraph(sb, Finance.Format(cashDrawerStartAmount), ModernPrintingFormat.Bold | ModernPrintingFormat.Center);

            // Everything before this call only builds markup, and nothing reaches the printer
            // until the buffer is sent here.
            ModernPrintingHelpers.SendToPrinterAsync(sb);
        }

        /// <summary>
        /// Prints the closing slip from the drawer totals, the counted cash and the server's
        /// closing result. closingBalanceResult may be null, in which case the report sections are
        /// skipped. When it is not null, its report objects are changed in place.
        /// </summary>
        public static void EndCashDrawer(CashDrawerData data, string userName, decimal actualBalance, ClosingBalanceResult closingBalanceResult)
        {
            var sb = new StringBuilder();

            ModernPrintingHelpers.AppendBasicStyle(sb);

            ModernPrintingHelpers.AppendParagraph(sb, $"Register Close", ModernPrintingFormat.Bold | ModernPrintingFormat.Center);
            ModernPrintingHelpers.AppendVerticalLine(sb);

            ModernPrintingHelpers.AppendParagraph(sb, $"Register: {LocalSettings.Values.PointName}", ModernPrintingFormat.Center);
            ModernPrintingHelpers.AppendParagraph(sb, FormatDateTime(DateTime.Now), ModernPrintingFormat.Center);

            if (!string.IsNullOrEmpty(userName))
                ModernPrintingHelpers.AppendParagraph(sb, $"Closed By: {userName}", ModernPrintingFormat.Center);

            ModernPrintingHelpers.AppendVerticalLine(sb);

            // RemoveZeroes filters the rows before they reach AppendTable. A divider line is added
            // only when AppendTable returns true, so a group with nothing printed leaves no stray
            // separator.
            if (ModernPrintingHelpers.AppendTable(sb, ModernPrintingHelpers.RemoveZeroes(
                new[] { new PrintTable("EFTPOS Intake"), new PrintTable(Finance.Format(data.EftposSales), ModernPrintingFormat.Right) },
                new[] { new PrintTable("EFTPOS Refunds"), new PrintTable(Finance.Format(data.EftposRefunds), ModernPrintingFormat.Right) },
                new[] { new PrintTable("EFTPOS Total"), new PrintTable(Finance.Format(data.EftposTotal), ModernPrintingFormat.Right) })))
                ModernPrintingHelpers.AppendVerticalLine(sb);

            if (ModernPrintingHelpers.AppendTable(sb, ModernPrintingHelpers.RemoveZeroes(
                new[] { new PrintTable("Cash Intake"), new PrintTable(Finance.Format(data.CashSales), ModernPrintingFormat.Right) },
                new[] { new PrintTable("Cash Refunds"), new PrintTable(Finance.Format(data.CashRefunds), ModernPrintingFormat.Right) },
                new[] { new PrintTable("Cash Total"), new PrintTable(Finance.Format(data.CashTotal), ModernPrintingFormat.Right) }
                )))
                ModernPrintingHelpers.AppendVerticalLine(sb);

            // The custom payment labels come from the business profile and fall back to an empty
            // string when a name is unset.
            if (ModernPrintingHelpers.AppendTable(sb, ModernPrintingHelpers.RemoveZeroes(
                new[] { new PrintTable(BusinessProfile.CustomPaymentName ?? string.Empty), new PrintTable(Finance.Format(data.CustomSales), ModernPrintingFormat.Right) },
                new[] { new PrintTable(BusinessProfile.CustomPayment2Name ?? string.Empty), new PrintTable(Finance.Format(data.Custom2Sales), ModernPrintingFormat.Right) },
                new[] { new PrintTable(BusinessProfile.CustomPayment3Name ?? string.Empty), new PrintTable(Finance.Format(data.Custom3Sales), ModernPrintingFormat.Right) }
                )))
                ModernPrintingHelpers.AppendVerticalLine(sb);

            if (ModernPrintingHelpers.AppendTable(sb, ModernPrintingHelpers.RemoveZeroes(
                new[] { new PrintTable("Customer Account"), new PrintTable(Finance.Format(data.CustomerAccountSales), ModernPrintingFormat.Right) }
                )))
                ModernPrintingHelpers.AppendVerticalLine(sb);

            // The intake and sales totals are always printed, with no zero filtering and no return
            // check.
            ModernPrintingHelpers.AppendTable(sb,
                new[] { new PrintTable("Total Intake", ModernPrintingFormat.Bold), new PrintTable(Finance.Format(data.TotalIntake), ModernPrintingFormat.Bold | ModernPrintingFormat.Right) },
                new[] { new PrintTable("Total Sales", ModernPrintingFormat.Bold), new PrintTable(Finance.Format(data.TotalSales), ModernPrintingFormat.Bold | ModernPrintingFormat.Right) }
            );

            ModernPrintingHelpers.AppendVerticalLine(sb);

            // The list is built before the difference row so that this row can be appended only
            // when needed.
            var cashTableData = new List<PrintTable[]>
            {
                new[] { new PrintTable("Start Cash"), new PrintTable(Finance.Format(data.InitalCashBoxAmount), ModernPrintingFormat.Bold | ModernPrintingFormat.Right) },
                new[] { new PrintTable("Expected Cash"), new PrintTable(Finance.Format(data.ExpectedCash),  ModernPrintingFormat.Bold | ModernPrintingFormat.Right) },
                new[] { new PrintTable("Actual Cash", ModernPrintingFormat.Bold), new PrintTable(Finance.Format(actualBalance), ModernPrintingFormat.Bold | ModernPrintingFormat.Right) },
            };

            // A positive difference means more cash was counted than expected. For example, actual
            // 105 and expected 100 give a diff of 5, shown as "+ " then the formatted 5.
            var diff = actualBalance - data.ExpectedCash;
            if (diff != 0)
            {
                // A negative diff is negated before formatting, so Finance.Format always receives
                // a positive amount and the sign comes from the prefix. For example, actual 95 and
                // expected 100 give -5, shown as "- " then the formatted 5.
                var diffText = diff > 0 ? $"+ {Finance.Format(diff)}" : $"- {Finance.Format(-diff)}";
                cashTableData.Add(new[] { new PrintTable("Cash Difference", ModernPrintingFormat.Bold), new PrintTable(diffText, ModernPrintingFormat.Bold | ModernPrintingFormat.Right) });
            }

            ModernPrintingHelpers.AppendTable(sb, cashTableData);

            // The register report is only considered when at least one of its three permissions is
            // granted.
            if (BusinessProfile.StaffPermissions.CloseRegisterProductReport || BusinessProfile.StaffPermissions.CloseRegisterCategoriesReport || BusinessProfile.StaffPermissions.CloseRegisterPaymentsReport)
            {
                if (closingBalanceResult?.RegisterZTapeReport != null)
                {
                    // These lines null out the sections the user may not see on the caller's own
                    // report object before conversion, so the printed report lacks them.
                    if (!BusinessProfile.StaffPermissions.CloseRegisterProductReport) closingBalanceResult.RegisterZTapeReport.Products = null;
                    if (!BusinessProfile.StaffPermissions.CloseRegisterCategoriesReport) closingBalanceResult.RegisterZTapeReport.Categories = null;
                    if (!BusinessProfile.StaffPermissions.CloseRegisterPaymentsReport) closingBalanceResult.RegisterZTapeReport.Payments = null;

                    ModernPrintingHelpers.AppendVerticalLine(sb);
                    // AsReport converts the object to the type that ReportPrinting accepts. The
                    // nulls set above travel through that conversion.
                    ReportPrinting.AddReport(sb, "Register Report", AsReport(closingBalanceResult.RegisterZTapeReport));
                }
            }

            // This is the same permission trimming as above, applied to the day's report with its
            // separate set of flags.
            if (BusinessProfile.StaffPermissions.CloseRegisterTotalProductReport || BusinessProfile.StaffPermissions.CloseRegisterTotalCategoriesReport || BusinessProfile.StaffPermissions.CloseRegisterTotalPaymentsReport)
            {
                if (closingBalanceResult?.TodayZTapeReport != null)
                {
                    if (!BusinessProfile.StaffPermissions.CloseRegisterTotalProductReport) closingBalanceResult.TodayZTapeReport.Products = null;
                    if (!BusinessProfile.StaffPermissions.CloseRegisterTotalCategoriesReport) closingBalanceResult.TodayZTapeReport.Categories = null;
                    if (!BusinessProfile.StaffPermissions.CloseRegisterTotalPaymentsReport) closingBalanceResult.TodayZTapeReport.Payments = null;

                    ModernPrintingHelpers.AppendVerticalLine(sb);
                    ReportPrinting.AddReport(sb, "Report", AsReport(closingBalanceResult.TodayZTapeReport));
                }
            }

            ModernPrintingHelpers.SendToPrinterAsync(sb);
        }

        /// <summary>
        /// The closing balance carries its reports in the model's other copy of the report type (Public.Model.Report);
        /// the report printing takes Public.Model.Reports', which has the same fields.
        /// </summary>
        private static Public.Model.Reports.ZTapeReport AsReport(Public.Model.Report.ZTapeReport report) =>
            Newtonsoft.Json.JsonConvert.DeserializeObject<Public.Model.Reports.ZTapeReport>(Newtonsoft.Json.JsonConvert.SerializeObject(report));

        /// <summary>
        /// Joins the culture-dependent short date and short time with one space, so the exact
        /// layout follows the machine's regional settings.
        /// </summary>
        private static string FormatDateTime(DateTime value)
        {
            var date = value.ToShortDateString();
            var time = value.ToShortTimeString();
            return date + " " + time;
        }
    }
}
