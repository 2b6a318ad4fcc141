/*
 * Wraps a SalesMode so a combo box shows a readable name while Value keeps the enum. Modes without
 * a case fall back to object.ToString, which gives the type's full name.
 */
using ZenbeNia.Public.AppLogic.Settings;

namespace ZenbeNia.Public.AppLogic.ViewController.Settings
{
	class ModeComboBoxItem
	{
		readonly SalesMode _mode;
		public ModeComboBoxItem(SalesMode mode)
		{
			_mode = mode;
		}

		public SalesMode Value => _mode;

		public override string ToString()
		{
			switch (Value)
			{
				case SalesMode.Pos: return "Point Of Sale";
				case SalesMode.Kiosk: return "Hospitality Kiosk";
				case SalesMode.PinPad: return "Pin Pad";
				case SalesMode.SelfCheckout: return "Supermarket Kiosk";
				default:
					return base.ToString();
			}
		}
	}
}
