/*
 * When the app is closing, saves sale progress and then the current user session, in that order,
 * through the injected sale manager and user session.
 */
using ZenbeNia.Public.AppLogic.SaleManager;
using ZenbeNia.Public.AppLogic.UserSession;

namespace ZenbeNia.Public.AppLogic.State
{
	public class StateManager : IStateManager
	{
		private readonly ISaleManager _saleManager;
		private readonly IUserSession _userSession;

		public StateManager(
			ISaleManager saleManager,
			IUserSession userSession)
		{
			_saleManager = saleManager;
			_userSession = userSession;
		}

		public void AppWillClose()
		{
			_saleManager.SaveProgress();
			_userSession.SaveCurrentSession();
		}
	}
}
