/*
 * Builds absolute server addresses from the system settings. GetBaseUri picks the base:
 * BackOfficeUrl if set, otherwise the environment's server name with an optional store subdomain
 * and a scheme chosen by UseHttps. BuildUri resolves a formatted path against that base. Paths
 * beginning with api/ or /api/ get a host prefixed with "api.", unless the host already starts
 * with it or BackOfficeUrl is set.
 */
using System;
using System.Linq;
using ZenbeNia.Public.AppLogic.Settings;
using ZenbeNia.Public.Logic;

namespace ZenbeNia.Public.AppLogic
{
    public static class EnvironmentHelper
    {
		/// <summary>
		/// When false, api paths keep the base host unchanged.
		/// </summary>
		private static bool UseApiSubDomain = true;

		public static Uri BuildApiUri(this ISystemSettings systemSettings, string controller, params object[] controllerFormat)
		{
			return BuildUri(systemSettings, "api/" + controller, controllerFormat);
		}

		public static Uri BuildUri(this ISystemSettings systemSettings, string controller, params object[] controllerFormat)
		{
			var baseUri = GetBaseUri(systemSettings);
			string uriStr;
			if (controllerFormat != null && controllerFormat.Length > 0)
			{
				// Each argument is escaped before formatting, so a value containing a space or
				// slash stays inside one path segment; for example {0} with "a b" yields "a%20b".
				uriStr = string.Format(controller,
					controllerFormat
						.Select(f => Uri.EscapeDataString(f.ToString()))
						.ToArray());
			}
			else
			{
				uriStr = controller;
			}

			if (UseApiSubDomain && (uriStr.StartsWith("/api/") || uriStr.StartsWith("api/")))
			{
				var host = baseUri.Host;
				// An address set in BackOfficeUrl is used as it is.
				if (host.StartsWith("api.", StringComparison.OrdinalIgnoreCase) == false && string.IsNullOrEmpty(systemSettings.Values.BackOfficeUrl))
				{
					var uriBuilder = new UriBuilder(baseUri) { Host = "api." + host };
					baseUri = uriBuilder.Uri;
				}

				return new Uri(baseUri, uriStr);
			}
			else
			{
				return new Uri(baseUri, uriStr);
			}
		}

		public static Uri GetBaseUri(this ISystemSettings systemSettings, string store = "")
		{
			// The back office address from the settings, when set, stands in for the environment's server.
			if (!string.IsNullOrEmpty(systemSettings.Values.BackOfficeUrl))
				return new Uri(systemSettings.Values.BackOfficeUrl);
			var server = SystemEnvironmentHelper.GetServer(systemSettings.Values.Environment);
			// A store name becomes a subdomain in front of the server name, but never in Development.
			if (!string.IsNullOrEmpty(store) && systemSettings.Values.Environment != Public.Model.SystemEnvironment.Development)
				server = store + "." + server;
			server = (systemSettings.Values.UseHttps ? "https://" : "http://") + server;
			return new Uri(server);
		}

		public static string Domain(this ISystemSettings systemSettings)
		{
			// Returns the bare server name, with no scheme and no store subdomain.
			return SystemEnvironmentHelper.GetServer(systemSettings.Values.Environment);
		}
    }
}
