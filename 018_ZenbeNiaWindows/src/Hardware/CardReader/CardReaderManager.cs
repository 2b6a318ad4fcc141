using ZenbeNia.Public.AppLogic.Hardware.CardReader;
using ZenbeNia.Public.AppLogic.Platform;
using ZenbeNia.Public.AppLogic.Settings;

namespace ZenbeNia.Windows.Hardware.CardReader;

/// <summary>
/// Windows reads magstripe cards as keyboard input (the card swipe types its tracks into the
/// focused box), so only the shared "none" reader is listed.
/// </summary>
internal class CardReaderManager : CardReaderManagerBase
{
    public CardReaderManager(ISettings settings, IViewService viewService) : base(settings, viewService)
    {
    }
}
