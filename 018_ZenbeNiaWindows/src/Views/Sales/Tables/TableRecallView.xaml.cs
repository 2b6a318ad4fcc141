/*
 * Code-behind for a table layout screen. Callers create TableButton controls on demand, either on
 * RootCanvas or stacked in TempTableContainer, and remove them again with ClearTables or
 * ClearTempTables. The canvas's actual size is reported through Width and Height, and each resize
 * raises SizeChangedEvent, so callers can lay out buttons again after the canvas changes. The
 * remaining members hand out the back, paging, overview, mode-message and temp-table controls.
 */
#nullable disable

using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.View.Sales.Tables;
using ZenbeNia.Windows.Controls;
using System;
using System.Windows;
using System.Windows.Controls;

namespace ZenbeNia.Windows.Views.Sales.Tables
{
    /// <summary>
    /// Interaction logic for TableRecallView.xaml
    /// </summary>
    public partial class TableRecallView : View, ITableRecallView
    {
        public event EventHandler SizeChangedEvent;

        public TableRecallView()
        {
            InitializeComponent();
            // Fires on every RootCanvas resize, including the first layout pass when ActualWidth
            // and ActualHeight first become non-zero.
            this.RootCanvas.SizeChanged += (s, e) => SizeChangedEvent?.Invoke(this, new EventArgs());
        }

        public IButton Back => btnCancel;

        public IButton AddTempTable => btnNewTempTable;

        public bool TempTablesVisible
        {
            get => this.TempTableContainer.GetVisibility();
            set => this.TempTableContainer.SetVisibility(value);
        }

        /// <summary>
        /// The cast truncates the fractional size, so 1023.6 becomes 1023, and the value is 0
        /// before layout.
        /// </summary>
        int ITableRecallView.Width => (int)RootCanvas.ActualWidth;

        int ITableRecallView.Height => (int)RootCanvas.ActualHeight;

        public ITableButton CreateTableButton()
        {
            var tbBtn = new TableButton();
            // Placed on the canvas without Left or Top set, so it renders at the canvas origin
            // unless positioned.
            this.RootCanvas.Children.Add(tbBtn);
            return tbBtn;
        }

        public ITableButton CreateTempTableButton()
        {
            // Fixed height and minimum width with a 4-unit margin give the temporary table buttons
            // a uniform size in their container.
            var tbBtn = new TableButton()
            {
                MinWidth = 100,
                Height = 100,
                Margin = new Thickness(4, 4, 4, 4)
            };

            this.TempTableContainer.Children.Add(tbBtn);
            return tbBtn;
        }

        public ITextBlock ModeMessage => ModeMessageTextBlock;

        public IButton CancelMode => CancelModeButton;

        public IButton PageLeft => btnPageLeft;

        public IButton PageRight => btnPageRight;
        public IButton Overview => btnOverview;

        public void ClearTempTables()
        {
            this.TempTableContainer.Children.Clear();
        }

        public void ClearTables()
        {
            // Clears every child of RootCanvas, so any element placed there, not only buttons from
            // CreateTableButton, is removed.
            RootCanvas.Children.Clear();
        }
    }
}
