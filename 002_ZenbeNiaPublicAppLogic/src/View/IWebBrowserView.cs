/*
 * Describes an embedded browser that navigates to a URL or loads an HTML string, lets callers set
 * a ShouldNavigate predicate over a string, and raises CloseRequested.
 */
using System;
using ZenbeNia.Public.AppLogic.Controls;

namespace ZenbeNia.Public.AppLogic.View
{
    public interface IWebBrowserView : IView
    {
        IButton Cancel { get; }

        Func<string, bool> ShouldNavigate { get; set; }

        void Navigate(string url);
        void LoadHtml(string html);

        event EventHandler CloseRequested;
    }
}
