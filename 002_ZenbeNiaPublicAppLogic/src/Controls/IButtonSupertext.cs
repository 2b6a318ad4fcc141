/*
 * Button that adds a settable SuperText string to the shared view control.
 */
namespace ZenbeNia.Public.AppLogic.Controls
{
	public interface IButtonSupertext : IButton
	{
		string SuperText { get; set; }
	}
}
