/*
 * Exposes the kiosk input dialog's title, close button, accept button and text box to application
 * logic through its view interface.
 */
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.View.Kiosk;

namespace ZenbeNia.Windows.Views.Kiosk;

/// <summary>
///     KioskInputView.xaml 的交互逻辑
/// </summary>
public partial class KioskInputView : DialogView, IKioskInputView
{
	public KioskInputView()
	{
		InitializeComponent();
		TitleLabel = txtTitle;
	}

	public IButton Cancel => btnClose;

	public IButton Accept => btnAccept;
	public ITextBox Input => txtInput;
}
