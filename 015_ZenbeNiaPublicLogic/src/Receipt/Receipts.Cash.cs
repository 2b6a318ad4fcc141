/*
 * Produces register slips for the opening float, cash in/out movements and closing the register,
 * each as an HTML string and as printer bytes. The HTML forms fill a StringBuilder through
 * HtmlReceiptHelpers, optionally after a style block. The byte forms drive an IPrinterDataBuilder
 * from BeginPrint to EndPrint. The close slip lists EFTPOS, cash, other payment types, refunds on
 * other payment types, sales totals and the float check in turn. It then appends register and
 * today reports from ClosingBalanceResult when they hold items. Private helpers at the end filter
 * refunds and print nullable amounts.
 */
using System;
using System.Linq;
using System.Text;

using ZenbeNia.Public.Model.CashDrawer;
using CashWidthDrawalType = ZenbeNia.Public.Model.CashDrawer.CashWidthDrawalType;
using ZenbeNia.Public.Logic.Receipt.Html;
using ZenbeNia.Public.Model;
using ZenbeNia.Public.Model.Time;

namespace ZenbeNia.Public.Logic.Receipt
{
    public static partial class CashDrawerReceiptGenerator
    {
        #region Opening
        /// <summary>
        /// A null staff only leaves out the "By:" line. The float is shown as passed in, formatted
        /// by the Format extension.
        /// </summary>
        public static string StartingBalance(decimal startingBalance, string registerName, Staff staff, bool style)
        {
            var sb = new StringBuilder();

            if (style)
                HtmlReceiptHelpers.AppendStyle(sb);

            HtmlReceiptHelpers.CenterLarge(sb, "Open Register", true);
            HtmlReceiptHelpers.CenterBold(sb, registerName);
            if (staff != null)
                HtmlReceiptHelpers.CenterBold(sb, "By: " + staff.FullName);
            HtmlReceiptHelpers.Center(sb, DateTime.Now.ToString(), "");
            HtmlReceiptHelpers.Br(sb, 1);

            HtmlReceiptHelpers.Center(sb, "Float", "");
            HtmlReceiptHelpers.Center(sb, startingBalance.Format(), "");
            HtmlReceiptHelpers.Br(sb, 1);
            return sb.ToString();
        }

        /// <summary>
        /// Same content as the HTML overload, but the float is printed in double size after a
        /// PrintLine(3) gap, and the paper is cut before EndPrint returns the bytes.
        /// </summary>
        public static byte[] StartingBalance(IPrinterDataBuilder customReceiptGenerator,
            decimal startingBalance, string registerName, Staff staff)
        {
            customReceiptGenerator.BeginPrint();
            customReceiptGenerator.PrintLine();
            customReceiptGenerator.PrintCenter("Open Register", TextSize.Normal);
            customReceiptGenerator.PrintCenter(registerName, TextSize.Normal);
            if (staff != null)
                customReceiptGenerator.PrintCenter("By: " + staff.FullName, TextSize.Normal);
            customReceiptGenerator.PrintCenter(DateTime.Now.ToString(), TextSize.Normal);
            customReceiptGenerator.PrintLine(3);

            customReceiptGenerator.PrintCenter("Float", TextSize.Normal);
            customReceiptGenerator.PrintCenter(startingBalance.Format(), TextSize.Double);
            customReceiptGenerator.PrintLine();
            customReceiptGenerator.CutPaper();
            return customReceiptGenerator.EndPrint();
        }
        #endregion

