/*
 * Runs one inline dialog for both editing an existing table control and creating a new Table. Each
 * ShowDialog overload fills the inputs, hands control to VisualHelpers.ShowDialog with _result,
 * and reads the inputs back only when _result ends up true. The type combo's selected index is
 * cast straight to Table.TableType, so the combo items must follow the enum's order. A colour is
 * stored only for the Table and Seat types when it differs from the default; otherwise it is
 * cleared to null.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace ZenbeNia
{
    public partial class TableItemEditor
    {
        public TableItemEditor()
        {
            InitializeComponent();
            // Makes the default table colour one of the picker's choices.
            ColorPicker.AddColor(TableControl.DefaultColor);
        }

        /// <summary>
        /// Null while the dialog is open; true for OK, false for cancel.
        /// </summary>
        private bool? _result;

        internal bool ShowDialog(TableControl table)
        {
            _result = null;

            TableNameInput.Text = table.Table.Name;
            cbObjectType.SelectedIndex = (int)(table.Table.Type);
            CancelButton.Content = "Edit Table";
            OkButton.Content = "Save";
            ColorPicker.CurrentColor = table.Color;
            UpdateColorPicker();
            Visibility = Visibility.Visible;

            // The dialog gets focus first and then the name box, with its text selected, so typing
            // replaces the current name.
            TouchKeyboard.Focus(this);
            TouchKeyboard.Focus(TableNameInput);
            TableNameInput.SelectAll();

            VisualHelpers.ShowDialog(this, TableNameInput, ref _result);

            if (!_result.Value)
                return false;

            table.SetName(TableNameInput.Text);
            table.SetType((Table.TableType)cbObjectType.SelectedIndex);
            // Choosing the default colour stores null, so the table falls back to the default
            // instead of keeping an explicit copy of it.
            if ((table.Table.Type == Table.TableType.Table || table.Table.Type == Table.TableType.Seat) && ColorPicker.CurrentColor.Color != TableControl.DefaultColor)
            {
                table.SetColor(ColorPicker.CurrentColor);
            }
            else
            {
                table.SetColor(null);
            }
            return true;
        }

        internal Table ShowDialog()
        {
            _result = null;

            TableNameInput.Text = string.Empty;
            cbObjectType.SelectedIndex = 0;
            CancelButton.Content = "Add Table";
            OkButton.Content = "Add";
            ColorPicker.CurrentColor = new SolidColorBrush(TableControl.DefaultColor);
            UpdateColorPicker();

            VisualHelpers.ShowDialog(this, TableNameInput, ref _result);

            if (!_result.Value)
                return null;

            var t = new Table();
            t.Name = TableNameInput.Text;
            t.Type = ((Table.TableType)cbObjectType.SelectedIndex);
            // A new table always starts at (10, 10) with a 200 by 200 size.
            t.X = 10;
            t.Y = 10;
            t.Width = 200;
            t.Height = 200;
            if ((t.Type == Table.TableType.Table || t.Type == Table.TableType.Seat) && ColorPicker.CurrentColor.Color != TableControl.DefaultColor)
            {
                t.Color = ColorPicker.CurrentColor.BrushToInt();
            }
            else
            {
                t.Color = null;
            }
            return t;
        }

        /// <summary>
        /// Closes the dialog from outside as if cancelled.
        /// </summary>
        public void Cancel()
        {
            _result = false;
        }

        private void TableNameInput_EnterPressed(object sender, System.EventArgs e)
        {
            // Enter in the name box goes through the same empty-name check as the OK button.
            OkButton_Click(sender, null);
        }

        private void OkButton_Click(object sender, RoutedEventArgs e)
        {
            // An empty name shows a message and leaves _result unset, so the dialog stays open.
            if (string.IsNullOrEmpty(TableNameInput.Text))
            {
                MessageBox2.Show("Table must have a name.");
                return;
            }
            _result = true;
        }

        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            _result = false;
        }

        private void CbObjectType_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            UpdateColorPicker();
        }

        private void UpdateColorPicker()
        {
            // Guards calls made before the named ColorPicker field is assigned.
            if (ColorPicker == null) return;
            // The picker shows only for combo indices 0 and 1, the same choices for which a colour
            // is saved.
            ColorPicker.Visibility = VisualHelpers.BoolToVisible(cbObjectType.SelectedIndex == 0 || cbObjectType.SelectedIndex == 1);
        }
    }
}
