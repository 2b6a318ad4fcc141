/*
 * Single tab: the shared view control plus a settable selected flag.
 */
namespace ZenbeNia.Public.AppLogic.Controls
{
	public interface ITab : IViewControl
	{

		bool IsSelected { get; set; }
	}
}
