/*
 * Dialog for naming a table and choosing its type, used to edit an existing TableItem or to create
 * a new Table. Each ShowDialog first clears _result and fills the inputs, then passes _result by
 * reference to VisualHelpers.ShowDialog and reads it afterwards. OK or Enter stores true only when
 * the name is not empty. The cancel button and Cancel store false.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using ZenbeNia.Api;

namespace ZenbeNia
{
	/// <summary>
	/// Interaction logic for TableRename.xaml
	/// </summary>
	public partial class TableRename : UserControl
	{
		bool? _result;

		public TableRename()
		{
			InitializeComponent();
		}

		internal bool ShowDialog(TableItem table)
		{

			// Cleared first so that a result left over from an earlier opening does not carry
			// over.
			_result = null;
			
			TableNameInput.Text = table.Table.Name;
            // The combo box index is cast to and from Table.TableType, so the order of its items
            // must match the enum's values.
            cbObjectType.SelectedIndex = (int)table.Table.Type;
			Title.Tag = "Edit Table";
			Visibility = Visibility.Visible;

            TouchKeyboard.Focus(this);
			TouchKeyboard.Focus(TableNameInput);
			TableNameInput.SelectAll();

			VisualHelpers.ShowDialog(this, TableNameInput, ref _result);

			if (!_result.Value)
				return false;

			table.SetName(TableNameInput.Text);
            table.SetType((Table.TableType)cbObjectType.SelectedIndex);

			return true;
		}

		internal Table ShowDialog()
		{
			_result = null;

			TableNameInput.Text = string.Empty;
            cbObjectType.SelectedIndex = 0;
			Title.Tag = "Add Table";

			VisualHelpers.ShowDialog(this, TableNameInput, ref _result);

			if (!_result.Value)
				return null;

			// New tables start at (10, 10) with a size of 200 by 200.
			return new Table()
				{
					Name = TableNameInput.Text,
                    Type = (Table.TableType)cbObjectType.SelectedIndex,
					X = 10,
					Y = 10,
					Width = 200,
					Height = 200,
				};
		}

		public void Cancel()
		{
			_result = false;
		}

		private void TableNameInput_EnterPressed(object sender, EventArgs e)
		{
			OkButton_Click(sender, null);
		}

		private void OkButton_Click(object sender, RoutedEventArgs e)
		{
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
	}
}
