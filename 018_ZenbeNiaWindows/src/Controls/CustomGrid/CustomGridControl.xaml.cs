using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.Model;
using ZenbeNia.Public.Model.ProductGrid;

namespace ZenbeNia.Windows.Controls.CustomGrid;

/// <summary>
/// The business's own button layout: one page of placed buttons per group, and a column or row of
/// group buttons (placed where the layout says) to switch pages. A layout of one group shows no
/// group buttons.
/// </summary>
public partial class CustomGridControl : UserControl
{
    public CustomGridControl()
    {
        InitializeComponent();
    }

    public event Action<Product> Clicked;

    private IEnumerable<CustomGridButton> Buttons => ButtonsGrid.Children.OfType<Grid>().SelectMany(g => g.Children.OfType<CustomGridButton>());

    public void Load(CustomGridData data, ProductButtonContextMenuItem[] contextMenuItems)
    {
        ButtonsGrid.Children.Clear();
        GroupsGrid.Children.Clear();

        foreach (var groupData in data.Items ?? Array.Empty<CustomGridGroupData>())
        {
            var page = new Grid { Visibility = Visibility.Collapsed };
            for (var i = 0; i < groupData.Rows; i++)
                page.RowDefinitions.Add(new RowDefinition());
            for (var i = 0; i < groupData.Columns; i++)
                page.ColumnDefinitions.Add(new ColumnDefinition());

            foreach (var buttonData in groupData.Items ?? Array.Empty<CustomGridButtonData>())
            {
                var button = new CustomGridButton { ContextMenuItems = contextMenuItems };
                button.Clicked += p => Clicked?.Invoke(p);
                page.Children.Add(button);
                // After adding, so the row and column it sets land on this page.
                button.Refresh(buttonData);
            }

            var groupButton = new CustomGridGroupButton { ButtonGrid = page };
            groupButton.Refresh(groupData);
            groupButton.Click += (s, e) => SelectGroup(groupButton);

            ButtonsGrid.Children.Add(page);
            GroupsGrid.Children.Add(groupButton);
        }

        if (GroupsGrid.Children.Count > 0)
            SelectGroup((CustomGridGroupButton)GroupsGrid.Children[0]);

        var vertical = data.GroupLocation == CustomGridGroupLocations.Right || data.GroupLocation == CustomGridGroupLocations.Left;
        DockPanel.SetDock(GroupsGrid, data.GroupLocation switch
        {
            CustomGridGroupLocations.Left => Dock.Left,
            CustomGridGroupLocations.Top => Dock.Top,
            CustomGridGroupLocations.Bottom => Dock.Bottom,
            _ => Dock.Right,
        });
        GroupsGrid.Columns = vertical ? 1 : GroupsGrid.Children.Count;
        GroupsGrid.Rows = vertical ? GroupsGrid.Children.Count : 1;
        GroupsGrid.SetVisibility(GroupsGrid.Children.Count > 1);
    }

    private void SelectGroup(CustomGridGroupButton group)
    {
        foreach (CustomGridGroupButton button in GroupsGrid.Children)
        {
            button.IsChecked = button == group;
            button.ButtonGrid.SetVisibility(button == group);
        }
    }

    /// <summary>
    /// Products may have changed (name, picture): each button reads its product again.
    /// </summary>
    public void RefreshButtons()
    {
        foreach (var button in Buttons)
            button.Update();
    }

    public void UpdateButtonsTotal(Dictionary<int, decimal> totals)
    {
        foreach (var button in Buttons)
            button.UpdateTotals(totals);
    }
}
