/*
 * Lets the user set a table's guest count, either by tapping one of six quick buttons or through
 * the base class's integer entry, then passes the number to the sale manager and closes the
 * screen.
 */
using ZenbeNia.Public.AppLogic.Platform;
using ZenbeNia.Public.AppLogic.SaleManager;

namespace ZenbeNia.Public.AppLogic.ViewController.Sales.Tables
{
    internal class TableGuestsController : SplitButtonsController
    {
        private readonly ISaleManager _saleManager;

        public TableGuestsController(IViewService viewService, IMessageBox messageBox, IDeviceInfo deviceInfo, ISaleManager saleManager)
            : base(viewService, messageBox, deviceInfo)
        {
            IntMode = true;
            IntMin = 1;
            IntMax = 200;

            _saleManager = saleManager;
        }

        protected override void SetupView()
        {
            View.Title = "Guests";

            // Six shortcut buttons numbered 1 to 6; button 1 is labelled "Guest" and the rest
            // "Guests".
            for (var i = 1; i < 7; i++)
            {
                // A for-loop variable is shared by all iterations, so each handler needs its own
                // copy; without it every button would pass 7.
                var guestNumber = i;
                View.AddButton(i.ToString(), i == 1 ? "Guest" : "Guests").Clicked += (s, e) =>
                {
                    AcceptInt(guestNumber);
                };
            }
        }

        protected override void AcceptInt(int intValue)
        {
            // The buttons give 1 to 6 and IntMax is 200, both within a byte's 0 to 255 range, so
            // the cast does not wrap for them.
            _saleManager.SetGuests((byte)intValue);

            PopViewController();
        }
    }
}
