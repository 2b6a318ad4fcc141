/*
 * Collects an optional customer name and phone, then either files the completed current sale in
 * the takeaway archive or parks the current sale in the takeaway queue, depending on which flag
 * the caller set. The caller sets CurrentSaleCompleted or ParkCurrentSale, and optionally
 * DoneAction and CancelAction, before the screen is shown. When the queue does not capture
 * customer details, the form is skipped: the screen accepts itself as soon as it appears. After
 * the queue call, the base accept runs and DoneAction receives the new item.
 */
using System;
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.Platform;
using ZenbeNia.Public.AppLogic.TakeAway;
using ZenbeNia.Public.AppLogic.ViewController.Dynamic;
using ZenbeNia.Public.Model;

namespace ZenbeNia.Public.AppLogic.ViewController.Sales.TakeAway
{
    internal class CreateTakeawayController : DynamicViewController
    {
        private readonly ITakeAwayQueue _takeAwayManager;

        /// <summary>
        /// Called when done.
        /// </summary>
        public Action<TakeAwayItem> DoneAction { get; set; }

        /// <summary>
        /// Called when cancelled.
        /// </summary>
        public Action CancelAction { get; set; }

        /// <summary>
        /// Checked only when CurrentSaleCompleted is false; if neither flag is set, Accept throws
        /// inside its async task.
        /// </summary>
        public bool ParkCurrentSale { get; set; }

        public bool CurrentSaleCompleted { get; set; }

        private ITextBox _name;
        
        private ITextBox _phone;

        public CreateTakeawayController(IViewService viewService, IMessageBox messageBox, ITakeAwayQueue takeAwayManager)
            : base(viewService, messageBox)
        {
            _takeAwayManager = takeAwayManager;
        }

        protected override void SetupView()
        {
            View.Title = "Create Takeaway";
            View.Accept.Text = "Add To Queue";

            _name = View.AddTextBox();
            _name.Label = "Name";
            _phone = View.AddTextBox();
            _phone.Label = "Phone";
        }

        protected override void Cancel()
        {
            // The base cancel runs first, then the caller's callback.
            base.Cancel();
            
            CancelAction?.Invoke();
        }

        protected override void Accept()
        {
            // Declared outside the task lambda so the completion callback can read the item that
            // the task assigned.
            TakeAwayItem item = null;
            // Null text becomes an empty string, so the queue always receives strings.
            var name = _name.Text ?? string.Empty;
            var phone = _phone.Text ?? string.Empty;
            
            RunAsyncUiTask(async () =>
            {
                // When both flags are true, the completed-sale branch wins.
                if(CurrentSaleCompleted)
                {
                    item = await _takeAwayManager.AddCompletedSaleToArchiveAsync(name, phone);
                }
                else if(ParkCurrentSale)
                {
                    item = await _takeAwayManager.AddParkedTakeAwayAsync(name, phone);
                }
                else
                {
                    throw new Exception("Unknown state for creating a takeaway");
                }
            }, "Adding Take Away", "Failed To Add Take Away", null, () =>
            {
                // Runs as the final callback passed to RunAsyncUiTask: it closes the screen
                // through the base accept, then hands the created item to DoneAction.
                base.Accept();
                DoneAction?.Invoke(item);
            });
        }

        public override void ViewDidShow()
        {
            base.ViewDidShow();
            
            // With details capture off, Accept runs immediately with both fields empty, so the
            // user sees only the progress step.
            if (!_takeAwayManager.CaptureCustomerDetails)
            {
                Accept();
            }
        }

        /// <summary>
        /// Both fields are optional, so any input passes.
        /// </summary>
        protected override bool Validate()
        {
            return true;
        }
    }
}
