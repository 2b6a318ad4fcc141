/*
 * Lets the user pick several objects from Items in a multi-choice AlertDialog opened by tapping
 * the card. The chosen objects are stored in SelectedItems, whose setter also writes a summary
 * into the second label and raises SelectedItemsChanged. NoSelectionValid decides whether
 * confirming with nothing checked is accepted.
 */
using Android.Content;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.App;
using ZenbeNia.Droid.UI;
using ZenbeNia.Droid.Views.Framework;
using ZenbeNia.Public.AppLogic;
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.Platform;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ZenbeNia.Droid.Views.Crud
{
    public class CrudMultiComboBox : CrudControl, IMultiComboBox
    {
        TextView _crudLabel;
        TextView _crudLabel2;

        /// <summary>
        /// Working copy of one dialog row: checkbox changes are recorded here and copied to
        /// SelectedItems only when Ok is pressed.
        /// </summary>
        class ListItem
        {
            public string label;
            public object item;
            public bool selected;
        }

        public CrudMultiComboBox(Context context) : base(context)
        {
        }

        public object[] Items { get; set; }

        object[] _selectedItems;
        public object[] SelectedItems
        {
            get => _selectedItems;
            set
            {
                _selectedItems = value;

                // The summary uses each item's ToString: [A, B] gives "A, B", [A] gives "A", and
                // null or empty gives "None". The event fires on every assignment, even when the
                // items are the same.
                if(_selectedItems != null && _selectedItems.Length > 1)
                {
                    _crudLabel2.Text = string.Join(", ",_selectedItems);
                }
                else if(_selectedItems != null && _selectedItems.Length == 1)
                {
                    _crudLabel2.Text = _selectedItems[0].ToString();
                }
                else
                {
                    _crudLabel2.Text = "None";
                }

                SelectedItemsChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public event EventHandler SelectedItemsChanged;
        public string Text { get => _crudLabel.Text; set => _crudLabel.Text = value; }
        public bool Visible { get => this.GetVisibility(); set => this.SetVisibility(value); }
        public bool NoSelectionValid { get; set; }

        protected override int LayoutId => Resource.Layout.crud_multi_combo_layout;

        protected override void OnCreate(View view)
        {
            _crudLabel = view.FindViewById<TextView>(Resource.Id.crud_text_label);
            _crudLabel2 = view.FindViewById<TextView>(Resource.Id.crud_text_label2);

            CardView.Click += CrudMultiComboBox_Click;
        }

        void CrudMultiComboBox_Click(object sender, EventArgs e)
        {
            var dialogItems = new List<ListItem>();
            var items = Items ?? Array.Empty<object>();

            for(int i = 0; i < items.Length; i++)
            {
                var item = items[i];

                // A row starts checked when SelectedItems holds an item equal to it by
                // object.Equals; a null SelectedItems leaves every row unchecked.
                dialogItems.Add(new ListItem()
                {
                    label = item.ToString(),
                    item = item,
                    selected = SelectedItems?.Any(i => object.Equals(i, item)) ?? false
                });
            }


            // The dialog is built on ViewBase.Current rather than on this view's Context.
            var builder = new AlertDialog.Builder(ViewBase.Current);
            builder.SetTitle(Text);
            builder.SetCancelable(true);

            builder.SetMultiChoiceItems(dialogItems.Select(i => i.label).ToArray(),
                    dialogItems.Select(i => i.selected).ToArray(),
                    (s, d) =>
                    {
                        // d.Which is the row index; it lines up with dialogItems because the label
                        // and checked arrays were built from that list in the same order.
                        dialogItems[d.Which].selected = d.IsChecked;
                    });

            // Cancel leaves the checkbox changes unapplied, so SelectedItems stays as it was.
            builder.SetNegativeButton("Cancel", (s, f) => { });

            builder.SetPositiveButton("Ok", (s, r) =>
            {
                if(!NoSelectionValid)
                {
                    // With nothing checked and NoSelectionValid false, an error message is shown
                    // and SelectedItems is not changed.
                    if(dialogItems.All(i => !i.selected))
                    {
                        IoC.Resolve<IMessageBox>().ShowMessage("Error","Please select an item");
                        return;
                    }
                }

                // Example: Items [A, B, C], with B preselected and C checked in the dialog, gives
                // SelectedItems [B, C] and the label "B, C".
                SelectedItems = dialogItems.Where(i => i.selected).Select(i => i.item).ToArray();
            });

            builder.Show();
        }
    }
}
