/*
 * Registers a JalreraCardReader with the base manager and hands it RaiseRead as its callback. Each
 * card read is posted to the current view's UI thread, where the base read event is raised. Any
 * exception thrown while posting it is logged rather than passed back to the reader.
 */
using System;
using ZenbeNia.Public.AppLogic.Hardware.CardReader;
using ZenbeNia.Public.AppLogic.Settings;
using ZenbeNia.Public.AppLogic.Platform;
using ZenbeNia.Droid.Views.Framework;

namespace ZenbeNia.Droid.Hardware.CardReader
{
    class CardReaderManager : CardReaderManagerBase
    {
        public CardReaderManager(
            ISettings settings,
            IViewService viewService)
            : base(settings, viewService)
        {
            AddCardReader(new JalreraCardReader(RaiseRead));
        }

        void RaiseRead(CardTrackData data)
        {
            try
            {
                ViewBase.Current.RunOnUiThread(() => RaiseReadEvent(data));
            }
            catch (Exception ex)
            {
                Logger.Exception("Raise Read", ex);
            }
        }
    }
}
