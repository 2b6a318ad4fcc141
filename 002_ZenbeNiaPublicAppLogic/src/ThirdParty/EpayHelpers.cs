/*
 * Static Epay helpers for three jobs: posting a JSON request to a list of endpoints with fallback,
 * choosing a product code for a sale item, and packing or unpacking newline-separated fields in a
 * sale item's Notes. SendRetryRequest tries each endpoint in turn through SendHttpRequest, which
 * posts to the relative path "up" and deserializes the JSON reply. GetNotesParts and SetNotesParts
 * read and write the same format, chosen by the item's Activated setting.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;
using ZenbeNia.Public.AppLogic.Logging;
using ZenbeNia.Public.Logic;
using ZenbeNia.Public.Model;
using ZenbeNia.Public.Model.Epay.Epay;
using ZenbeNia.Public.Model.Epay.EziPay.Product;

namespace ZenbeNia.Public.AppLogic.ThirdParty;

public static class EpayHelpers
{
	private const char EpayNotesPartsDelimiter = '\n';

	/// <summary>
	/// Endpoints are tried in the order GetEndpoints returns them, and the first successful
	/// response wins. Each failure is logged, and the failure of the last endpoint is rethrown as
	/// an EpayException wrapping that error.
	/// </summary>
	public static async Task<T> SendRetryRequest<T>(string endpoints, object request, ILogger logger = null)
	{
		string[] parsedEndpoints = EziPayHelpers.GetEndpoints(endpoints);
		if (parsedEndpoints.Length == 0)
		{
			throw new EpayException("No endpoints configured.");
		}
		foreach (string endpoint in parsedEndpoints)
		{
			try
			{
				return await SendHttpRequest<T>(endpoint, request, logger);
			}
			catch (Exception ex)
			{
				logger?.Exception("Failed to send request to " + endpoint + ". Trying next endpoint.", ex);
				if (endpoint == parsedEndpoints[parsedEndpoints.Length - 1])
				{
					throw new EpayException("All endpoints failed - " + ex.Message, ex);
				}
			}
		}
		throw new EpayException("Failed to get a result");
	}

	/// <summary>
	/// Each attempt uses its own HttpClient with a 25 second timeout, disposed when the call ends.
	/// </summary>
	public static async Task<T> SendHttpRequest<T>(string endpoint, object request, ILogger logger = null)
	{
		logger?.Info("Sending request to {0}", new object[1] { endpoint });
		using (HttpClient httpClient = new HttpClient())
		{
			httpClient.Timeout = TimeSpan.FromSeconds(25.0);
			StringContent content = new StringContent(JsonConvert.SerializeObject(request), Encoding.UTF8, "application/json");
			// "up" is resolved against the endpoint: a base ending in /api/ targets …/api/up, but
			// a base ending in /api has its last segment replaced and targets …/up.
			HttpResponseMessage response = await httpClient.PostAsync(new Uri(new Uri(endpoint, UriKind.Absolute), "up"), content);
			if (response.IsSuccessStatusCode)
			{
				string responseDataString = await response.Content.ReadAsStringAsync();
				logger?.Info("Response from " + endpoint + ":\r\n" + responseDataString);
				return JsonConvert.DeserializeObject<T>(responseDataString);
			}
			// A non-success status throws without reading the body, which makes SendRetryRequest
			// move on to the next endpoint.
			throw new HttpRequestException(string.Format("Request to {0} failed with status code {1}", endpoint, response.StatusCode));
		}
	}

	public static string ToIso8601String(this DateTime dateTime)
	{
		return dateTime.ToString("o", CultureInfo.InvariantCulture);
	}

	/// <summary>
	/// First looks for a transaction type item whose Value, read as cents, equals the item price
	/// and whose Ean is non-empty. Failing that, it uses the Ean of the only item when exactly one
	/// exists, and otherwise the product's first code. Null settings or transaction types go
	/// straight to the product code.
	/// </summary>
	public static string GetCode(SaleItem item, Product product, EpayProductSettings settings)
	{
		IEnumerable<TransactionTypeItem> ttis = settings?.TransactionTypes?.SelectMany((TransactionType tt) => tt.Items ?? Array.Empty<TransactionTypeItem>());
		string ean = ttis?.FirstOrDefault((TransactionTypeItem tti) => MatchesValue(tti, item))?.Ean;
		if (!string.IsNullOrEmpty(ean))
		{
			return ean;
		}
		if (ttis != null && ttis.Count() == 1)
		{
			return ttis.First().Ean;
		}
		return product.GetFirstCode();
	}

	private static bool MatchesValue(TransactionTypeItem tti, SaleItem item)
	{
		// Value is in whole cents: "1050" matches a price of 10.50, while zero, negative or
		// non-numeric values never match.
		return !string.IsNullOrEmpty(tti.Value) && int.TryParse(tti.Value, out var parsedValue) && parsedValue > 0 && item.Price == (decimal)parsedValue / 100m;
	}

	/// <summary>
	/// Activated items need exactly two lines (name, host transaction id); others need two lines
	/// (name, identifier) or three (plus PAN). Any other count throws NotSupportedException,
	/// including a null Notes, which yields no parts, and an empty Notes, which yields one.
	/// </summary>
	public static EpayItemNotesParts GetNotesParts(this SaleItem item)
	{
		string[] parts = item.Notes?.Split('\n') ?? Array.Empty<string>();
		if (parts.Length == 0)
		{
			throw new NotSupportedException("Unknown scenario: " + item.Notes);
		}
		if (item.GetSetting(SaleItemSettings.Activated))
		{
			if (parts.Length != 2)
			{
				throw new NotSupportedException("Unknown scenario: " + item.Notes);
			}
			return new EpayItemNotesParts
			{
				ProductName = parts[0],
				HostTransactionId = parts[1]
			};
		}
		switch (parts.Length)
		{
		case 2:
			return new EpayItemNotesParts
			{
				ProductName = parts[0],
				ProductIdentifier = parts[1]
			};
		case 3:
			return new EpayItemNotesParts
			{
				ProductName = parts[0],
				ProductIdentifier = parts[1],
				PAN = parts[2]
			};
		default:
			throw new NotSupportedException("Unknown scenario: " + item.Notes);
		}
	}

	/// <summary>
	/// Writes the format GetNotesParts reads. A HostTransactionId marks the item Activated and
	/// stores two lines. Otherwise an identifier is required and the item must not already be
	/// Activated, and PAN is added as a third line only when present. For example, name "Card" and
	/// identifier "123" give Notes "Card\n123".
	/// </summary>
	public static void SetNotesParts(this SaleItem item, EpayItemNotesParts parts)
	{
		if (string.IsNullOrEmpty(parts.ProductName))
		{
			throw new Exception("Must include product name");
		}
		if (!string.IsNullOrEmpty(parts.HostTransactionId))
		{
			item.SetSetting(SaleItemSettings.Activated, value: true);
			item.Notes = string.Join('\n'.ToString(), parts.ProductName, parts.HostTransactionId);
		}
		else
		{
			if (string.IsNullOrEmpty(parts.ProductIdentifier) || item.GetSetting(SaleItemSettings.Activated))
			{
				throw new NotSupportedException("Unknown scenario: " + parts.ProductName + " " + parts.HostTransactionId + " " + parts.ProductIdentifier + " " + parts.PAN);
			}
			item.Notes = (string.IsNullOrEmpty(parts.PAN) ? string.Join('\n'.ToString(), parts.ProductName, parts.ProductIdentifier) : string.Join('\n'.ToString(), parts.ProductName, parts.ProductIdentifier, parts.PAN));
		}
	}
}
