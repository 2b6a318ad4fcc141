/*
 * JSON shapes for a settlement request and its reply, which holds per-scheme totals.
 */
using Newtonsoft.Json;

namespace ZenbeNia.Eftpos.Spice.Model;

public class SettlementRequest
{
    [JsonProperty("posRefId")]
    public string? PosRefId { get; set; }
}

public class SettlementResponseData
{
    [JsonProperty("success")]
    public bool Success { get; set; }

    /// <summary>
    /// Can be null or empty; SpiceSettlement.ShowResult checks for both before use.
    /// </summary>
    [JsonProperty("schemes")]
    public SettlementScheme[] Schemes { get; set; }
}

public class SettlementScheme
{
    [JsonProperty("scheme_name")]
    public string Name { get; set; }

    [JsonProperty("settle_by_acquirer")]
    public string ByAcquirer { get; set; }

    /// <summary>
    /// Counts and values stay strings and are only joined into display text, never parsed.
    /// </summary>
    [JsonProperty("total_count")]
    public string TotalCount { get; set; }

    [JsonProperty("total_value")]
    public string TotalValue { get; set; }
}
