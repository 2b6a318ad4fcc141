/*
 * Builds the account-payment slip for a customer in two forms: printer bytes through an
 * IPrinterDataBuilder, and an HTML fragment through HtmlReceiptHelpers. Both show the same
 * sections in the same order: title, current local time, customer name, amount received as
 * formatted by PaymentDisplay, and the new balance from FormatCustomerAccount. The printer form
 * starts with BeginPrint, cuts the paper, and takes its bytes from EndPrint.
 */
using System;
using System.Text;

using ZenbeNia.Public.Model;
using ZenbeNia.Public.Logic.Receipt.Html;

namespace ZenbeNia.Public.Logic.Receipt
{
    public static partial class CashDrawerReceiptGenerator
    {
        /// <summary>
        /// Calls on the builder run in print order, so moving a line here moves it on the paper.
        /// Headings use normal size, while the customer name and amount use double size.
        /// </summary>
        public static byte[] AccountPayment(IPrinterDataBuilder dataBuilder,
            BusinessProfile businessProfile,
            Customer customer,
            Payment payment,
            decimal newBalance)
        {
            dataBuilder.BeginPrint();
            dataBuilder.PrintLine();
            dataBuilder.PrintCenter("Account Payment", TextSize.Normal);
            // The time comes from the local clock and current culture when the slip is built, not
            // from the payment.
            dataBuilder.PrintCenter(DateTime.Now.ToString(), TextSize.Normal);
            dataBuilder.PrintLine();
            dataBuilder.PrintCenter("Customer", TextSize.Normal);
            dataBuilder.PrintCenter(customer.GetFullName(), TextSize.Double);
            dataBuilder.PrintLine();
            dataBuilder.PrintCenter("Amount Received", TextSize.Normal);
            dataBuilder.PrintCenter(PaymentDisplay.TotalTypeToString(payment, businessProfile), TextSize.Double);
            dataBuilder.PrintLine();
            dataBuilder.PrintCenter("New Balance", TextSize.Normal);
            dataBuilder.PrintCenter(newBalance.FormatCustomerAccount(), TextSize.Normal);
            dataBuilder.PrintLine();
            dataBuilder.CutPaper();

            return dataBuilder.EndPrint();
        }

        public static string AccountPaymentHtml(Customer customer,
            BusinessProfile businessProfile,
            Payment payment,
            decimal newBalance,
            bool style)
        {
            var sb = new StringBuilder();

            // With style false no style block is written, and the fragment relies on whatever page
            // holds it for its look.
            if (style)
                HtmlReceiptHelpers.AppendStyle(sb);

            HtmlReceiptHelpers.CenterLarge(sb, "Account Payment", true);
            // The empty last argument to Center adds no extra class or style value for this line.
            HtmlReceiptHelpers.Center(sb, DateTime.Now.ToString(), "");
            HtmlReceiptHelpers.Br(sb, 1);
            HtmlReceiptHelpers.CenterBold(sb, "Customer");
            HtmlReceiptHelpers.Center(sb, customer.GetFullName(), "");
            HtmlReceiptHelpers.Br(sb, 1);
            HtmlReceiptHelpers.CenterBold(sb, "Amount Received");
            HtmlReceiptHelpers.Center(sb, PaymentDisplay.TotalTypeToString(payment, businessProfile), "");
            HtmlReceiptHelpers.Br(sb, 1);
            HtmlReceiptHelpers.CenterBold(sb, "New Balance");
            HtmlReceiptHelpers.Center(sb, newBalance.FormatCustomerAccount(), "");
            HtmlReceiptHelpers.Br(sb, 1);

            return sb.ToString();
        }
    }
}
