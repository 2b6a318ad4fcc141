/*
 * Plain holders for decoded magnetic card track one and track two fields, each paired with its own
 * validity flag.
 */
namespace ZenbeNia.Public.AppLogic.Hardware.CardReader;

public class CardTrackData
{
    public bool IsTrackOneValid { get; set; }
    /// <summary>
    /// The object can be set even when IsTrackOneValid is false, so check the flag separately.
    /// </summary>
    public CardTrackOneData? TrackOne { get; set; }
    public bool IsTrackTwoValid { get; set; }
    public CardTrackTwoData? TrackTwo { get; set; }
}

public class CardTrackOneData
{
    public char FormatCode { get; set; }
    public string? PAN { get; set; }
    public string? CardHolderName { get; set; }
    public string? ExpirationDate { get; set; }
    public string? ServiceCode { get; set; }
    public string? DiscretionaryData { get; set; }
    public string? SourceString { get; set; }
    /// <summary>
    /// Only code in this assembly can set SKU.
    /// </summary>
    public string? SKU { get; internal set; }
}

public class CardTrackTwoData
{
    public string? PAN { get; set; }
    public string? ExpirationDate { get; set; }
    public string? ServiceCode { get; set; }
    public string? DiscretionaryData { get; set; }
    public string? SourceString { get; set; }
}
