/*
 * Keeps one SaleItemControl for each SaleItem, stored in a list that mirrors ItemsPanel's children
 * and matched against its model with ==. SetSale rebuilds both collections. AddItem updates an
 * existing control instead of adding a second one. RemoveItem takes the control out of the list at
 * once but out of the panel only in Close's callback. Touch handlers on svScroller turn a
 * horizontal swipe over an item into a delete gesture, tracked in three fields and reset by
 * CancelSwipe.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.Model;

namespace ZenbeNia.Windows.Controls.SaleItems
{
  /// <summary>
  /// Interaction logic for SaleItemsContainer.xaml
  /// </summary>
  public partial class SaleItemsContainer : Grid
  {
    private readonly List<SaleItemControl> _items = new List<SaleItemControl>();

    public SaleItemsContainer()
      : base()
    {
      InitializeComponent();
    }

    public bool Editable { get; set; }

    /// <summary>
    /// The setter pushes the new array to every current control, and AddItem passes it to each
    /// control created later.
    /// </summary>
    public SaleItemContextMenuItem[] ItemContextMenu
    {
      get => _itemContextMenu;
      set
      {
        _itemContextMenu = value;
        foreach (var item in _items)
          item.ContextMenuItems = _itemContextMenu;
      }
    }
    
    private SaleItemContextMenuItem[] _itemContextMenu;

    public void SetSale(Sale sale)
    {
      // Both collections are cleared together so list positions keep matching panel children, and
      // every item of the sale is added with quickLoad set.
      _items.Clear();
      ItemsPanel.Children.Clear();
      foreach (var item in sale.Items)
        AddItem(item, true);
    }

    public void ScrollToSaleItem(int index)
    {
      // Indices follow insertion order, and an index past the end does nothing.
      if (_items.Count > index)
        _items[index].BringIntoView();
    }

    public void AddItem(SaleItem item, bool quickLoad = false)
    {
      // An item already shown only has its control refreshed, so adding it twice never duplicates
      // a row.
      var existing = _items.FirstOrDefault(i => i.Model == item);
      if (existing != null)
      {
        existing.Update();
        return;
      }
      
      var control = new SaleItemControl(item, this, quickLoad, ItemContextMenu);
      _items.Add(control);
      ItemsPanel.Children.Add(control);
    }

    public void RemoveItem(SaleItem item)
    {
      var control = ControlFor(item);
      if (control == null)
        return;
      // Once dropped from the list, ControlFor no longer finds the control, but it stays in the
      // panel until Close invokes the callback.
      _items.Remove(control);
      control.Close(() => ItemsPanel.Children.Remove(control));
    }

    private SaleItemControl ControlFor(SaleItem item)
      => _items.FirstOrDefault(i => i.Model == item);

    public void ItemUpdated(SaleItem item)
    {
      ControlFor(item)?.Update();
    }

    public void ContractAll()
    {
      foreach (var item in _items)
        item.Contract();
    }

    internal void ItemCombined(SaleItem item)
    {
      ControlFor(item)?.Combined();
    }

    #region Drag to remove

    /// <summary>
    /// _startDragPosition being non-null means a swipe has begun on _dragControl, and CancelSwipe
    /// clears both.
    /// </summary>
    TouchPoint _startTouchDown;
    TouchPoint _startDragPosition;
    SaleItemControl _dragControl;

    private void ExtendedScrollViewer_PreviewTouchDown(object sender, TouchEventArgs e)
    {
      _startTouchDown = e.GetTouchPoint( svScroller );
    }

    private void ExtendedScrollViewer_PreviewTouchMove(object sender, TouchEventArgs e)
    {
      if ( svScroller == null || _startTouchDown == null )
        return;

      var tp = e.GetTouchPoint( svScroller );
      if ( tp == null )
        return;

      var diff = System.Windows.Point.Subtract(tp.Position, _startTouchDown.Position);
      var hit = VisualTreeHelper.HitTest(svScroller, tp.Position);
      // A move that is off every sale item, or made while the container is not Editable, cancels
      // any swipe in progress.
      if (hit?.VisualHit is not {} hitElement)
        CancelSwipe();
      else
      {
        var control = hitElement.GetParentOfType<SaleItemControl>();
        if ( control == null || !Editable )
          CancelSwipe();
        else
        {
          var absX = diff.X < 0 ? -diff.X : diff.X;
          var absY = diff.Y < 0 ? -diff.Y : diff.Y;

          // A swipe starts only once per gesture. For example, a move of (15, 4) from touch-down
          // starts one, while (15, 12) or (8, 2) does not. After it starts, vertical drift is no
          // longer checked.
          if ( _startDragPosition == null && absX > 10 && absY < 10 )
          {
            _startDragPosition = tp;
            _dragControl = control;
            _dragControl.StartDelete();
            // Capturing the touch keeps later move and up events coming to the scroller.
            svScroller.CaptureTouch( e.TouchDevice );
          }

          // SetDelete receives the X where the swipe began and the current X.
          if ( _startDragPosition != null && _dragControl != null )
            _dragControl.SetDelete( _startDragPosition.Position.X, tp.Position.X );
        }
      }
    }

    private void ExtendedScrollViewer_PreviewTouchUp(object sender, TouchEventArgs e)
    {
      CancelSwipe();
    }     

    private void CancelSwipe()
    {
      _dragControl?.CancelDelete();
      _startDragPosition = null;
      _dragControl = null;
    }

    #endregion
  }
}
