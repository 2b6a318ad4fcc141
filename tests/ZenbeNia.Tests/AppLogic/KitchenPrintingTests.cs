/*
 * Tests of kitchen printing at a table, where each queued or ticked item must reach the printer
 * its product is set up for. Each test opens table T1, taps products and sends them through the
 * kitchen print view. It then reads the recorded PrintKitchen calls: the target printer in
 * argument 0, the table in argument 1, the sale in argument 2 and the items in argument 3.
 */
using System.Collections.Generic;
using System.Linq;
using Xunit;
using ZenbeNia.Public.AppLogic.Hardware.Printing;
using ZenbeNia.Public.AppLogic.Printing;
using ZenbeNia.Public.AppLogic.SaleManager;
using ZenbeNia.Public.AppLogic.View;
using ZenbeNia.Public.AppLogic.ViewModel;
using ZenbeNia.Public.Model;
using ZenbeNia.Tests.Jobs;
using ZenbeNia.Tests.Jobs.Platform;

namespace ZenbeNia.Tests.AppLogic
{
    [Collection("Till")]
    public class KitchenPrintingTests
    {
        [Fact]
        public void PrintAllNowSendsQueuedItemsToTheirOwnPrinter()
        {
            // The flat white prints on the receipt printer's order, the muffin in the kitchen.
            var (till, sales) = SaleJobs.Selling(t =>
            {
                HospitalityJobs.Tables(t);
                t.Office.Products[0].Settings |= Product.ProductSettings.ReceiptPrintOrder;
                t.Office.Products[1].PrintKitchen = true;
            });
            using var _ = till;
            // The long table delay keeps the queued muffin from printing on its own before "Print
            // - All Now" is clicked.
            Till.Get<IKitchenPrinting>().TablePrintDelay = 600;
            HospitalityJobs.OpenTable(till, sales, "T1");
            till.Until(() => Till.Get<ISaleManager>().Table?.Name == "T1", "table open");

            SaleJobs.Tap(till, sales, 2);
            sales.Print.ContextMenu.Pick("Kitchen");
            till.View<IKitchenPrintView>().PrintDelayed.Click();
            till.Until(() => Till.Get<IKitchenPrinting>().GetQueueSize(Till.Get<ISaleManager>().Table) == 1, "muffin queued");

            // The queued muffin is left unticked; "Print - All Now" still sends it.
            SaleJobs.Tap(till, sales, 1);
            sales.Print.ContextMenu.Pick("Kitchen");
            var kitchen = till.View<IKitchenPrintView>();
            // This takes the items passed in the view's latest ShowItems call and ticks only the
            // flat white, so the muffin goes out only because it sits in the queue.
            foreach (var line in (IEnumerable<KitchenPrintItemViewModel>)Rec.Of(kitchen).To("ShowItems").Last()[0])
                line.Checked = line.Item.ProductId == 1;
            kitchen.Print.Click();

            till.Until(() => till.Printed("PrintKitchen").Count > 0, "tickets");
            var tickets = till.Printed("PrintKitchen").Select(c => ((TargetPrinter)c[0], string.Join(",", ((SaleItem[])c[3]).Select(i => i.ProductId)))).ToList();
            // Each product prints on its own target, and the flat white goes only to the receipt
            // printer because it has no kitchen flag.
            Assert.Equal(new[] { (TargetPrinter.Receipt, "1"), (TargetPrinter.Kitchen1, "2") }, tickets);
        }

        [Fact]
        public void TableTimerSendsQueuedItemsToTheirOwnPrinterWithTheSale()
        {
            var (till, sales) = SaleJobs.Selling(t =>
            {
                HospitalityJobs.Tables(t);
                // The flat white prints on the receipt printer's order and in the kitchen.
                t.Office.Products[0].Settings |= Product.ProductSettings.ReceiptPrintOrder;
                t.Office.Products[0].PrintKitchen = true;
                t.Office.Products[1].PrintKitchen = true;
            });
            using var _ = till;
            // The short delay lets the table timer send the delayed items without any further tap.
            Till.Get<IKitchenPrinting>().TablePrintDelay = 1;
            HospitalityJobs.OpenTable(till, sales, "T1");
            till.Until(() => Till.Get<ISaleManager>().Table?.Name == "T1", "table open");

            SaleJobs.Tap(till, sales, 1);
            SaleJobs.Tap(till, sales, 2);
            sales.Print.ContextMenu.Pick("Kitchen");
            till.View<IKitchenPrintView>().PrintDelayed.Click();

            till.Until(() => till.Printed("PrintKitchen").Count == 2, "tickets");
            var tickets = till.Printed("PrintKitchen").Select(c => ((TargetPrinter)c[0], ((Table)c[1]).Name, ((Sale)c[2]).Items.Length, string.Join(",", ((SaleItem[])c[3]).Select(i => i.ProductId)))).ToList();
            // The flat white carries both flags, so it appears on both tickets, and each ticket
            // carries the table and the whole two-line sale.
            Assert.Equal(new[] { (TargetPrinter.Receipt, "T1", 2, "1"), (TargetPrinter.Kitchen1, "T1", 2, "1,2") }, tickets);
        }
    }
}
