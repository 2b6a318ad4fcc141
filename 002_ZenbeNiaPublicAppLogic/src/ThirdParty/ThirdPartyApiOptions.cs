/*
 * Per-client settings: a base address and a request timeout in seconds, 30 by default.
 */
namespace ZenbeNia.Public.AppLogic.ThirdParty;

public class ThirdPartyApiOptions
{
    public string BaseAddress { get; set; }

    public int TimeoutSeconds { get; set; } = 30;
}
