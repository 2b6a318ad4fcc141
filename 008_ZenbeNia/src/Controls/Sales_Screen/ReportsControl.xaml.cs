/*
 * Dialog of buttons that each fetch a ZTapeReport, either for this machine's register or for
 * today, and print it. A button can null out two of its Products, Categories and Payments sections
 * so that only one is printed. The fetch and the trimming run in AsyncActionDialog's Action, and
 * printing runs in ActionSuccess.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using ZenbeNia.Controls.General;
using ZenbeNia.Hardware.ModernPrinting;
using ZenbeNia.Helpers;
using ZenbeNia.Public.Model.Reports;
using ZenbeNia.Service;

namespace ZenbeNia.Controls.Sales_Screen
{
    public partial class ReportsControl : AsyncDialog
    {
        public ReportsControl()
        {
            InitializeComponent();
        }

        private void ProductsSinceOpen_Click(object sender, RoutedEventArgs e)
        {
            // Nulling Categories and Payments leaves only Products to print.
            PrintRegister(a =>
            {
                a.Categories = null;
                a.Payments = null;
            });
        }

        private void CategoriesSinceOpen_Click(object sender, RoutedEventArgs e)
        {
            PrintRegister(a =>
            {
                a.Products = null;
                a.Payments = null;
            });
        }

        private void PaymentsSinceOpen_Click(object sender, RoutedEventArgs e)
        {
            PrintRegister(a =>
            {
                a.Products = null;
                a.Categories = null;
            });
        }

        /// <summary>
        /// With no manipulation, every section of the report is printed.
        /// </summary>
        private void BothSinceOpen_Click(object sender, RoutedEventArgs e)
        {
            PrintRegister();
        }

        private void ProductsToday_Click(object sender, RoutedEventArgs e)
        {
            PrintToday(a =>
            {
                a.Categories = null;
                a.Payments = null;
            });
        }

        private void CategoriesToday_Click(object sender, RoutedEventArgs e)
        {
            PrintToday(a =>
            {
                a.Products = null;
                a.Payments = null;
            });
        }

        private void PaymentsToday_Click(object sender, RoutedEventArgs e)
        {
            PrintToday(a =>
            {
                a.Products = null;
                a.Categories = null;
            });
        }

        private void BothToday_Click(object sender, RoutedEventArgs e)
        {
            PrintToday();
        }

        /// <summary>
        /// The two Print methods differ only in how the report is fetched and in their titles; a
        /// null manipulate leaves the report whole.
        /// </summary>
        private void PrintRegister(Action<ZTapeReport> manipulate = null)
        {
            // This local is captured by both lambdas, so ActionSuccess prints the report that
            // Action assigned.
            ZTapeReport report = null;

            new AsyncActionDialog
            {
                ActionMessage = "Generating Register Report",
                FailureMessage = "Failed To Generate Register Report",
                Action = () =>
                {
                    // The register report is requested for the id from MachineId.Get().
                    report = ApiDelegate.RegisterZTape(MachineId.Get());

                    // Trimming happens right after the fetch, so the printer only ever receives
                    // the reduced report.
                    manipulate?.Invoke(report);
                },
                ActionSuccess = () =>
                {
                    ReportPrinting.Print("Register Report", report);
                }
            }.Act();
        }

        private void PrintToday(Action<ZTapeReport> manipulate = null)
        {
            ZTapeReport report = null;

            new AsyncActionDialog
            {
                ActionMessage = "Generating Todays Report",
                FailureMessage = "Failed To Generate Todays Report",
                Action = () =>
                {
                    // Unlike the register report, today's report is fetched without a machine id.
                    report = ApiDelegate.TodayZTape();

                    manipulate?.Invoke(report);
                },
                ActionSuccess = () => { ReportPrinting.Print("Report", report); }
            }.Act();
        }

        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Unlike GiveChange, this passes no button to Show.
        /// </summary>
        internal void ShowAsync()
        {
            Show();
        }
    }
}
