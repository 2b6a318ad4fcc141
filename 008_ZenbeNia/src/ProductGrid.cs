/*
 * Lays out product buttons in a grid of equal single cells. The constructor creates one button per
 * product, picking the button class from the local button-style setting, adds each to the grid's
 * children and then calls LayoutChildren. LayoutChildren first presizes the row and column
 * definitions from the child count. It then orders the children by sort order and name, puts each
 * into the first free cell scanning across and then down, and trims unused definitions. The
 * ordered list it keeps is what GetChildren and IndexOf report.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using ZenbeNia.Controls.SalesScreen.ProductSelector;
using ZenbeNia.Legacy.BusinessLogic.Settings;

namespace ZenbeNia {
    public class ProductGrid : Grid {
        /// <summary>
        /// Cell rectangle of one placed button: its top-left cell plus its row and column spans.
        /// </summary>
        struct Data {
            public int Col;
            public int ColSpan;
            public int Row;
            public int RowSpan;

            /// <summary>
            /// Half-open overlap test on both axes, so rectangles that only touch do not intersect:
            /// Col 0 span 1 against Col 1 span 1 gives 1 &lt; 0 + 1, which is false.
            /// </summary>
            public Boolean IntersectsWith( Data rect ) {
                return rect.Col < Col + ColSpan && Col < rect.Col + rect.ColSpan && rect.Row < Row + RowSpan && Row < rect.Row + rect.RowSpan;
            }
        }

        /// <summary>
        /// LoadChildren sorts these itself; because OrderBy is stable, their incoming order only
        /// matters among products with equal sort order and name.
        /// </summary>
        private List<Product> _sortedItems;

        /// <summary>
        /// Children in layout order, set by LayoutChildren; null until it has run, as after the
        /// parameterless constructor.
        /// </summary>
        private List<ProductButtonBase> _orderedControls;

        public ProductGrid() {}
        public ProductGrid( List<Product> sortedItems ) {
            Visibility = Visibility.Hidden;
            this._sortedItems = sortedItems;
            LoadChildren();
        }

        private void LoadChildren() {
            
            var sortedChildren = 
                _sortedItems
                .OrderBy( c => c.SortOrder )
                .ThenBy( c => c.Name );

            // create buttons
            foreach( var data in sortedChildren ) {
                ProductButtonBase button;

                // Any style other than Legacy gets ProductButton.
                if( LocalSettings.Values.ProductGridButtonStyle != ProductGridButtonStyle.Legacy ) {
                    button = new ProductButton(data);
                }
                else {
                    button = new ProductButtonLegacy(data);
                }
                
                button.Margin = new Thickness( 2 );

                // add buttons
                Children.Add( button );
            }

            // calculate rows
            LayoutChildren();
        }

        public virtual List<ProductButtonBase> GetChildren() {
            return _orderedControls;
        }

        /// <summary>
        /// The button's place in the layout order, or -1.
        /// </summary>
        public int IndexOf( ProductButtonBase button ) {
            // Yields -1 both before any layout, when the list is null, and when the button is not
            // in the list.
            return GetChildren()?.IndexOf( button ) ?? -1;
        }

        internal void LayoutChildren() {
            CalculateRows();

            List<Data> columnData = new List<Data>();

            // Cast needs every child to be a ProductButtonBase; the ordering matches LoadChildren,
            // so placement follows sort order and then name.
            List<ProductButtonBase> Controls = this
                .Children
                .Cast<ProductButtonBase>()
                .OrderBy( c => c.Product.SortOrder )
                .ThenBy( c => c.Product.Name )
                .ToList();

            this._orderedControls = Controls;

            // Return before Max below, which throws on an empty sequence.
            if( _orderedControls.Count == 0 )
                return;

            foreach( var control in _orderedControls ) {
                Data dat = GetData( columnData );
                columnData.Add( dat );

                // Rows grow here when the presized count is too small: ten buttons get 4 rows by 2
                // columns and need a fifth row.
                while( ColumnDefinitions.Count < dat.Col + dat.ColSpan ) {
                    ColumnDefinitions.Add( new ColumnDefinition() );
                }

                while( RowDefinitions.Count < dat.Row + dat.RowSpan ) {
                    RowDefinitions.Add( new RowDefinition() );
                }

                Grid.SetColumn( control, dat.Col );
                Grid.SetRow( control, dat.Row );
                Grid.SetRowSpan( control, dat.RowSpan );
                Grid.SetColumnSpan( control, dat.ColSpan );
            }

            int maxColSize = columnData.Max( c => c.Col + c.ColSpan );
            
            int maxRows = columnData.Max( c => c.Row + c.RowSpan );

            // Trims definitions beyond the last used row or column; cells are addressed by index,
            // so dropping from the front still leaves every used index covered.
            while( RowDefinitions.Count > maxRows ) {
                RowDefinitions.RemoveAt( 0 );
            }
            
            while( ColumnDefinitions.Count > maxColSize ) {
                ColumnDefinitions.RemoveAt( 0 );
            }
        }

        /// <summary>
        /// Returns the first free 1x1 cell, scanning each row across the current columns before
        /// moving down. Each step rechecks every placed rectangle, so placing n buttons takes on
        /// the order of n squared checks.
        /// </summary>
        private Data GetData( List<Data> columnData ) {
            // With no columns this is -1, so every step wraps to column 0 of the next row, giving
            // a single column.
            int maxCol = ColumnDefinitions.Count - 1;
            
            int rs = 1;
            int cs = 1;
            
            rs = 1;
            cs = 1;
            
            int row = 0;
            int col = 0;

            var data = new Data {
                Col = col,
                Row = row,
                RowSpan = rs,
                ColSpan = cs
            };

            // get new slot
            while( columnData.Any( d => d.IntersectsWith( data ) ) ) {
                col++;

                if( col > maxCol ) {
                    col = 0;
                    row++;
                }

                data = new Data {
                    Col = col,
                    Row = row,
                    RowSpan = rs,
                    ColSpan = cs
                };
            }

            return data;
        }

        /// <summary>
        /// Presizes the grid: rows = floor(sqrt(n) * 1.3) and columns = n / rows in integer
        /// division. For n = 10 that gives 4 rows and 2 columns; for n = 3 it gives 2 rows and 1
        /// column. LayoutChildren adds rows when these are too few.
        /// </summary>
        void CalculateRows() {
            int max = 0;

            foreach( var control in this.Children.Cast<ProductButtonBase>() ) {
                max++;
            }

            var rows = (int)( Math.Sqrt( max ) * 1.3 );

            // Zero rows occurs only with no children; returning here avoids dividing by zero.
            if( rows == 0 )
                return;

            var cols = max / rows;

            while( RowDefinitions.Count > rows ) {
                RowDefinitions.RemoveAt( 0 );
            }
            
            while( RowDefinitions.Count < rows ) {
                RowDefinitions.Add( new RowDefinition() );
            }
            
            while( ColumnDefinitions.Count > cols ) {
                ColumnDefinitions.RemoveAt( 0 );
            }

            while( ColumnDefinitions.Count < cols ) {
                ColumnDefinitions.Add( new ColumnDefinition() );
            }
        }
    }
}
