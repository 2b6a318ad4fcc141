/*
 * Displays one Table as either a table button or a wall, chosen from the table's type, and shows
 * the people marker when the table's total amount is above zero. The constructor and UpdateTable
 * bind a Table and refresh the name, visual and marker; SetType and SetName write into the bound
 * Table and refresh the view. Button clicks become a Clicked event only for real tables.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace ZenbeNia
{
  public partial class TableItem : UserControl
  {
    /// <summary>
    /// Defaults to false; nothing in this class reads it.
    /// </summary>
    public static DependencyProperty CanEditProperty = DependencyProperty.Register("CanEdit", typeof(bool), typeof(TableItem), new PropertyMetadata(false));

    public TableItem(Table table)
    {
      InitializeComponent();

      this.Table = table;
      nameText.Text = table.Name;

      UpdateType();

      _pthPeople.Visibility = VisualHelpers.BoolToVisible(table.TotalAmount > 0);
    }

    /// <summary>
    /// Rebinding lets the control show another Table without being recreated.
    /// </summary>
    public void UpdateTable(Table t)
    {
      this.Table = t;
      nameText.Text = t.Name;

      UpdateType();

      _pthPeople.Visibility = VisualHelpers.BoolToVisible(t.TotalAmount > 0);
    }

    /// <summary>
    /// All three visuals are hidden first so that only the one for the current type shows. Circle
    /// tables set the button Tag to "round"; every other non-wall type, Empty included, shows the
    /// plain button with an empty Tag.
    /// </summary>
    void UpdateType()
    {
      btnTable.Visibility = System.Windows.Visibility.Collapsed;
      HorizontalWall.Visibility = System.Windows.Visibility.Collapsed;
      VerticalWall.Visibility = System.Windows.Visibility.Collapsed;

      switch (Table.Type)
      {
        case Table.TableType.Circle:
          btnTable.Visibility = System.Windows.Visibility.Visible;
          btnTable.Tag = "round";
          break;
        
        case Table.TableType.HorizontalWall:
          HorizontalWall.Visibility = System.Windows.Visibility.Visible;
          break;

        case Table.TableType.VerticalWall:
          VerticalWall.Visibility = System.Windows.Visibility.Visible;
          break;

        default:
          btnTable.Visibility = System.Windows.Visibility.Visible;
          btnTable.Tag = "";
          break;
      }
    }

    /// <summary>
    /// Changes the bound Table itself, so the new type is seen by anything else holding that Table.
    /// </summary>
    public void SetType(Table.TableType type)
    {
      Table.Type = type;
      UpdateType();
    }

    public Table Table { get; private set; }

    public bool CanEdit
    {
      get { return (bool)GetValue(CanEditProperty); }
      set { SetValue(CanEditProperty, value); }
    }

    public event EventHandler Clicked;
    void OnClicked()
    {
      // Walls and empty cells never raise Clicked.
      if (Clicked == null || Table.Type == Table.TableType.HorizontalWall || Table.Type == Table.TableType.VerticalWall || Table.Type == Table.TableType.Empty)
        return;

      // Focus moves to this item after the handlers have run.
      Clicked(this, new EventArgs());
      Focus();
    }
    /// <summary>
    /// Updates both the label and the bound Table's name.
    /// </summary>
    public void SetName(string newName)
    {
      nameText.Text = newName;
      Table.Name = newName;
    }

    private void btnTable_Click(object sender, RoutedEventArgs e)
    {
      OnClicked();
    }
  }
}
