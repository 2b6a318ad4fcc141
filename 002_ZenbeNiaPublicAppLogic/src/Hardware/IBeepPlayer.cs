/*
 * Plays a given count of positive or negative beeps.
 */
namespace ZenbeNia.Public.AppLogic.Hardware
{
	public interface IBeepPlayer
	{
		void PlayPositive(int count);
		void PlayNegative(int count);
	}
}