        #region In or out
        public static string CashInOut(decimal amount, string registerName, Staff staff, CashWidthDrawalType type, string notes, bool style)
        {
            var sb = new StringBuilder();

            // The direction is taken from the sign: zero or positive reads "Out" and negative
            // reads "In", except that BankDeposit always reads "Out". For example, -20 of another
            // type gives "In", while -20 as BankDeposit gives "Out".
            string cashInOrOut = amount >= 0 || type == CashWidthDrawalType.BankDeposit ? "Out" : "In";

            if (style)
                HtmlReceiptHelpers.AppendStyle(sb);

            // type.ToString() yields the enum member name, so the heading reads "<member> Cash
            // Out" or "<member> Cash In".
            HtmlReceiptHelpers.CenterLarge(sb, type.ToString() + " Cash " + cashInOrOut, true);
            HtmlReceiptHelpers.CenterBold(sb, registerName);
            if (staff != null)
                HtmlReceiptHelpers.CenterBold(sb, "By: " + staff.FullName);
            HtmlReceiptHelpers.Center(sb, DateTime.Now.ToString(), "");
            HtmlReceiptHelpers.Br(sb, 1);
            // The sign is already expressed in the heading, so the absolute value is shown; -20
            // and 20 print the same amount.
            HtmlReceiptHelpers.Center(sb, Math.Abs(amount).Format(), "");
            HtmlReceiptHelpers.Br(sb, 1);

            // Notes appear only when non-null and non-empty.
            if (!string.IsNullOrEmpty(notes))
            {
                HtmlReceiptHelpers.Center(sb, "Notes: " + notes, "");
                HtmlReceiptHelpers.Br(sb, 1);
            }
            return sb.ToString();
        }

        public static byte[] CashInOut(IPrinterDataBuilder customReceiptGenerator,
            decimal amount, string registerName, Staff staff,
            CashWidthDrawalType type, string notes)
        {
            // This uses the same direction rule as the HTML overload; the two must change together
            // or the slips would disagree.
            string cashInOrOut = amount >= 0 || type == CashWidthDrawalType.BankDeposit ? "Out" : "In";
            customReceiptGenerator.BeginPrint();
            customReceiptGenerator.PrintLine();
            customReceiptGenerator.PrintCenter(type.ToString() + " Cash " + cashInOrOut, TextSize.Normal);
            customReceiptGenerator.PrintCenter(registerName, TextSize.Normal);
            if (staff != null)
                customReceiptGenerator.PrintCenter("By: " + staff.FullName, TextSize.Normal);
            customReceiptGenerator.PrintCenter(DateTime.Now.ToString(), TextSize.Normal);
            customReceiptGenerator.PrintLine(3);
            // The amount is printed unsigned in double size; notes follow after a blank line only
            // when present.
            customReceiptGenerator.PrintCenter(Math.Abs(amount).Format(), TextSize.Double);

            if (!string.IsNullOrEmpty(notes))
            {
                customReceiptGenerator.PrintLine();
                customReceiptGenerator.PrintCenter("Notes: " + notes, TextSize.Normal);
            }

            customReceiptGenerator.PrintLine();
            customReceiptGenerator.CutPaper();
            return customReceiptGenerator.EndPrint();
        }
        #endregion

        #region Closing
        /// <summary>
        /// The time shown comes from the now argument, whereas the printer overload reads
        /// DateTime.Now itself.
        /// </summary>
        public static string ClosingBalance(ClosingBalance closingBalance, BusinessProfile profile, ClosingBalanceResult closingBalanceResult, LocalDateTime now, 
            Store store, Staff staff, bool style)

