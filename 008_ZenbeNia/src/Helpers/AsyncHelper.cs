/*
 * Runs an action on a thread-pool thread and reports any exception in a message box instead of
 * letting it escape.
 */
#region Using Directives

using System;
using System.Threading;
using System.Windows;

#endregion

namespace ZenbeNia.Helpers
{
    public static class AsyncHelper
    {
        public static void AsyncSafe(Action action, string errorMessageFormat)
        {
            ThreadPool.QueueUserWorkItem(o =>
                {
                    try
                    {
                        action.Invoke();
                    }
                    catch (Exception ex)
                    {
                        // The format's {0} receives the exception message, for example "Save
                        // failed: {0}".
                        MessageBox2.Show(string.Format(errorMessageFormat, ex.Message), "Error",
                                         MessageBoxButton.OK);
                    }
                });
        }
    }
}
