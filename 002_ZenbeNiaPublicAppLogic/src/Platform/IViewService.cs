/*
 * Handles navigation over a view stack exposed as Stack<object>, plus selectors, text entry, a
 * date picker, theme colour, interaction tracking and the screensaver and its areas. The
 * PushViewController overloads push by type, by type with an Action<T> that receives the created
 * controller, or an existing instance. PopView and PopToView unwind the stack, and
 * ViewStackContains checks it.
 */
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.View;
using ZenbeNia.Public.AppLogic.ViewController;
using ZenbeNia.Public.Model;
using System;
using System.Collections.Generic;

namespace ZenbeNia.Public.AppLogic.Platform
{
    public interface IViewService
    {
        void PushFirstView();
        void PushViewController<T>(Action<T> controllerCreated, bool animated = true);
        void PushViewController<T>(bool animated = true);
        /// <summary>
        /// Only this overload constrains T to ViewControllerBase; the other two accept any T.
        /// </summary>
        void PushViewController<T>(T viewController, bool animated = true) where T : ViewControllerBase;
        void PopView();
        void PopToView<TViewController>();
        Stack<object> ViewStack { get; }
        IView CurrentView { get; }
        bool ViewStackContains<TViewController>();
        /// <summary>
        /// cancel defaults to null here and in ShowGroupedSelector and ShowTextEntry;
        /// ShowDatePicker takes only a canCancel flag.
        /// </summary>
        void ShowSelector(string title, IEnumerable<ContextMenuItem> actions, bool canCancel, Action cancel = null);
        void ShowGroupedSelector(string title, IEnumerable<Tuple<string, IEnumerable<ContextMenuItem>>> actions, bool canCancel, Action cancel = null);
        void ShowTextEntry(TextEntryFlags flags, Action<string> accepted, Action cancel = null);
        void ShowDatePicker(DateTime current, Action<DateTime> result, bool canCancel);
        void SetThemeColor(int color);
        event EventHandler InterfaceInteractedWith;
        DateTime LastInterfaceInteraction { get; }
        object CurrentDialog { get; }
        bool ApplicationInForeground { get; }
        void ShowScreensaver();
        void StopScreensaver();
        TableRect GetScreensaverArea();
        TableRect GetScreensaverLogoArea();
        void SetScreensaverLogoArea(TableRect rect);
    }
}
