/*
 * Init returns an ILogger for a type or a name, which logs exceptions, errors, info and debug
 * text; ILogHistory uploads log history and app data.
 */
using System;

namespace ZenbeNia.Public.AppLogic.Logging
{
    public interface ILogger
    {
        ILogger Init(Type type);
        ILogger Init(string type);

        void Exception(string message, Exception exception);
        void Error(string message);
        void Info(string message, params object[] args);
        void Debug(string message, params object[] args);
    }

    public interface ILogHistory
    {
        void UploadLogHistory();
        void UploadAppData();
    }
}
