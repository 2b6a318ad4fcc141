/*
 * Try methods return true on success and write the value for a settings key to an out parameter;
 * TryGetObject is limited to reference types.
 */
using ZenbeNia.Public.Model.Settings;

namespace ZenbeNia.Public.AppLogic.Settings
{
  public interface IExtendedSettingsHelper
  {
    bool TryGetString(string settingsKey, out string stringValue);
    bool TryGetInt(string settingsKey, out int intValue);
    bool TryGetObject<T>(string settingsKey, out T item) where T : class;
    bool HasKey(string key);
  }
}
