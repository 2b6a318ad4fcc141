using ZenbeNia.Public.AppLogic.Platform;
using System;

namespace ZenbeNia.Public.AppLogic.ViewController.Sales.PaymentProcess
{
    internal class PeopleSplitQuantityController : SplitButtonsController
    {
        private int? _closedResult;

        //The action is called with the selected number of people.
        public Action<int> Complete { get; set; }

        //Initializes the controller, basic setup.
        public PeopleSplitQuantityController(IViewService viewService, IMessageBox messageBox, IDeviceInfo deviceInfo)
            : base(viewService, messageBox, deviceInfo)
        {
            IntMode = true;  //no decimals
            IntMin = 1;
            IntMax = 99;     //99 is the max people allowed, We need to limit this so they can't enter 53535 in error.
            StartingValue = string.Empty;   //Used so there is no entry happening by default.
        }

        //This sets up the buttons on the screen, the qty is 2 - 6.
        protected override void SetupView()
        {
            View.Title = "Number Of People";
            // Quick-pick buttons cover 2 to 6 people; other counts up to IntMax are typed in.
            for (int qty = 2; qty < 7; qty++)
            {
                int personQty = qty;
                // personQty is copied per iteration so each button's handler keeps its own count
                // rather than sharing the loop variable.
                View.AddButton(string.Format("{0} People", personQty), "").Clicked += (s, e) => AcceptInt(personQty);
            }
        }

        //Sets the result, then closes the view, the method for retrieving the buttons qty will then be called.
        protected override void AcceptInt(int intValue)
        {
            // The value is stored before the pop because Complete only fires from ViewClosed, once
            // the view has actually closed.
            _closedResult = intValue;
            PopViewController();
        }

        //The view has closed, if a valid value has been calculate then the complete method is called.
        public override void ViewClosed()
        {
            base.ViewClosed();

            // Closing without picking a count leaves _closedResult null, so Complete is not
            // called.
            if (_closedResult.HasValue)
            {
                Complete?.Invoke(_closedResult.Value);
            }
        }
    }
}
