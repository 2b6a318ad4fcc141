using System.Text.RegularExpressions;

namespace ZenbeNia.Public.AppLogic.Hardware.CardReader;

/// <summary>
/// Reads magnetic stripe tracks (ISO 7813): track one "%B PAN ^ NAME ^ YYMM service discretionary ?",
/// track two "; PAN = YYMM service discretionary ?". A swipe may carry either or both.
/// </summary>
public static class CardTrackParser
{
    private static readonly Regex TrackOne = new Regex(@"%?(?<fc>[A-Z])(?<pan>\d{1,19})\^(?<name>[^\^]{0,26})\^(?<exp>\d{4}|\^)(?<sc>\d{3}|\^)(?<dd>[^\?]*)\??");
    private static readonly Regex TrackTwo = new Regex(@";?(?<pan>\d{1,19})=(?<exp>\d{4}|=)(?<sc>\d{3}|=)(?<dd>[^\?]*)\??");

    public static bool TryParse(string data, out CardTrackData result) => TryParse(data, data, out result);

    /// <summary>
    /// True when either track is valid. The SKU of track one is the first six digits of its
    /// number, the range an ePay card product names.
    /// </summary>
    public static bool TryParse(string trackOne, string trackTwo, out CardTrackData result)
    {
        result = new CardTrackData();
        var one = string.IsNullOrEmpty(trackOne) ? Match.Empty : TrackOne.Match(trackOne);
        if (one.Success)
        {
            var pan = one.Groups["pan"].Value;
            result.IsTrackOneValid = true;
            result.TrackOne = new CardTrackOneData
            {
                FormatCode = one.Groups["fc"].Value[0],
                PAN = pan,
                CardHolderName = one.Groups["name"].Value.Trim(),
                ExpirationDate = one.Groups["exp"].Value,
                ServiceCode = one.Groups["sc"].Value,
                DiscretionaryData = one.Groups["dd"].Value,
                SourceString = one.Value,
                SKU = pan.Length >= 6 ? pan.Substring(0, 6) : pan
            };
        }

        var two = string.IsNullOrEmpty(trackTwo) ? Match.Empty : TrackTwo.Match(trackTwo);
        if (two.Success)
        {
            result.IsTrackTwoValid = true;
            result.TrackTwo = new CardTrackTwoData
            {
                PAN = two.Groups["pan"].Value,
                ExpirationDate = two.Groups["exp"].Value,
                ServiceCode = two.Groups["sc"].Value,
                DiscretionaryData = two.Groups["dd"].Value,
                SourceString = two.Value
            };
        }

        return result.IsTrackOneValid || result.IsTrackTwoValid;
    }
}
