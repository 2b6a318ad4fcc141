/*
 * Builds a touch-friendly product button grid from a base64, deflate-compressed JSON layout and
 * reports product clicks through the Clicked event. Load decodes the payload via LoadGridData and
 * Decompress, skips rebuilding when the layout version is unchanged, and otherwise creates one
 * button container in ButtonsGrid and one group button in GroupsGrid for each group, in the same
 * order. SelectGroup shows only the checked group's container. The preview mouse handlers let a
 * press-and-drag across GroupsGrid switch groups as the pointer passes over them. UpdatePricing
 * refreshes every product button in place.
 */
#region using

using System;
using System.IO;
using System.IO.Compression;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using Microsoft.Web.WebView2.Core;
using Newtonsoft.Json;
using ZenbeNia.Legacy.BusinessLogic.Logging;

#endregion

namespace ZenbeNia.Controls.SalesScreen.ProductSelector.CustomGrid;

public partial class CustomGridControl : UserControl
{
    #region private fields

    /// <summary>
    /// Version of the last layout that was built; Load compares against it so repeated calls with
    /// the same version keep the existing buttons.
    /// </summary>
    private int? _lastVersion;
    /// <summary>
    /// Set between a preview mouse-down and mouse-up on the group area, so that mouse-move selects
    /// groups only while a press is in progress.
    /// </summary>
    private bool _childMouseDown;

    #endregion

    #region public events

    public event Action<Product>? Clicked;

    #endregion

    #region constructor

    public CustomGridControl()
    {
        InitializeComponent();
    }

    #endregion

    #region private functions

    /// <summary>
    /// Reverses the payload encoding: base64 to raw deflate bytes to a UTF-8 string. Any decoding
    /// or decompression failure returns an empty string instead of throwing.
    /// </summary>
    private static string Decompress(string base64)
    {
        // Convert base64 string to a memory stream
        try
        {
            using (var inputStream = new MemoryStream(Convert.FromBase64String(base64)))
            {
                // Create a memory stream to hold the decompressed data
                using (var outputStream = new MemoryStream())
                {
                    // Decompress the deflate compressed data
                    using (var gzipStream = new DeflateStream(inputStream,
                               CompressionMode.Decompress))
                    {
                        gzipStream.CopyTo(outputStream);

                        // Convert the decompressed data to a UTF8 encoded string
                        return Encoding.UTF8.GetString(outputStream.ToArray());
                    }
                }
            }
        }
        catch
        {
            return string.Empty;
        }
    }

    #endregion

    #region internal functions

    /// <summary>
    /// Returns true only when at least one group container exists after the call. It returns false
    /// when the custom layout setting is off or when any exception is logged.
    /// </summary>
    internal bool Load(string data)
    {
        try
        {
            if (!BusinessProfile.Settings.HasFlag(BusinessSettings.CustomGridLayout))
                return false;

            var loadedData = LoadGridData(
                data);

            // When the version matches, the existing controls are kept as they are.
            if (_lastVersion == loadedData.Version)
                return ButtonsGrid.Children.Count > 0;

            // grid data changed since the last load
            _lastVersion = loadedData.Version;

            // Both panels are cleared together so that the group buttons and their containers stay
            // paired one-to-one.
            ButtonsGrid.Children.Clear();
            GroupsGrid.Children.Clear();

            CustomGridGroupButton? firstGroupButton = null;

            foreach (var groupData in loadedData.Items ?? Array.Empty<CustomGridGroupData>())
            {
                var buttonsContainer = new Grid();

                var button = new CustomGridGroupButton();
                button.BindTo(groupData);

                // The group button holds its own container, so SelectGroup can show or hide it
                // without looking up an index.
                button.ButtonGrid = buttonsContainer;

                button.Click += (s, _) =>
                {
                    var g = (CustomGridGroupButton) s;

                    SelectGroup(g);
                };

                if (firstGroupButton is null)
                    firstGroupButton = button;

                // The row and column counts come from the group data; for example, Rows 3 and
                // Columns 4 give a 3×4 cell layout for that group's buttons.
                for (var i = 0; i < groupData.Rows; i++)
                    buttonsContainer.RowDefinitions.Add(new RowDefinition());

                for (var i = 0; i < groupData.Columns; i++)
                    buttonsContainer.ColumnDefinitions.Add(
                        new ColumnDefinition());

                foreach (var item in groupData.Items ?? Array.Empty<CustomGridButtonData>())
                {
                    var gridButton = new CustomGridButton();
                    gridButton.BindTo(item);

                    // Each product button's click is forwarded to this control's Clicked event, so
                    // subscribers need only one handler for all groups.
                    gridButton.Clicked += p =>
                    {
                        Clicked?.Invoke(p);
                    };

                    buttonsContainer.Children.Add(gridButton);
                }

                ButtonsGrid.Children.Add(buttonsContainer);
                GroupsGrid.Children.Add(button);
            }

            // Selecting the first group shows its buttons and collapses all the others; with no
            // groups, nothing is selected.
            if (firstGroupButton is not null)
                SelectGroup(firstGroupButton);

            var location = loadedData.GroupLocation;

            RootGrid.ColumnDefinitions[0].Width =
                new GridLength(1, GridUnitType.Star);

            RootGrid.ColumnDefinitions[1].Width =
                new GridLength(1, GridUnitType.Auto);

            RootGrid.RowDefinitions[0].Height =
                new GridLength(1, GridUnitType.Star);

            RootGrid.RowDefinitions[1].Height =
                new GridLength(1, GridUnitType.Auto);

            Grid.SetRow(RootGrid, 0);
            Grid.SetColumn(RootGrid, 0);

            Grid.SetRow(GroupsGrid, 0);
            Grid.SetColumn(GroupsGrid, 1);

            // Stacks the group buttons in a single column, one row each; for example, three groups
            // give Rows 3.
            GroupsGrid.Columns = 1;
            GroupsGrid.Rows = GroupsGrid.Children.Count;

            // A lone group needs no selector, so the group column is collapsed unless there are at
            // least two groups.
            GroupsGrid.Visibility = GroupsGrid.Children.Count > 1 ? Visibility.Visible : Visibility.Collapsed;
            return ButtonsGrid.Children.Count > 0;
        }
        catch (Exception ex)
        {
            Log.Crititcal("Custom grid load", ex);
            return false;
        }
    }

