/*
 * An ILogger that discards every call. Both Init overloads return the same instance, so callers
 * can chain on it as on a real logger.
 */
using System;

namespace ZenbeNia.Public.AppLogic.Logging
{
    internal class LogPlaceholder : ILogger
    {
        public void Debug(string message, params object[] args)
        {
        }

        public void Error(string message)
        {
        }

        public void Exception(string message, Exception exception)
        {
        }

        public void Info(string message, params object[] args)
        {
        }

        public ILogger Init(Type type)
        {
            return this;
        }

        public ILogger Init(string type)
        {
            return this;
        }
    }
}
