/*
 * Keeps typed values under string keys, with Save overloads for bool, string, UtcDateTime,
 * DateTime, int and decimal and matching getters. GetBool, GetInt and GetDecimal take a default
 * that is false or 0 unless given. GetDateTime returns a nullable DateTime, and GetObject and
 * SaveObject are limited to reference types. BeginChanges and CommitChanges form a pair, and
 * LoadDefault takes a manufacturer, model and environment.
 */
using ZenbeNia.Public.AppLogic.Settings.Parameters;
using System;
using ZenbeNia.Public.Model.Time;

namespace ZenbeNia.Public.AppLogic.Settings
{
    public interface ISettings: IForgets
    {
        void Save(string key, bool value);
        bool GetBool(string key, bool defaultValue = false);
        void Save(string key, string value);
        string GetString(string key);
        void Save(string key, UtcDateTime value);
        void Save(string key, DateTime value);
        UtcDateTime GetUtcDateTime(string key);
        int GetInt(string key, int defaultValue = 0);
        DateTime? GetDateTime(string key);
        void Save(string key, int value);
        decimal GetDecimal(string key, decimal defaultValue = 0);
        void Save(string key, decimal value);
        T GetObject<T>(string key) where T : class;
        void SaveObject<T>(string key, T value) where T : class;
        void DeleteObject(string key);
        Parameter[] GetParameters();
        void BeginChanges();
        void CommitChanges();
        void LoadDefault(string manufacturer, string model, string environment);
    }
}
