/*
 * Gives kiosk dialogs an inactivity timeout. The first time the view shows, a timer is built with
 * the kiosk dialog timeout, and each interface interaction reported by the view service restarts
 * it. When the timer fires, and only while this view is the current dialog, Dismiss runs through
 * UpdateUi and pops the controller. Hiding the view stops the timer, and closing it also
 * unsubscribes from interaction events.
 */
using System;
using ZenbeNia.Public.AppLogic.Kiosk;
using ZenbeNia.Public.AppLogic.Platform;
using ZenbeNia.Public.AppLogic.SaleManager;
using ZenbeNia.Public.AppLogic.Settings;
using ZenbeNia.Public.AppLogic.View;

#nullable enable

namespace ZenbeNia.Public.AppLogic.ViewController.Kiosk
{
    public abstract class KioskAutoDismissController<TView> : KioskControllerBase<TView>
        where TView : class, IView
    {
        private KioskTimer? _dismissTimer;

        protected KioskAutoDismissController(IViewService viewService, IMessageBox messageBox, ISaleManager saleManager, IExtendedSettingsHelper extendedSettingsHelper) : base(viewService, messageBox, saleManager, extendedSettingsHelper)
        {
        }

        protected virtual void Dismiss()
        {
            PopViewController();
        }

        /// <summary>
        /// Sealed so the interaction subscription is always made; subclasses do their own setup in
        /// ViewFinishedLoad, which runs after it.
        /// </summary>
        protected sealed override void ViewLoaded()
        {
            ViewService.InterfaceInteractedWith += ViewService_InterfaceInteractedWith;
            ViewFinishedLoad();
        }

        protected abstract void ViewFinishedLoad();

        private void ViewService_InterfaceInteractedWith(object? sender, EventArgs e)
        {
            // Does nothing before the first show, while the timer is still null.
            _dismissTimer?.Restart();
        }

        public override void ViewDidShow()
        {
            base.ViewDidShow();

            // Built once and reused, so each later show only restarts it.
            if (_dismissTimer == null)
            {
                _dismissTimer = new KioskTimer(View, KioskSettings.DialogTimeout)
                {
                    Name = "Kiosk Dismiss " + GetType()?.ToString(),
                    UiThreadRule = () => ViewService.CurrentDialog == View,
                    Action = () => UpdateUi(Dismiss)
                };
            }
            _dismissTimer.Restart();
        }

        public override void ViewWillHide()
        {
            base.ViewWillHide();
            _dismissTimer?.Stop();
        }

        public override void ViewClosed()
        {
            base.ViewClosed();
            if (_dismissTimer != null)
            {
                _dismissTimer.Stop();
            }
            ViewService.InterfaceInteractedWith -= ViewService_InterfaceInteractedWith;
        }
    }
}
