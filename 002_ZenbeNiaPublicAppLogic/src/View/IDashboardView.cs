/*
 * Describes a dashboard view that navigates to a URL string and raises CloseRequested for its
 * owner to handle.
 */
using System;

namespace ZenbeNia.Public.AppLogic.View
{
    public interface IDashboardView : IView
    {
        void Navigate(string url);
        event EventHandler CloseRequested;
    }
}
