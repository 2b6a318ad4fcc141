/*
 * Card reader named "None" whose lifecycle methods do nothing and whose configuration always
 * counts as valid.
 */
namespace ZenbeNia.Public.AppLogic.Hardware.CardReader;

internal class NoCardReader : ICardReader
{
    public string Name => "None";

    public bool HasConfigController => false;
    public bool ConfigIsValid() => true;

    public void Start()
    {
        // no-op
    }

    public void Stop()
    {
        // no-op
    }

    public void AppResumed()
    {
        // no-op
    }
}
