/*
 * Reports each ToggleButton passed over during a mouse drag across the grid. Mouse-down sets a
 * flag and captures the mouse. Each move while the flag is set raises TrySelect, and mouse-up
 * clears the flag and releases capture.
 */
using System;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows;
using System.Windows.Input;

namespace ZenbeNia.Windows.Controls.ProductSelector
{
  public class DraggableUniformGrid : UniformGrid
  {
    private bool _mouseDown;
    public event Action<ToggleButton> TrySelect;

    protected override void OnPreviewMouseDown(MouseButtonEventArgs e)
    {
      _mouseDown = true;
      // Capture sends the move and up events to the grid even when the pointer leaves it.
      CaptureMouse();
      e.Handled = true;
      base.OnPreviewMouseDown(e);
    }

    protected override void OnPreviewMouseMove(MouseEventArgs e)
    {
      if (!_mouseDown)
      {
        base.OnPreviewMouseMove(e);
        return;
      }

      if (InputHitTest(e.GetPosition(this)) is DependencyObject hitted)
      {
        var button = hitted.GetParentOfType<ToggleButton>();
        // This runs on every move event, so the same button can be reported many times in one
        // drag.
        if (button != null)
          TrySelect?.Invoke(button);
      }
      base.OnPreviewMouseMove(e);
    }

    protected override void OnPreviewMouseUp(MouseButtonEventArgs e)
    {
      if (!_mouseDown)
      {
        base.OnPreviewMouseUp(e);
        return;
      }

      _mouseDown = false;
      ReleaseMouseCapture();
      e.Handled = true;
      base.OnPreviewMouseUp(e);
    }
  }
}
