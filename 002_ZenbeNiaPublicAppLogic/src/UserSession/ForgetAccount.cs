/*
 * Asks the user to confirm forgetting the signed-in account, then wipes local account state.
 * AskForget builds a warning that grows with the enabled table and take-away features. On a result
 * of 0 it hands over to ForceForget, which resets the store, calls Forget on every registered
 * IForgets, clears MasterManagerX caches and leaves for setup.
 */
using System;
using System.Collections.Generic;
using ZenbeNia.Public.AppLogic.Logging;
using ZenbeNia.Public.AppLogic.MasterX;
using ZenbeNia.Public.AppLogic.Platform;
using ZenbeNia.Public.AppLogic.SaleManager;
using ZenbeNia.Public.AppLogic.Stores;
using ZenbeNia.Public.AppLogic.Tables;
using ZenbeNia.Public.AppLogic.ViewController;
using ZenbeNia.Public.Model;

namespace ZenbeNia.Public.AppLogic.UserSession
{
	internal static class ForgetAccount
	{
		internal static async void AskForget(IMessageBox messageBox, IStoreManager storeManager,
			IDeviceInfo deviceInfo, IViewService viewService, ITableManager tableManager, IDiningChoiceManager diningChoiceManager)
		{
			try
			{
				List<string> questionMessage = new List<string>
				{
					"Are you sure you want to forget the account?"
				};

				if (tableManager.TablesEnabled)
				{
					questionMessage.Add("Table data will be lost.");
				}
				if (diningChoiceManager.Enabled && diningChoiceManager.TakeAwayQueueEnabled)
				{
					questionMessage.Add("Take away data will be lost.");
				}
					
				// Message lines are joined with Environment.NewLine, so with tables and the
				// take-away queue both enabled the question has three lines.
				var result = await messageBox.ShowQuestion("Forget Account", String.Join(Environment.NewLine, questionMessage), "Forget", "Remember Account", MessageBoxButtonStyle.Destructive);
				if (result == 0) ForceForget(storeManager, deviceInfo, viewService);
			}
			catch (Exception)
			{
			}
		}

		internal static void ForceForget(IStoreManager storeManager,
			IDeviceInfo deviceInfo, IViewService viewService)
		{

            LogManager.Get(typeof(ForgetAccount)).Info("Forget account has been actioned");
            // The current store is reset to Store.MainStore before any IForgets implementor runs.
            storeManager.CurrentStore = Store.MainStore;
			foreach(var i in IoC.ResolveImplementors<IForgets>())
				i.Forget();
			MasterManagerX.ClearCaches();

			// Android pops back to SetupController; every other platform restarts the app instead.
			if (deviceInfo.Platform == Platforms.Android)
			{
				viewService.PopToView<SetupController>();
			}
			else
			{
				deviceInfo.RestartApp();
			}
		}
	}
}
