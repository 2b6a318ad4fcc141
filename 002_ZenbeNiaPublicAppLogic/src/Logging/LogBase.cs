/*
 * Turns level calls into single formatted lines and hands them to the subclass's Write. Each line
 * carries a level, the local date and time, and a category set by Init. Every public call swallows
 * its own exceptions, so a failing format or write is dropped silently.
 */
using System;

namespace ZenbeNia.Public.AppLogic.Logging
{
    public abstract class LogBase : ILogger
    {
        private string _type = "Log";

        public abstract void Write(string line);

        public void Debug(string message, params object[] args)
        {
            try
            {
                // With no arguments the message is written as it is, so braces in a plain message
                // are not read as format items. Example: Info("Opened {0}", 5) with category "Log"
                // writes "INFO - <date> <time> - Log - Opened 5".
                if (args == null || args.Length == 0)
                {
                    Output("DEBUG", message);
                    return;
                }

                Output("DEBUG", string.Format(message, args));
            }
            catch
            {
            }
        }

        public void Error(string message)
        {
            try
            {
                Output("ERROR", message);
            }
            catch
            {
            }
        }

        public void Exception(string message, Exception exception)
        {
            try
            {
                // A null exception makes FormatArg call ToString on null, and the catch below then
                // drops the whole line.
                Output("EXCEPTION", message + Environment.NewLine + FormatArg(exception));
            }
            catch
            {
            }
        }

        public void Info(string message, params object[] args)
        {
            try
            {
                if (args == null || args.Length == 0)
                {
                    Output("INFO", message);
                    return;
                }

                Output("INFO", string.Format(message, args));
            }
            catch
            {
            }
        }

        private static string FormatArg(object arg)
        {
            if (arg is Exception ex)
            {
                return ExceptionTranslation.FullFormat(ex);
            }

            return arg.ToString();
        }

        /// <summary>
        /// Returns the same instance, so a category can be set and used in one expression.
        /// </summary>
        public ILogger Init(Type type)
        {
            _type = type.ToString();
            return this;
        }

        public ILogger Init(string type)
        {
            _type = type;
            return this;
        }

        private void Output(string type, string line)
        {
            Write(type +
                " - " + DateTime.Now.ToShortDateString() +
                " " + DateTime.Now.ToLongTimeString() +
                " - " + _type +
                " - " + line);
        }
    }
}
