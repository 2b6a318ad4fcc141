using System;
using System.Xml;
using ZenbeNia.Legacy.BusinessLogic.Settings;
using Raw = ZenbeNia.Hardware.LegacyPrinting.Printing;

namespace ZenbeNia.Pages
{
    /// <summary>
    /// The till's plain receipts printed as text on the receipt printer: a customer's account payment, and a
    /// staff member's overview of their shift when they sign out.
    /// </summary>
    public static class Printing
    {
        private static string PrinterName =>
            string.IsNullOrEmpty(Properties.Settings.Default.RawPrinterName) ? LocalSettings.Values.ModernReceiptEngineSettings.PrinterName : Properties.Settings.Default.RawPrinterName;

        public static void CustomerAccountPayment(Customer customer, decimal previousBalance, Payment payment)
        {
            Begin("Account Payment");
            Line("Customer", customer.CompleteName);
            Line("Previous Balance", Api.Finance.Format(previousBalance));
            Line("Paid (" + payment.TypeText + ")", Api.Finance.Format(payment.Amount));
            Line("New Balance", Api.Finance.Format(previousBalance - payment.Amount));
            End();
        }

        /// <summary>The overview the back office gave at sign out: each of its values on a line.</summary>
        public static void PrintOverview(string staffName, XmlNode overview, DateTime signedIn)
        {
            Begin("Sales Overview");
            Line("Staff", staffName);
            Line("Signed In", Raw.FormatDateTime(signedIn));
            if (overview != null)
                foreach (XmlNode node in overview.ChildNodes)
                    if (node.NodeType == XmlNodeType.Element)
                        Line(node.Name, node.InnerText);
            End();
        }

        private static void Begin(string title)
        {
            Raw.BeginPrint();
            Raw.Print(EscPosSequences.BeginDocument + EscPosSequences.AlignCenter + EscPosSequences.FormatDoubleWidthHeight);
            Raw.PrintLine(BusinessProfile.BusinessName);
            Raw.Print(EscPosSequences.FormatFontOff);
            Raw.PrintLine(title);
            Raw.PrintLine(Raw.FormatDateTime(DateTime.Now));
            Raw.Print(EscPosSequences.AlignLeft);
            Raw.AppendLine();
        }

        private static void Line(string label, string value) => Raw.PrintLine(label + ": " + value);

        private static void End()
        {
            Raw.AppendLine(Properties.Settings.Default.Receipt_PostLines);
            Raw.Print(EscPosSequences.EndDocument);
            Raw.SendStringToPrinter(PrinterName);
        }
    }
}
