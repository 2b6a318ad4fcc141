using System.Windows.Controls;

namespace ZenbeNia
{
    /// <summary>
    /// Stands between the back office pages and the till's user: each page the browser loads gets no context
    /// menu of its own.
    /// </summary>
    public class WebBrowserHostUIHandler
    {
        public WebBrowserHostUIHandler(WebBrowser browser)
        {
            browser.LoadCompleted += (s, e) =>
            {
                try
                {
                    browser.InvokeScript("eval", "document.oncontextmenu = function () { return false; };");
                }
                catch (System.Runtime.InteropServices.COMException)
                {
                }
            };
        }
    }
}
