/*
 * Combo box paired with its own button and a warning flag that can be switched on or off.
 */
namespace ZenbeNia.Public.AppLogic.Controls
{
	public interface IComboBoxSetting : IComboBox
	{
		IButton Button { get; }
		bool SettingsWarningVisible { get; set; }
	}
}