        {
            var sb = new StringBuilder();

            if (style)
                HtmlReceiptHelpers.AppendStyle(sb);

            // store is dereferenced only when the CashdrawerShowStoreName setting is present.
            if (profile.HasSetting(BusinessSettings.CashdrawerShowStoreName))
                HtmlReceiptHelpers.Center(sb, store.Name, "");

            HtmlReceiptHelpers.CenterLarge(sb, "Close Register", true);
            HtmlReceiptHelpers.CenterBold(sb, closingBalance.PointName);
            if (staff != null)
                HtmlReceiptHelpers.CenterBold(sb, "By: " + staff.FullName);
            HtmlReceiptHelpers.Center(sb, now.ToString(), "");
            HtmlReceiptHelpers.Br(sb, 1);

            HtmlReceiptHelpers.Hr(sb);

            // Each group passes label/value pairs through RemoveZeros into SplitTable. The closing
            // rule and break are written only when SplitTable returns true. Nullable amounts such
            // as Eftpos are turned into 0 before Format.
            if (HtmlReceiptHelpers.SplitTable(sb, HtmlReceiptHelpers.RemoveZeros(
                 new string[] { "EFTPOS Intake", (closingBalance.Eftpos ?? 0).Format() },
                 new string[] { "EFTPOS Sales", closingBalance.EftposSales.Format() },
                 new string[] { "EFTPOS Refunds", closingBalance.EftpoRefunds.Format() },
                 new string[] { "EFTPOS Cash Out", (closingBalance.EftposCashout ?? 0).Format() }
                 ))) {
                HtmlReceiptHelpers.Hr(sb);
                HtmlReceiptHelpers.Br(sb, 1);
            }

            if (HtmlReceiptHelpers.SplitTable(sb, HtmlReceiptHelpers.RemoveZeros(
                new string[] { "Cash Intake", (closingBalance.CashSales).Format() },
                new string[] { "Cash Refunds", (closingBalance.CashRefunds).Format() },
                new string[] { "Petty Cash Deposits", (closingBalance.PettyCashIn).Format() },
                new string[] { "Petty Cash Withdrawals", (closingBalance.PettyCashOut).Format() }
                ))) {
                HtmlReceiptHelpers.Hr(sb);
                HtmlReceiptHelpers.Br(sb, 1);
            }

            // Labels come from PaymentDisplay.TypeToString for each payment type with the profile,
            // not from fixed text.
            if (HtmlReceiptHelpers.SplitTable(sb, HtmlReceiptHelpers.RemoveZeros(
                new string[] { PaymentDisplay.TypeToString(PaymentType.Bank, profile), (closingBalance.BankSales ?? 0).Format() },
                new string[] { PaymentDisplay.TypeToString(PaymentType.Centrapay, profile), (closingBalance.CentrapaySales ?? 0).Format() },
                new string[] { PaymentDisplay.TypeToString(PaymentType.Account, profile), closingBalance.CustomerAccountSales.Format() },
                new string[] { PaymentDisplay.TypeToString(PaymentType.GiftVoucher, profile), (closingBalance.GiftCardSales ?? 0).Format() },
                new string[] { PaymentDisplay.TypeToString(PaymentType.Custom, profile), closingBalance.CustomSales.Format() },
                new string[] { PaymentDisplay.TypeToString(PaymentType.Custom2, profile), closingBalance.Custom2Sales.Format() },
                new string[] { PaymentDisplay.TypeToString(PaymentType.Custom3, profile), closingBalance.Custom3Sales.Format() },
                new string[] { PaymentDisplay.TypeToString(PaymentType.Custom4, profile), closingBalance.Custom4Sales.Format() },
                new string[] { PaymentDisplay.TypeToString(PaymentType.Custom5, profile), closingBalance.Custom5Sales.Format() },
                new string[] { PaymentDisplay.TypeToString(PaymentType.Custom6, profile), closingBalance.Custom6Sales.Format() }
                ))) {
                HtmlReceiptHelpers.Hr(sb);
                HtmlReceiptHelpers.Br(sb, 1);
            }


            // EFTPOS and cash refunds already have rows of their own above, so only other payment
            // types are listed, each labelled "<type name> Refunds". The Length check keeps an
            // empty list from reaching SplitTable.
            var refunds = GetNonEftposCashRefunds(closingBalance.Refunds);
            if (refunds.Length > 0 && HtmlReceiptHelpers.SplitTable(sb,
                    HtmlReceiptHelpers.RemoveZeros(refunds.Select(r => new string[] { PaymentDisplay.TypeToString(r.Item1, profile) + " Refunds", r.Item2.Format() }).ToArray()))) {
                HtmlReceiptHelpers.Hr(sb);
                HtmlReceiptHelpers.Br(sb, 1);
            }

            if (HtmlReceiptHelpers.SplitTable(sb, HtmlReceiptHelpers.RemoveZeros(
                new string[] { "Total Sales", (closingBalance.TotalSales ?? 0).Format() },
                new string[] { "Total (Less Refunds)", (closingBalance.TotalSalesLessRefunds ?? 0).Format() }))) {
                HtmlReceiptHelpers.Hr(sb);
                HtmlReceiptHelpers.Br(sb, 1);
            }

            // The float section skips RemoveZeros, so Float, Expected Cash and Actual Cash show
            // even when zero.
            HtmlReceiptHelpers.SplitTable(sb,
                new string[] { "Float", (closingBalance.StartCash).Format() },
                new string[] { "Expected Cash", closingBalance.ExpectedCash.Format() },
                new string[] { "Actual Cash", closingBalance.ActualCash.Format() }
                );

            // Difference is expected minus actual, shown only when they differ. Expected 100 and
            // actual 95 prints 5, while actual 105 prints -5.
            if (closingBalance.ExpectedCash != closingBalance.ActualCash)
            {
                HtmlReceiptHelpers.Hr(sb);
                HtmlReceiptHelpers.SplitTable(sb,
                    new string[] { "Difference", (closingBalance.ExpectedCash - closingBalance.ActualCash).Format() }
                    );
            }

            // Each report is appended only when it is non-null and HasItems() is true; the titles
            // tell the register report from today's report.
            if (closingBalanceResult.RegisterZTapeReport != null && closingBalanceResult.RegisterZTapeReport.HasItems())
                sb.Append(ReportGenerator.Html(closingBalanceResult.RegisterZTapeReport, profile, "Register Report"));

            if (closingBalanceResult.TodayZTapeReport != null && closingBalanceResult.TodayZTapeReport.HasItems())
                sb.Append(ReportGenerator.Html(closingBalanceResult.TodayZTapeReport, profile, "Today's Report"));

            return sb.ToString();
        }

