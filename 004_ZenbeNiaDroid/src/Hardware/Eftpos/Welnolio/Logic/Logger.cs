/*
 * Adapts the application's logger to the terminal library's ILogger callback, forwarding each
 * message and throwable at Info level.
 */
using System;
using Com.Cydarex.Retail.Library.Api.Models;

namespace ZenbeNia.Droid.Hardware.Eftpos.Welnolio.Logic
{
	class Logger : Java.Lang.Object, ILogger {
		readonly ZenbeNia.Public.AppLogic.Logging.ILogger _logger;

		public Logger(ZenbeNia.Public.AppLogic.Logging.ILogger logger) {
			_logger = logger;
		}

		public void Invoke(string message, Java.Lang.Throwable error) {
			_logger.Info(message, error);
		}
	}
}
