/*
 * Shows a dialog for editing a sale note. SetupViewInterface wires up the text box and the accept
 * and delete toolbar actions, while Cancel reuses the dialog's back button. CanEdit can switch
 * editing off, and OnResume then keeps the field unfocused with the keyboard hidden.
 */
using Android.OS;
using Android.Runtime;
using Android.Views;
using ZenbeNia.Droid.Views.Framework;
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.View.Sales;
using AndroidX.AppCompat.Widget;
using Toolbar = AndroidX.AppCompat.Widget.Toolbar;
using ZenbeNia.Droid.UI;

namespace ZenbeNia.Droid.Views.Tablet.Sales
{
    public class NotesView : DialogViewBase<ISaleNoteView>, ISaleNoteView
    {
        public override int LayoutId => Resource.Layout.notes_view;
        public ITextBox Notes => _notes;
        private ExtendedTextBox _notes;
        /// <summary>
        /// Reads and writes the text box's Enabled flag, so SetupViewInterface must have run before
        /// this is used.
        /// </summary>
        public bool CanEdit { get => _notes.Enabled; set => _notes.Enabled = value; }
        public IButton Accept { get; private set; }
        IButton ISaleNoteView.Cancel => BackButton;
        public IButton Delete { get; private set; }

        public override int? FocusId => Resource.Id.noteEditText;

        public override void SetupViewInterface(View view)
        {
            _notes = View.FindViewById<ExtendedTextBox>(Resource.Id.noteEditText);

            // The menu must be inflated before the two toolbar buttons are created, because they
            // bind to its item ids.
            Toolbar.InflateMenu(Resource.Menu.generic_accept_delete_menu);

            Delete = new ToolbarMenuItemButton(Context, Toolbar, Resource.Id.cancelNote);
            Accept = new ToolbarMenuItemButton(Context, Toolbar, Resource.Id.acceptNote);
        }

        public override void OnResume()
        {
            base.OnResume();

            // An editable note gets focus. A read-only note has its selection moved to the start,
            // loses focus and has the keyboard hidden.
            if (CanEdit)
                _notes.RequestFocus();
            else
            {
                _notes.SetSelection(0, 0);
                _notes.ClearFocus();
                _notes.HideKeyboard();
            }
        }
    }
}
