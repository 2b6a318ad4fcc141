/*
 * Abstract base for controllers that drive an IGenericListView. It only passes the view service
 * and message box through to ViewControllerBase.
 */
using ZenbeNia.Public.AppLogic.Platform;
using ZenbeNia.Public.AppLogic.View;

namespace ZenbeNia.Public.AppLogic.ViewController
{
	public abstract class GenericListViewController : ViewControllerBase<IGenericListView>
	{
		protected GenericListViewController(IViewService viewService, IMessageBox messageBox) : base(viewService, messageBox)
		{
		}
	}
}
