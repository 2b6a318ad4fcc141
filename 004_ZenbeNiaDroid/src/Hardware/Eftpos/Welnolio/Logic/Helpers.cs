/*
 * Helpers for the terminal library models: one turns a list of device setup errors into
 * newline-joined text, and the other finds the NZD Currency among the currencies the Java runtime
 * makes available.
 */
using System;
using Java.Util;

namespace ZenbeNia.Droid.Hardware.Eftpos.Welnolio.Logic
{
	using Com.Cydarex.Retail.Library.Api.Models;
	using System.Collections.Generic;

	static class Helpers
	{
		/// <summary>
		/// Returns an empty string for null or empty input, so callers can put the result straight
		/// into a message. Otherwise each error's ToString() becomes one line.
		/// </summary>
		static internal string FormatSetupErrors(this IList<DeviceSetupError> deviceSetupErrors) {
			if (deviceSetupErrors == null || deviceSetupErrors.Count == 0) {
				return string.Empty;
			}

			var messages = new List<string>();
			foreach (var deviceSetupError in deviceSetupErrors) {
				messages.Add(deviceSetupError.ToString());
			}

			return string.Join(Environment.NewLine, messages);
		}

		static internal Currency GetNZD() {
			foreach(var c in Currency.AvailableCurrencies) {
				if(c.CurrencyCode == "NZD") {
					return c;
				}
			}

			// Throws rather than returning null when the runtime lists no NZD currency.
			throw new Exception("Failed to find NZD currency");
		}
	}
}
