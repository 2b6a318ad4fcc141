/*
 * Adapts the kiosk message box dialog to its view interface by exposing the yes/no buttons and the
 * message text, and turns icon and color values into visual changes on those controls.
 */
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.View.Kiosk;

namespace ZenbeNia.Windows.Views.Kiosk;

/// <summary>
///     KioskMessageBoxView.xaml 的交互逻辑
/// </summary>
public partial class KioskMessageBoxView : DialogView, IKioskMessageBoxView
{
	public KioskMessageBoxView()
	{
		InitializeComponent();
		TitleLabel = txtTitle;
	}

	public IButton Positive => btnYes;
	public IButton Negative => btnNo;

	public ITextBlock Message => txtMessage;

	public ButtonIcon? Icon
	{
		get => _icon;
		// Null hides the icon path but leaves its previous geometry in place, while a value shows
		// the path and loads the matching geometry.
		set
		{
			_icon = value;
			pthIcon.SetVisibility(_icon != null);
			if (_icon != null)
			{
				pthIcon.Data = _icon.Value.ConvertToIconResource();
			}
		}
	}

	public ButtonIcon? PositiveIcon
	{
		get => null;
		set => btnYes.Icon = value.ConvertToIcon();
	}

	public ButtonIcon? NegativeIcon
	{
		get => null;
		set => btnNo.Icon = value.ConvertToIcon();
	}

	public Public.AppLogic.View.Colors? PositiveColor
	{
		get => _positiveColor;
		// A null color is stored but leaves the button's current background and border as they
		// are, and the negative button follows the same rule.
		set
		{
			_positiveColor = value;
			if (value.HasValue)
				btnYes.Background = btnYes.BorderBrush = value.Value.ConvertColor();
		}
	}

	public Public.AppLogic.View.Colors? NegativeColor
	{
		get => _negativeColor;
		set
		{
			_negativeColor = value;
			if (value.HasValue)
				btnNo.Background = btnNo.BorderBrush = value.Value.ConvertColor();
		}
	}

	private ButtonIcon? _icon;
	private Public.AppLogic.View.Colors? _positiveColor, _negativeColor;
}
