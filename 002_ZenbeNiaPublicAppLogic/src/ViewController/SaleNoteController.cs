/*
 * Shows the notes of SaleItem, or of the whole sale when SaleItem is null, and saves edits through
 * the sale manager. Accept saves the typed text, Delete saves an empty string and Cancel saves
 * nothing. All three pop the screen and then run CompleteAction. Whether the notes can be edited,
 * and whether Accept and Delete show, follows the sale manager's IsEditable.
 */
using System;
using ZenbeNia.Public.AppLogic.Platform;
using ZenbeNia.Public.AppLogic.SaleManager;
using ZenbeNia.Public.AppLogic.View.Sales;
using ZenbeNia.Public.Model;

namespace ZenbeNia.Public.AppLogic.ViewController
{
    /// <summary>
    /// Notes on the sale, or on one sale item when SaleItem is set.
    /// </summary>
    public class SaleNoteController : ViewControllerBase<ISaleNoteView>
    {
        private readonly ISaleManager _saleManager;

        public SaleItem SaleItem { get; set; }
        public bool SaleItemNew { get; set; }
        public Action CompleteAction { get; set; }

        public SaleNoteController(IViewService viewService, IMessageBox messageBox, ISaleManager saleManager)
            : base(viewService, messageBox)
        {
            _saleManager = saleManager;
        }

        protected override void ViewLoaded()
        {
            // The same null test picks the target here and in Save, so SaleItem must not change
            // while the screen is open.
            var notes = SaleItem != null ? SaleItem.Notes : _saleManager.Sale.Notes;
            View.Title = SaleItem != null ? "Item Notes" : "Sale Notes";
            View.Notes.Text = notes;
            View.CanEdit = _saleManager.IsEditable;
            // On a sale that cannot be edited, Accept and Delete are both hidden and only Cancel
            // is left.
            View.Accept.Visible = View.CanEdit;
            // A new item has nothing to delete yet.
            View.Delete.Visible = View.CanEdit && !SaleItemNew && !string.IsNullOrEmpty(notes);

            View.Accept.Clicked += (s, e) => Save(View.Notes.Text);
            // Deleting is saving an empty string, through the same path as Accept.
            View.Delete.Clicked += (s, e) => Save(string.Empty);
            View.Cancel.Clicked += (s, e) => Done();
        }

        private void Save(string notes)
        {
            if (SaleItem != null)
            {
                _saleManager.SetItemNotes(SaleItem, notes);
            }
            else
            {
                _saleManager.SetNotes(notes);
            }

            Done();
        }

        private void Done()
        {
            PopViewController();
            CompleteAction?.Invoke();
        }
    }
}