        /// <summary>
        /// Its rows and grouping differ from the HTML overload: customer account and the other
        /// payment types come before cash, there is no Centrapay row, and non-zero amounts are
        /// chosen per row through PrintSplitIf rather than RemoveZeros.
        /// </summary>
        public static byte[] ClosingBalance(IPrinterDataBuilder customReceiptGenerator, ClosingBalance closingBalance, ClosingBalanceResult closingBalanceResult,
            BusinessProfile profile, Store store, Staff staff)
        {
            customReceiptGenerator.BeginPrint();
            customReceiptGenerator.PrintLine();
            if (profile.HasSetting(BusinessSettings.CashdrawerShowStoreName))
                customReceiptGenerator.PrintCenter(store.Name, TextSize.Normal);
            customReceiptGenerator.PrintCenter("Close Register", TextSize.Normal);
            customReceiptGenerator.PrintCenter(closingBalance.PointName, TextSize.Normal);
            if (staff != null)
                customReceiptGenerator.PrintCenter("By: " + staff.FullName, TextSize.Normal);
            // The time is read from the clock here, not passed in as in the HTML overload.
            customReceiptGenerator.PrintCenter(DateTime.Now.ToString(), TextSize.Normal);
            customReceiptGenerator.PrintLine();

            customReceiptGenerator.PrintHorizontalRule();

            // EFTPOS Intake and Sales always print, with null as 0.00. Refunds and Cash Out are
            // skipped when null or zero.
            PrintSplit(customReceiptGenerator, "EFTPOS Intake", closingBalance.Eftpos);
            PrintSplit(customReceiptGenerator, "EFTPOS Sales", closingBalance.EftposSales);
            PrintSplitIf(customReceiptGenerator, "EFTPOS Refunds", closingBalance.EftpoRefunds);
            PrintSplitIf(customReceiptGenerator, "EFTPOS Cash Out", closingBalance.EftposCashout);
            
            customReceiptGenerator.PrintHorizontalRule();

            customReceiptGenerator.PrintLine();

            // Only a positive customer account total opens this block; zero or negative totals
            // leave it out entirely.
            if (closingBalance.CustomerAccountSales > 0)
            {
                customReceiptGenerator.PrintHorizontalRule();

                PrintSplitIf(customReceiptGenerator, "Customer Account", closingBalance.CustomerAccountSales);

                customReceiptGenerator.PrintHorizontalRule();
            }

            // Lifted comparisons on nullable totals such as GiftCardSales are false for null, so
            // null amounts never open this block.
            if (closingBalance.CustomSales > 0
                || closingBalance.Custom2Sales > 0
                || closingBalance.Custom3Sales > 0
                || closingBalance.Custom4Sales > 0
                || closingBalance.Custom5Sales > 0
                || closingBalance.Custom6Sales > 0
                || closingBalance.GiftCardSales > 0
                || closingBalance.BankSales > 0)
            {
                customReceiptGenerator.PrintHorizontalRule();

                // Inside the block each row is still skipped when its own amount is null or zero,
                // so only the non-zero types print.
                PrintSplitIf(customReceiptGenerator, PaymentDisplay.TypeToString(PaymentType.GiftVoucher, profile), closingBalance.GiftCardSales);
                PrintSplitIf(customReceiptGenerator, PaymentDisplay.TypeToString(PaymentType.Bank, profile), closingBalance.BankSales);
                PrintSplitIf(customReceiptGenerator, PaymentDisplay.TypeToString(PaymentType.Custom, profile), closingBalance.CustomSales);
                PrintSplitIf(customReceiptGenerator, PaymentDisplay.TypeToString(PaymentType.Custom2, profile), closingBalance.Custom2Sales);
                PrintSplitIf(customReceiptGenerator, PaymentDisplay.TypeToString(PaymentType.Custom3, profile), closingBalance.Custom3Sales);
                PrintSplitIf(customReceiptGenerator, PaymentDisplay.TypeToString(PaymentType.Custom4, profile), closingBalance.Custom4Sales);
                PrintSplitIf(customReceiptGenerator, PaymentDisplay.TypeToString(PaymentType.Custom5, profile), closingBalance.Custom5Sales);
                PrintSplitIf(customReceiptGenerator, PaymentDisplay.TypeToString(PaymentType.Custom6, profile), closingBalance.Custom6Sales);

                customReceiptGenerator.PrintHorizontalRule();
            }

            customReceiptGenerator.PrintHorizontalRule();

            // Cash Intake always prints, even at zero, while the three rows after it appear only
            // when non-zero.
            PrintSplit(customReceiptGenerator, "Cash Intake", closingBalance.CashSales);
            PrintSplitIf(customReceiptGenerator, "Cash Refunds", closingBalance.CashRefunds);
            PrintSplitIf(customReceiptGenerator, "Petty Cash Deposits", closingBalance.PettyCashIn);
            PrintSplitIf(customReceiptGenerator, "Petty Cash Withdrawals", closingBalance.PettyCashOut);

            customReceiptGenerator.PrintHorizontalRule();

            customReceiptGenerator.PrintLine();

            // The refund block prints only when some refund is on a type other than EFTPOS or
            // cash, each row named "<type name> Refunds".
            var refunds = GetNonEftposCashRefunds(closingBalance.Refunds);
            if (refunds.Length > 0)
            {
                customReceiptGenerator.PrintHorizontalRule();

                foreach (var r in refunds)
                    PrintSplitIf(customReceiptGenerator, PaymentDisplay.TypeToString(r.Item1, profile) + " Refunds", r.Item2);

                customReceiptGenerator.PrintHorizontalRule();

            }

            customReceiptGenerator.PrintHorizontalRule();

            PrintSplit(customReceiptGenerator, "Total Sales", closingBalance.TotalSales);

            // The lifted != on nullables treats null and 0 as different. With TotalSales null and
            // TotalSalesLessRefunds 0, both lines print as 0.00.
            if (closingBalance.TotalSales != closingBalance.TotalSalesLessRefunds)
                PrintSplit(customReceiptGenerator, "Total Sales (Less Refunds)", closingBalance.TotalSalesLessRefunds);

            customReceiptGenerator.PrintHorizontalRule();
            customReceiptGenerator.PrintLine();
            customReceiptGenerator.PrintHorizontalRule();

            PrintSplit(customReceiptGenerator, "Float", closingBalance.StartCash);

            // StartBold and EndBold bracket the expected and actual lines, and must stay paired so
            // later text is not bold.
            customReceiptGenerator.StartBold();
            PrintSplit(customReceiptGenerator, "Expected Cash", closingBalance.ExpectedCash);
            PrintSplit(customReceiptGenerator, "Actual Cash", closingBalance.ActualCash);
            customReceiptGenerator.EndBold();

            customReceiptGenerator.PrintHorizontalRule();

            if (closingBalance.ExpectedCash != closingBalance.ActualCash)
            {
                customReceiptGenerator.StartBold();
                // Printed as expected minus actual, so a shortfall shows positive and a surplus
                // negative.
                PrintSplitIf(customReceiptGenerator, "Difference", (closingBalance.ExpectedCash - closingBalance.ActualCash));
                customReceiptGenerator.EndBold();
                customReceiptGenerator.PrintHorizontalRule();
            }

            // Reports are written into the same builder before EndPrint, so they come out in the
            // same byte array after the reconciliation.
            if (closingBalanceResult.RegisterZTapeReport != null && closingBalanceResult.RegisterZTapeReport.HasItems()) {
                customReceiptGenerator.PrintLine();
                ReportGenerator.Custom(customReceiptGenerator, closingBalanceResult.RegisterZTapeReport, profile, "Register Report");
                customReceiptGenerator.PrintHorizontalRule();
            }

            if (closingBalanceResult.TodayZTapeReport != null && closingBalanceResult.TodayZTapeReport.HasItems()) {
                customReceiptGenerator.PrintLine();
                ReportGenerator.Custom(customReceiptGenerator, closingBalanceResult.TodayZTapeReport, profile, "Today's Report");
                customReceiptGenerator.PrintHorizontalRule();
            }

            return customReceiptGenerator.EndPrint();
        }

        /// <summary>
        /// A null array is treated as empty. EFTPOS and cash entries are dropped, and the rest keep
        /// their order.
        /// </summary>
        static Tuple<PaymentType, decimal>[] GetNonEftposCashRefunds(Tuple<PaymentType, decimal>[] refunds) {
            return (refunds ?? new Tuple<PaymentType, decimal>[0])
                .Where(r => r.Item1 != PaymentType.Eftpos && r.Item1 != PaymentType.Cash)
                .ToArray();
        }

        /// <summary>
        /// Always prints the row; a null amount is shown as 0.00 through Format.
        /// </summary>
        static void PrintSplit(IPrinterDataBuilder customReceiptGenerator, string left, decimal? right) {
            customReceiptGenerator.PrintSplit(left, (right ?? 0.00m).Format());
        }

        /// <summary>
        /// Prints nothing when the amount is null or exactly zero, while negative amounts still
        /// print.
        /// </summary>
        static void PrintSplitIf(IPrinterDataBuilder customReceiptGenerator, string left, decimal? right) {
            if (right == null || right == 0) return;

            customReceiptGenerator.PrintSplit(left, (right ?? 0.00m).Format());
        }
        #endregion
    }

}
