/*
 * Shows a prompt built from PromptParameters, and hides it again.
 */
namespace ZenbeNia.Public.AppLogic.Hardware
{
	public interface IEftposPrompt
	{
		void Show(PromptParameters prompt);
		void Hide();
	}
}
