/*
 * Keeps the list of card readers, picks one by the name saved in settings, and passes each card
 * read to the current listening view or dialog. A no-op reader is always registered first and is
 * the fallback for any unmatched name. Derived classes add real readers, may change the default
 * name, and report reads through RaiseReadEvent, where errors are logged and swallowed.
 */
using ZenbeNia.Public.AppLogic.Logging;
using ZenbeNia.Public.AppLogic.Platform;
using ZenbeNia.Public.AppLogic.Settings;
using System.Collections.Generic;
using System;
using System.Linq;

namespace ZenbeNia.Public.AppLogic.Hardware.CardReader;

public abstract class CardReaderManagerBase : ICardReaderManager
{
    private readonly ISettings _settings;
    private readonly IViewService _viewService;
    private readonly List<ICardReader> _cardReaders = new();
    private readonly NoCardReader _noCardReader;

    protected ILogger Logger { get; } = LogManager.Get<CardReaderManagerBase>();

    protected CardReaderManagerBase(ISettings settings, IViewService viewService)
    {
        _settings = settings;
        _viewService = viewService;
        _noCardReader = new NoCardReader();
        AddCardReader(_noCardReader);
    }

    public IEnumerable<ICardReader> Available => _cardReaders;
    /// <summary>
    /// Used when no reader name is saved; derived classes can override it to prefer a real reader.
    /// </summary>
    protected virtual string DefaultCardReader => _noCardReader.Name;

    public ICardReader Selected
    {
        get
        {
            var cardReaderName = _settings.GetString("CardReader");
            // An empty saved name falls back to the default; a name no registered reader has
            // yields the no-op reader.
            cardReaderName = string.IsNullOrEmpty(cardReaderName) ? DefaultCardReader : cardReaderName;
            return _cardReaders.FirstOrDefault(r => r.Name == cardReaderName) ?? _noCardReader;
        }
        set => _settings.Save("CardReader", value.Name);
    }

    public void StartSelectedReader()
    {
        try
        {
            Selected.Start();
        }
        catch (Exception ex)
        {
            // Start failures are only logged, with no message to the user.
            Logger.Exception("Error starting selected card reader", ex);
        }
    }

    protected void AddCardReader(ICardReader cardReader)
    {
        _cardReaders.Add(cardReader);
    }

    private ICardReaderListener? GetCurrentListener()
    {
        // A view that listens is preferred; the current dialog is tried only when no such view
        // exists.
        return _viewService.GetCurrentViewOfType<ICardReaderListener>()
               ?? _viewService.CurrentDialog as ICardReaderListener;
    }

    protected void RaiseReadEvent(CardTrackData data)
    {
        try
        {
            GetCurrentListener()?.OnCardRead(data);
        }
        catch (Exception ex)
        {
            Logger.Exception("Error raising card read event", ex);
        }
    }
}
