/*
 * Each overload forwards to the IViewService method of the same name and passes true as the third
 * argument; a caller that needs another value must call the interface method itself.
 */
using System;
using System.Collections.Generic;
using ZenbeNia.Public.AppLogic.Controls;

namespace ZenbeNia.Public.AppLogic.Platform
{
    /// <summary>
    /// The shorter forms in which controllers open a selector: it can always be dismissed.
    /// </summary>
    public static class ViewServiceExtensions
    {
        public static void ShowSelector(this IViewService viewService, string title, params ContextMenuItem[] actions) =>
            viewService.ShowSelector(title, actions, true);

        /// <summary>
        /// cancelled defaults to null and is passed on unchanged as the fourth argument.
        /// </summary>
        public static void ShowSelector(this IViewService viewService, string title, IEnumerable<ContextMenuItem> actions, Action cancelled = null) =>
            viewService.ShowSelector(title, actions, true, cancelled);

        public static void ShowGroupedSelector(this IViewService viewService, string title, IEnumerable<Tuple<string, IEnumerable<ContextMenuItem>>> actions) =>
            viewService.ShowGroupedSelector(title, actions, true);
    }
}
