/*
 * Dialog whose tabs are created at runtime. AddTab and AddListViewTab each build a header through
 * BuildTabItem, give the tab its content, append it to tcRoot so tabs show in call order, and
 * return a small wrapper that is the caller's handle to that tab. A form tab nests its own
 * DynamicControls panel inside a scroll viewer and container, and its DynamicTab wrapper forwards
 * each add call to that panel only.
 */
using ZenbeNia.Windows.Controls;
using ZenbeNia.Windows.Controls.Dialog;
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.View.Dynamic;
using System.Windows.Controls;
using ButtonIcon = ZenbeNia.Public.AppLogic.Controls.ButtonIcon;

namespace ZenbeNia.Windows.Views.Dynamic;

public partial class DynamicTabbedView : DialogView, IDynamicTabbedView
{
	public DynamicTabbedView()
	{
		InitializeComponent();
	}

	public IButton Accept
	{
		get { return btnAccept; }
	}

	public IButton Cancel
	{
		get { return btnCancel; }
	}

	public IButton Sort => btnSort;

	/// <summary>
	/// Returning false opts this dialog out of the base view's step of focusing the first text box.
	/// </summary>
	protected override bool FocusFirstTextBox
	{
		get
		{
            return false;
		}
	}

    public IDynamicListViewTab AddListViewTab(string label, ButtonIcon icon)
    {
        ExtendedTabItem newTab = BuildTabItem(label, icon);

        ExtendedListView listView = new();
        newTab.Content = listView;
		tcRoot.Items.Add(newTab);
        return new DynamicListViewTab { Tab = newTab, ListView = listView };
    }

    public IDynamicTab AddTab(string label, ButtonIcon icon)
	{
        ExtendedTabItem newTab = BuildTabItem(label, icon);
        DynamicControls controls = new();

        DialogBoxScrollContainer container = new ();
        // Auto shows the vertical scroll bar only when the stacked controls are taller than the
        // tab.
        DialogBoxScrollViewer scrollViewer = new()
        {
			VerticalScrollBarVisibility = ScrollBarVisibility.Auto
        };
        container.Child = scrollViewer;
        scrollViewer.Content = controls ;
        newTab.Content = container;
        tcRoot.Items.Add(newTab);
        return new DynamicTab(newTab, controls);
    }

    /// <summary>
    /// The ButtonIcon is turned into the tab's Icon through ConvertToIcon, and the label is used
    /// unchanged as the header.
    /// </summary>
    private ExtendedTabItem BuildTabItem(string label, ButtonIcon icon)
    {
        return new ExtendedTabItem
        {
            Header = label,
            Icon = icon.ConvertToIcon()
        };
    }

	private class DynamicListViewTab : IDynamicListViewTab
	{
        public ITab Tab { get; set; }
        public IListView ListView { get; set; }
    }

    /// <summary>
    /// Unlike DynamicView, this wrapper offers no button or check box adds, though DynamicControls
    /// has them.
    /// </summary>
    private class DynamicTab : IDynamicTab
	{
		ExtendedTabItem _tabItem;
		readonly DynamicControls _controls;

        public DynamicTab(ExtendedTabItem tabItem, DynamicControls controls)
        {
            _tabItem = tabItem;
            _controls = controls;
        }

        public ITab Tab => _tabItem;

        public IComboBox AddComboBox()
        {
            return _controls.AddComboBox();
        }

        public ILabelTextBlock AddLabelTextBlock()
        {
            return _controls.AddLabelTextBlock();
        }

        public ITextBox AddMultiLineTextBox()
        {
            return _controls.AddMultiLineTextBox();
        }

        public ITextBlock AddTextBlock()
        {
            return _controls.AddTextBlock();
        }

        public ITextBox AddTextBox()
        {
            return _controls.AddTextBox();
        }

        public ITextBox AddTextBox(string label, string hint)
        {
            return _controls.AddTextBox(label, hint);
        }
    }
}
