using System;
using ZenbeNia.Api;
using ZenbeNia.Legacy.BusinessLogic.Logging;

namespace ZenbeNia
{
    /// <summary>
    /// Reports an error the user should see: it is logged, passed to ConnectionInfo (which may mark the till
    /// offline) and shown in an error box.
    /// </summary>
    public static class ExceptionHandler
    {
        public static void Handle(Exception ex) => Handle("Error", ex);

        public static void Handle(string title, Exception ex)
        {
            Log.Exception(title, ex);
            if (ex is ApiException apiException)
                ConnectionInfo.ProcessApiError(apiException);
            else
                ConnectionInfo.ProcessException(ex);
            if (MainWindow.Current != null)
                ErrorMessageBox.ShowAsync(title, ex.Message);
        }
    }

    /// <summary>Help for the till: the remote support program, started from the support page.</summary>
    public static class Support
    {
        public static void StartRemoteSupport() =>
            System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("quickassist.exe") { UseShellExecute = true });
    }
}
