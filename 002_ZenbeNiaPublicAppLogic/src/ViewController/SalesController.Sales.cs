/*
 * Receipt and report actions from the sale screen: printing or viewing the last receipt, emailing
 * it, reprinting the last close-register result, opening kitchen printing, and reprinting merchant
 * receipts.
 */
using ZenbeNia.Public.AppLogic.Platform;
using ZenbeNia.Public.AppLogic.Hardware.Printing;
using ZenbeNia.Public.AppLogic.ViewController.Sales;
using ZenbeNia.Public.AppLogic.ViewController.Sales.CashDrawer;
using ZenbeNia.Public.AppLogic.ViewController.Sales.Epay;
using ZenbeNia.Public.Logic;

namespace ZenbeNia.Public.AppLogic.ViewController
{
    public partial class SalesController
    {
        /// <summary>
        /// GetPrinterOrNone lets this call go ahead without a null check. The last argument passes
        /// whether the sale is fully paid.
        /// </summary>
        private void PrintLastReceipt()
        {
            _printerManager.GetPrinterOrNone(TargetPrinter.Receipt).PrintReceipt(TargetPrinter.Receipt, _saleManager.Sale, () =>
            {

            }, false, SaleCalculator.IsPaid(_saleManager.Sale));
        }

        private void ShowViewReceipt()
        {
            PushViewController<ViewReceiptController>();
        }

        private void EmailReceipt()
        {
            DoEmailReceipt(null);
        }

        private void PrintLastCloseRegister()
        {
            // Item1 of the last close result supplies both the balance and the StaffId that is
            // looked up to name the staff member.
            _printerManager.GetPrinterOrNone(TargetPrinter.Receipt).PrintCashDrawerClosingBalance(TargetPrinter.Receipt, _cashDrawerBalancer.LastCloseRegisterResult.Item1, _cashDrawerBalancer.LastCloseRegisterResult.Item2, _signInManager.FindStaff(_cashDrawerBalancer.LastCloseRegisterResult.Item1.StaffId));
        }

        private void ShowKitchenPrint()
        {
            PushViewController<KitchenPrintController>();
        }

        private void ReprintEpayMerchantReceipt()
        {
            // RunAsyncUiTask shows the first title while the task runs and the second if it fails.
            RunAsyncUiTask(_epayProductController.ReprintMerchantAsync, "Printing Last Merchant Receipt", "Failed To Load Receipt");
        }

        private void ReprintEziPayMerchantReceipt()
        {
            RunAsyncUiTask(_eziPayProductController.ReprintMerchantAsync, "Printing Last Merchant Receipt", "Failed To Load Receipt");
        }

        
    }
}
