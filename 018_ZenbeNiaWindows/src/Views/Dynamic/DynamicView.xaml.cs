using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.View.Dynamic;
using System.Windows.Controls;

namespace ZenbeNia.Windows.Views.Dynamic;

public partial class DynamicView : DialogView, IDynamicView
{
	public DynamicView()
	{
		InitializeComponent();
	}

    /// <summary>
    /// The getter truncates the double toward zero (300.9 becomes 300).
    /// </summary>
    int? IDynamicView.MaxHeight
    {
		get { return (int?)DialogContainer.MaxHeight; }
		set
		{
			// A null value throws InvalidOperationException, so callers must assign a number.
			DialogContainer.MaxHeight = value.Value;
		}
    }

    protected override bool FocusFirstTextBox => false;

    public IButton Accept
    {
        get { return btnAccept; }
    }

    public IButton Cancel
    {
        get { return btnCancel; }
    }

	public IButton AddButton()
	{
		return dcControls.AddButton();
	}

    public IComboBox AddComboBox()
    {
		return dcControls.AddComboBox();
	}

	public ITextBlock AddTextBlock()
	{
        return dcControls.AddTextBlock();
	}

	public ITextBox AddTextBox()
	{
		return dcControls.AddTextBox();
	}

	public ICheckBox AddCheckBox()
    {
        return dcControls.AddCheckBox();
    }

    /// <summary>
    /// SetupView runs on the UI thread; layout and rendering wait until the block is disposed, so
    /// the added controls are laid out once.
    /// </summary>
    public System.IDisposable BeingUpdates() => Dispatcher.DisableProcessing();
}