    private CustomGridData? LoadGridData(string data)
    {
        try
        {
            // A decoding failure inside Decompress arrives here as an empty string rather than as
            // an exception.
            return JsonConvert.DeserializeObject<CustomGridData>(
                Decompress(data));
        }
        catch (Exception ex)
        {
            Log.Crititcal("Custom grid deserialize", ex);
            // A failed deserialization yields a layout with no groups, so Load builds empty
            // panels.
            return new CustomGridData() {Items = Array.Empty<CustomGridGroupData>()};
        }
    }

    /// <summary>
    /// Each child of GroupsGrid is cast to CustomGridGroupButton, so that panel must hold nothing
    /// else.
    /// </summary>
    private void SelectGroup(CustomGridGroupButton group)
    {
        foreach (CustomGridGroupButton button in GroupsGrid.Children)
        {
            if (button == group)
                continue;

            button.IsChecked = false;
            button.ButtonGrid!.Visibility = Visibility.Collapsed;
        }

        group.IsChecked = true;
        group.ButtonGrid!.Visibility = Visibility.Visible;
    }

    private void ChildCategoryContainer_PreviewMouseDown(
        object sender,
        MouseButtonEventArgs e)
    {
        _childMouseDown = true;
        // Capturing the mouse on GroupsGrid keeps move and up events arriving while the pointer
        // drags across group buttons. Marking the event handled stops the buttons from processing
        // the press themselves.
        GroupsGrid.CaptureMouse();
        e.Handled = true;
    }

    private void ChildCategoryContainer_PreviewMouseMove(
        object sender,
        MouseEventArgs e)
    {
        if (!_childMouseDown)
            return;

        // Hit-testing in GroupsGrid coordinates finds the element under the pointer; its
        // CustomGridGroupButton ancestor, if any, becomes the selected group.
        var result = GroupsGrid.InputHitTest(e.GetPosition(GroupsGrid)) as DependencyObject;
        if (result != null)
        {
            var group = VisualHelpers.TryFindParent<CustomGridGroupButton>(result);
            if (group != null)
            {
                SelectGroup(group);
            }
        }
    }

    internal void UpdatePricing()
    {
        try
        {
            // Expects every ButtonsGrid child to be a Grid that holds only CustomGridButton items,
            // as Load builds them.
            foreach (Grid child in ButtonsGrid.Children)
            {
                foreach (CustomGridButton item in child.Children)
                {
                    item.Update();
                }
            }
        }
        catch (Exception ex)
        {
            Log.Exception("Update grid pricing error", ex);
        }
    }

    private void ChildCategoryContainer_PreviewMouseUp(
        object sender,
        MouseButtonEventArgs e)
    {
        if (!_childMouseDown)
            return;

        // The hit test runs before capture is released and uses this control's coordinates, so a
        // release outside the group buttons selects nothing.
        var result = InputHitTest(e.GetPosition(this)) as DependencyObject;

        _childMouseDown = false;
        GroupsGrid.ReleaseMouseCapture();
        e.Handled = true;

        if (result != null)
        {
            var child = VisualHelpers.TryFindParent<CustomGridGroupButton>(result);
            if (child != null)
            {
                SelectGroup(child);
            }
        }
    }

    #endregion
}
