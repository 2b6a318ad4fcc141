using ZenbeNia.Public.AppLogic.Platform;
using ZenbeNia.Public.AppLogic.ViewController.Sales;
using ZenbeNia.Public.AppLogic.ViewController.Sales.CashDrawer;
using ZenbeNia.Public.AppLogic.ViewController.Sales.PaymentProcess;
using ZenbeNia.Public.AppLogic.ViewController.Sales.Refund;
using ZenbeNia.Public.Logic;
using ZenbeNia.Public.Model;

namespace ZenbeNia.Public.AppLogic.ViewController
{
    public partial class SalesController
    {

    }
}
